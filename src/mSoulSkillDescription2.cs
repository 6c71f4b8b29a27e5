/*
 * Drives one skill slot of a soul in the soul detail view. It reads the soul from the data pool by
 * soul_dbId, picks the slot's skill by index, and works out a CurState and ErrorCode. From these
 * it redraws icons, costs, description, lock sign and button. FreshView must set curState before
 * the Show methods run, because ShowSkillInfo, ShowUseBtnInfo and ShowUnLockCondition read it.
 * OnBtnClick either shows a tip for the first unmet requirement or asks SoulCtrl to level the
 * skill. The response arrives through on_soulskill_up, and while enabled, role updates re-run
 * FreshView through OnUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class mSoulSkillDescription2 : DragItemPanel
{
	/// <summary>
	/// Within this class only FreshView assigns it; OnBtnClick acts on the value from the latest
	/// refresh.
	/// </summary>
	public CurState curState;
	/// <summary>
	/// Holds the first requirement canUpdate found unmet; it is only meaningful after canUpdate has
	/// returned false.
	/// </summary>
	public ErrorCode errorCode;
	public UILabel lableName;
	public UILabel level;
	public skillType type;
	public UILabel desc;
	public UILabel range;
	public UILabel cd;
	public UILabel lock_level_show;
	public GameObject lockSign;
	public GameObject update_or_unlock_btn;//Update,Unlock
	public UI2DSpriteAnimation sprite;//技能升级动画
	/// <summary>
	/// Key of this soul in the data pool's hero dictionary; soul, heroVo and curSkillLevel look it
	/// up again on each access, so they reflect the pool's current contents.
	/// </summary>
	public long soul_dbId;

	public GameObject NoActiveType;//非主动技能

	/// <summary>
	/// Skill slot from 1 to 5; it selects the skill_lv_N field and the (index - 1)th entry of the
	/// hero's skill_ids.
	/// </summary>
	public int index;
	public UIGrid itemGrid;
	public UI2DSprite itemIcon;
	public UILabel goldLabel;
	public UILabel suipianLabel;
	//ReqItemName
	public UILabel reqItemName;
	public UI2DSprite soulIcon;
	public UI2DSprite soulIconProperty;

	public GameObject btnItem;
	public GameObject btnSoul;
	public GameObject btnNextSkillLevelDesc;

	public CacheSoul soul
	{
		get
		{
			return GameMain.Instance.dataPool.herosDic[soul_dbId];
		}
	}
		
	public ConfigHeroVo heroVo
	{
		get
		{
			// Returns null when no hero config has the soul's soulId.
			ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t) {
				return t.id == soul.soulId;
			});
			return heroVo;
		}
	}

	int curSkillLevel
	{
		get
		{
			CacheSoul dic = GameMain.Instance.dataPool.herosDic[soul_dbId];
			// Any index outside 1 to 5 reads as level 0, which FreshView treats as a not yet
			// unlocked skill.
			switch (index) {
			case 1:
				return dic.skill_lv_1;
			case 2:
				return dic.skill_lv_2;
			case 3:
				return dic.skill_lv_3;
			case 4:
				return dic.skill_lv_4;
			case 5:
				return dic.skill_lv_5;
				
			default:
				return 0;
			}
		}
	}

	public int cur_skillId
	{
		get
		{
			// The skill id is the base id from the comma list times 100, plus the level in the
			// last two digits: with skill_ids "101,205,330", index 2 and level 3, this gives
			// 20503.
			int skillid = int.Parse(heroVo.skill_ids.Split(',')[index - 1]);
			return skillid * 100 + curSkillLevel;
		}
	}

	public int next_skillId
	{
		get
		{
			int skillid = int.Parse(heroVo.skill_ids.Split(',')[index - 1]);
			// The clamp keeps the level between 1 and maxSoulSkillLevel. Level 0 gives the level-1
			// entry (the unlock), and at the maximum level next_skillId equals cur_skillId.
			int skilllevel = Mathf.Clamp(curSkillLevel + 1, 1, SystemDataContant.maxSoulSkillLevel);
			return skillid * 100 + skilllevel;
		}
	}

	public cfg_skill_value next_skillvo
	{
		get
		{
			// All state checks, costs and the skill name read from this next-level entry.
			cfg_skill_value value = GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[next_skillId];
			return value;
		}
	}

	/// <summary>
	/// canRemoveLock_butNotRevmove means level 0 with every requirement met, so the skill can be
	/// unlocked; isLock is level 0 with some requirement unmet.
	/// </summary>
	public enum CurState
	{
		isLock = 0,
		canRemoveLock_butNotRevmove = 1,
		canUpdate = 2,
		canNotUpdate = 3,
		maxLevel = 4,
	}

	/// <summary>
	/// Names the check that failed in canUpdate, in the order tested: soul level, fragments
	/// (soulDraw), item, gold.
	/// </summary>
	public enum ErrorCode
	{
		soullevel = 0,
		gold = 1,
		item = 2,
		soulDraw = 3
	}

	public enum skillType
	{
		Active = 0,
		NoActive = 1,
	}

	public override void InitModel(object curargs)
	{
		// Expects an object array with a boxed long soul id at index 0 and a boxed int slot index
		// at index 1; the unboxing casts need exactly those types.
		object[] objs = (object[])curargs;
		soul_dbId = (long)objs [0];
		index = (int)objs [1];
		FreshView();
	}

	void OnEnable()
	{
		// Paired with OnDisable, so a hidden row stops refreshing and stops reacting to skill-up
		// responses.
		Singleton<RoleModel>.Instance.updateSignal += OnUpdate;
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SOULSKILLUP, on_soulskill_up);
	}

	void OnDisable()
	{
		Singleton<RoleModel>.Instance.updateSignal -= OnUpdate;
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SOULSKILLUP, on_soulskill_up);
	}

	public HeroDetailModel heroModel
	{
		get
		{
			return AppFacade.Instance.m_modelMap ["HeroDetailModel"] as HeroDetailModel;
		}
	}

	void on_soulskill_up(object obj)
	{
		// Every enabled row receives the response; only the row whose slot matches the index
		// HeroDetailModel recorded for the request reacts.
		if (heroModel.ask_skill_index == index)
		{
			Messenger.Broadcast(NotiConst.gameModel_soul_skill_upgrade);
			// At level 1 the animation is skipped. Otherwise the start broadcast goes out first,
			// and the end broadcast is sent from the animation's first-finish callback, which also
			// hides it.
			if (curSkillLevel != 1)
			{
				sprite.gameObject.SetActive(true);
				Messenger.Broadcast(NotiConst.chapater_level_start);
				sprite.firstFinishSignal = () =>
				{
					sprite.gameObject.SetActive(false);
					Messenger.Broadcast(NotiConst.chapater_level_end);
				};
			}
		}
	}

	// Use this for initialization
	void Start()
	{
		UIEventListener.Get(update_or_unlock_btn).onClick = OnBtnClick;
		UIEventListener.Get(btnItem).onClick = BtnItemAndSoul;
		UIEventListener.Get(btnSoul).onClick = BtnItemAndSoul;
		UIEventListener.Get(btnNextSkillLevelDesc).onClick = NextSkillLevelDescBtnClick;
	}

	private void NextSkillLevelDescBtnClick(GameObject go)
	{
		Singleton<SceneMgr>.Instance.CreateNextSkillDescTipsPanel(this.next_skillvo);
	}

	public void OnBtnClick(GameObject btn)
	{
		if (curState == CurState.maxLevel)
		{
			return;
		}

		// Blocked states show a tip for the stored errorCode and send no request; the soul-level
		// tip includes the required level from the next-level entry.
		if (curState == CurState.isLock || curState == CurState.canNotUpdate)
		{
			switch (errorCode)
			{
			case ErrorCode.soullevel:
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1047, new string[]{ next_skillvo.soul_level_limit.ToString() }));
				
				break;
			case ErrorCode.soulDraw:
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3227));
				break;
			case ErrorCode.item:
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3226));
				break;
			case ErrorCode.gold:
				Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3228));
				break;
			}

			return;
		}

		if (curState == CurState.isLock)
		{
			Singleton<SoulCtrl>.Instance.bViewLockSkill = true;
		}

		// For an unlock (level 0 with requirements met), SoulCtrl is told to show the unlocked
		// skill and is given its name before the request is sent.
		if (curSkillLevel == 0 && curState == CurState.canRemoveLock_butNotRevmove)
		{
			Singleton<SoulCtrl>.Instance.bViewLockSkill = true;
			Singleton<SoulCtrl>.Instance.bUnLockSkillName = next_skillvo.skillName;
		}
		Singleton<SoulCtrl>.Instance.AskSkillLevelUp(index);
	}

	public void OnUpdate(RoleModel roleModel)
	{
		FreshView();
	}

	bool canUpdate()
	{
		// Checks run in a fixed order and stop at the first failure, so errorCode names the
		// earliest unmet requirement.
		if (soul.level < next_skillvo.soul_level_limit)
		{
			errorCode = ErrorCode.soullevel;
			return false;
		}

		var items_suipian = Singleton<DataPool>.Instance.getItemsById(next_skillvo.suipian);
		// errorCode is set even when enough fragments are held, so it only matters on a false
		// return; with no fragments in the bag, this step fails only if the entry requires some.
		if (items_suipian.Count > 0)
		{
			errorCode = ErrorCode.soulDraw;
			// Only the first stack returned by getItemsById is compared with the required number.
			int itemBagNum = items_suipian[0].num;
			if (itemBagNum < next_skillvo.suipian_num)
			{
				return false;
			}
		}
		else
		{
			if (next_skillvo.suipian_num > 0)
			{
				errorCode = ErrorCode.soulDraw;
				return false;
			}
		}

		// Mirrors the fragment check, using the item id and item_num.
		var items = Singleton<DataPool>.Instance.getItemsById(next_skillvo.item);
		if (items.Count > 0)
		{
			errorCode = ErrorCode.item;
			int itemBagNum = items[0].num;
			if (itemBagNum < next_skillvo.item_num)
			{
				return false;
			}
		}
		else
		{
			if (next_skillvo.item_num > 0)
			{
				errorCode = ErrorCode.item;
				return false;
			}
		}

		if (GameMain.Instance.dataPool.roleInfo.gold < next_skillvo.gold)
		{
			errorCode = ErrorCode.gold;
			return false;
		}

		return true;
	}

	public void FreshView()
	{
		// Level 0 means not yet unlocked, and canUpdate decides whether unlocking is possible. A
		// skill at or above the maximum level skips canUpdate, so errorCode keeps its previous
		// value.
		if (curSkillLevel == 0)
		{
			if (!canUpdate())
			{
				curState = CurState.isLock;
			}
			else
			{
				curState = CurState.canRemoveLock_butNotRevmove;
			}
		}
		else
		{
			if (curSkillLevel >= SystemDataContant.maxSoulSkillLevel)
			{
				curState = CurState.maxLevel;
			}
			else
			{
				if (!canUpdate())
				{
					curState = CurState.canNotUpdate;
				}
				else
				{
					curState = CurState.canUpdate;
				}
			}
		}


		//显示技能名称
		lableName.text = next_skillvo.skillName;
		//显示消耗物品
		ShowUseItem();
		//显示技能级别描述等属性
		ShowSkillInfo();
		// Only isLock greys the widgets. Both level-0 states show the lock sign, and the unlocked
		// states show the next-level description button.
		switch (curState)
		{
		case CurState.isLock:
		
			TrunGrey(true);
			ShowLockSign(true);
			ShowNextSkillDesc(false);
				break;
		case CurState.canRemoveLock_butNotRevmove:
			
			TrunGrey(false);
			ShowLockSign(true);
			ShowNextSkillDesc(false);
				break;
		case CurState.canNotUpdate:
			
			TrunGrey(false);
			ShowLockSign(false);
			ShowNextSkillDesc(true);
				break;
		case CurState.canUpdate:
			
			TrunGrey(false);
			ShowLockSign(false);
			ShowNextSkillDesc(true);
				break;
		case CurState.maxLevel:
			
			TrunGrey(false);
			ShowLockSign(false);
			ShowNextSkillDesc(true);
				break;
		}
		ShowUseBtnInfo(curState);
		//解锁前技能提示
		ShowUnLockCondition();
	}

	private void ShowNextSkillDesc(bool stateNextSkillDesc)
	{
		this.btnNextSkillLevelDesc.SetActive(stateNextSkillDesc);
	}

	void BtnItemAndSoul(GameObject go)
	{
		string itemName = null;
		string strDesc1 = null;
		string strDesc2 = null;
		string strDesc3 = null;
		string strDescItem = null;
		string skillDescriptions = null;
		int itemQuality = -1;
		
		switch (go.name)
		{
		// The switch keys on the clicked object's name, so the icon objects must keep the names
		// itemIcon and suipianIcon.
		case "itemIcon":
			
			if (GameMain.Instance.dataPool.isEquipType(next_skillvo.item))
			{
				ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo(next_skillvo.item);
				//其中两条传得不一样，也是策划的主意
				strDesc1 = GameMain.Instance.dataPool.getTypeName((ItemType)itemVo.type);//类型
				itemName = itemVo.name;
				if (itemVo.hp > 0)
				{
					// When a count is required, each stat line adds a bonus of item_num times the
					// per-level growth: item_num 2 and hp_up_lv 15 give "+30".
					if (next_skillvo.item_num > 0)
					{
						strDescItem += GameTools.GetErrCodeText(2078, new string[] { 
					itemVo.hp.ToString(),
					GameTools.GetArrStringToString(new string[]{
						"+",
						(next_skillvo.item_num * itemVo.hp_up_lv).ToString()
					})
				
				});
					}
					else
					{
						strDescItem += GameTools.GetErrCodeText(2086, new string[] { 
					itemVo.hp.ToString()
				});
					}
				}
				if (itemVo.atk > 0)
				{
					if (next_skillvo.item_num > 0)
					{
						strDescItem += GameTools.GetErrCodeText(2079, new string[] { 
					itemVo.atk.ToString(),
					GameTools.GetArrStringToString(new string[]{
						"+",
						(next_skillvo.item_num * itemVo.atk_up_lv).ToString()
					})
				
				});
					}
					else
					{
						strDescItem += GameTools.GetErrCodeText(2087, new string[] { 
					itemVo.atk.ToString()
				});
					}
				}
				if (itemVo.def > 0)
				{
					if (next_skillvo.item_num > 0)
					{
						strDescItem += GameTools.GetErrCodeText(2080, new string[] { 
					itemVo.def.ToString(),
					GameTools.GetArrStringToString(new string[]{
						"+",
						(next_skillvo.item_num * itemVo.def_up_lv).ToString()
					})
				
				});
					}
					else
					{
						strDescItem += GameTools.GetErrCodeText(2088, new string[] { 
					itemVo.def.ToString()
				});
					}
					
				}
				if (itemVo.light_resist > 0)
				{
					if (next_skillvo.item_num > 0)
					{
						strDescItem += GameTools.GetErrCodeText(2081, new string[] { 
					itemVo.light_resist.ToString(),
					GameTools.GetArrStringToString(new string[]{
						"+",
						(next_skillvo.item_num * itemVo.light_resist_up_lv).ToString()
					})
				
				});
					}
					else
					{
						strDescItem += GameTools.GetErrCodeText(2089, new string[] { 
					itemVo.light_resist.ToString()
				});
					}
				}

				if (itemVo.skill_id != 0)
				{
					cfg_skill_value vo = Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[itemVo.skill_id];
					skillDescriptions += vo.skillDescription;
				}
				
				itemQuality = itemVo.quality;
				strDesc2 = itemVo.value1.ToString();
				string str = string.Empty;
				// value2 is a comma list of ids, each turned into a name and joined with commas,
				// and the trailing comma is trimmed; "1,3" gives two names separated by one comma.
				string[] arrs = itemVo.value2.Split(',');
				foreach (string arr in arrs)
				{
					str = GameTools.GetArrStringToString(new string[]{ 
					str,
					GameMain.Instance.dataPool.getBingZhongName(int.Parse(arr)),
					","
				});
				}
				strDesc3 = str.TrimEnd(',');
			}
			else
			{
				// Non-equipment items show only name, description and quality, with the extra
				// fields empty.
				ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo(next_skillvo.item);
				itemName = itemVo.name;
				strDesc1 = string.Empty;
				strDesc2 = string.Empty;
				strDesc3 = string.Empty;
				strDescItem = itemVo.desc;
				itemQuality = itemVo.quality;
			}
			
			Singleton<SceneMgr>.Instance.CreateItemTipPanel(itemName, strDesc1, strDescItem,skillDescriptions, next_skillvo.item, itemQuality, TipsType.item, strDesc2, strDesc3);
				break;

		case "suipianIcon":
			
			// The fragment tip uses the hero's frag_id, the same item ShowUseItem shows as the
			// fragment cost.
			ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
			                                                                                     {
				return t.id == this.soul.soulId;
			}
			);
			ConfigItemVo itemVo2 = Singleton<DataPool>.Instance.getItemVo(heroVo.frag_id);
			
			itemName = itemVo2.name;
			strDesc1 = string.Empty;
			strDesc2 = string.Empty;
			strDesc3 = string.Empty;
			strDescItem = itemVo2.desc;
			itemQuality = itemVo2.quality;
			Singleton<SceneMgr>.Instance.CreateItemTipPanel(itemName, strDesc1, strDescItem,skillDescriptions, itemVo2.id, itemQuality, TipsType.item, strDesc2, strDesc3);
				break;
		}
	}

	void ShowUseItem()
	{
		var boxCollider1 = btnItem.GetComponent<BoxCollider>();
		var boxCollider2 = btnSoul.GetComponent<BoxCollider>();
		// An item id of 0 means no item cost: the icon hides, and its collider is disabled so it
		// cannot open a tip.
		if (next_skillvo.item != 0)
		{
			itemIcon.gameObject.SetActive(true);
			boxCollider1.enabled = true;
			GameTools.JustShowItemIcon(itemIcon, next_skillvo.item);
			
			itemIcon.transform.Find("num").GetComponent<UILabel>().text = next_skillvo.item_num + string.Empty;
			ConfigItemVo item = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(delegate(ConfigItemVo t) {
				return t.id == next_skillvo.item;
			});
			reqItemName.text = item.name;
		}
		else
		{
			itemIcon.gameObject.SetActive(false);
			boxCollider1.enabled = false;
		}
		
		goldLabel.text = next_skillvo.gold + string.Empty;
		// The fragment row hides when no fragments are required; the grid is repositioned
		// afterwards so the visible cost rows close up.
		if (next_skillvo.suipian_num <= 0)
		{
			suipianLabel.parent.gameObject.SetActive(false);
			boxCollider2.enabled = false;
		}
		else
		{
			suipianLabel.parent.gameObject.SetActive(true);
			boxCollider2.enabled = true;
			GameTools.ShowItemIcon(soulIcon, heroVo.frag_id);
			GameTools.ShowItemQualityIcon(soulIconProperty, heroVo.frag_id);
		}
		itemGrid.Reposition();
		suipianLabel.text = next_skillvo.suipian_num + string.Empty;
	}

	void ShowSkillInfo()
	{
		level.gameObject.SetActive(true);
		level.text = "Lv." + curSkillLevel;
		
		desc.gameObject.SetActive(true);
		cfg_skill_value vo;
		// Locked states describe the first level: cur_skillId + 1 turns level 0 into level 1 (base
		// 205 gives 20501), and the label is forced to Lv.1.
		if (curState == CurState.isLock || curState == CurState.canRemoveLock_butNotRevmove)
		{
			vo = GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[cur_skillId + 1];
			level.text = "Lv.1";	
		}
		else
		{
			vo = GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[cur_skillId];
		}
		
		// Turns literal backslash-n sequences in the config text into real line breaks.
		desc.text = vo.skillDescription.Replace(@"\n", "\n");
		
		string[] dists = vo.arena_paramters.Split(':');
		// The lambda's index is the element position, not the slot field. The first
		// colon-separated part is dropped, so "a:3:5" leaves 3 and 5 as the two range values, and
		// fewer than two leaves the range blank.
		List<string> listDists = dists.Where<string>(
		delegate(string t, int index) { return index > 0; }).ToList();
		if (listDists.Count > 1)
		{
			range.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2049), new string[]{
				listDists[0],
				listDists[1]
			});
		}
		else
		{
			range.text = string.Empty;
		}

		// A cooldown of zero or less shows no cooldown text.
		if (vo.triggerCd <= 0)
		{
			cd.text = string.Empty;
		}
		else
		{
			cd.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2050), new string[]{ vo.triggerCd.ToString() });
		}
		// Only isActive equal to 1 counts as active; any other value shows the non-active marker.
		if (vo.isActive == 1)
		{
			type = skillType.Active;
			NoActiveType.SetActive(false);
		}
		else
		{
			type = skillType.NoActive;
			NoActiveType.SetActive(true);
		}
	}

	void ShowUnLockCondition()
	{
		//未解锁时显示解锁需要的等级
		if (curState == CurState.isLock)
		{
			lock_level_show.gameObject.SetActive(true);
			// A locked skill whose soul already meets the level limit is held back by materials
			// instead, so the level hint is hidden.
			if (soul.level < GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[next_skillId].soul_level_limit)
			{
				lock_level_show.text = GameTools.GetErrCodeText(1049, new string[]{ GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[next_skillId].soul_level_limit.ToString() });
			}
			else
			{
				lock_level_show.gameObject.SetActive(false);
			}
		}
		else
		{
			lock_level_show.gameObject.SetActive(false);
		}
	}


	public void TrunGrey(bool isGrey)
	{
		// Labels are skipped so text keeps its colour; every other widget under this object is
		// tinted black when grey and reset to white otherwise.
		UIWidget[] widgets = this.gameObject.GetComponentsInChildren<UIWidget>();
		
		foreach (var uiWidget in widgets)
		{
			if (uiWidget is UILabel)
			{
				continue;
			}
			uiWidget.color = isGrey ? new Color(0f, 0f, 0f, 1f) : Color.white;
		}
	}

	public void ShowLockSign(bool isLock)
	{
		lockSign.gameObject.SetActive(isLock);
	}

	void ShowUseBtnInfo(CurState curState)
	{
		UILabel curNameLabel = update_or_unlock_btn.transform.Find("content").GetComponent<UILabel>();
		// The two level-0 states share one text, and the two upgrade states share another. States
		// where a tap sends no request get a black tint.
		switch (curState)
		{
		case CurState.isLock:
			curNameLabel.text = GameTools.GetErrCodeText(1050);
			update_or_unlock_btn.GetComponent<UIWidget>().color = new Color(0f, 0f, 0f, 1f);
			break;
		case CurState.canRemoveLock_butNotRevmove:
			curNameLabel.text = GameTools.GetErrCodeText(1050);
			update_or_unlock_btn.GetComponent<UIWidget>().color = Color.white;
			break;
		case CurState.canUpdate:
			curNameLabel.text = GameTools.GetErrCodeText(1051);
			update_or_unlock_btn.GetComponent<UIWidget>().color = Color.white;
			break;
		case CurState.canNotUpdate:
			curNameLabel.text = GameTools.GetErrCodeText(1051);
			update_or_unlock_btn.GetComponent<UIWidget>().color = new Color(0f, 0f, 0f, 1f);
			break;
		case CurState.maxLevel:
			curNameLabel.text = GameTools.GetErrCodeText(1052);
			update_or_unlock_btn.GetComponent<UIWidget>().color = new Color(0f, 0f, 0f, 1f);
			break;
		}
	}
}
