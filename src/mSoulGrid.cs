/*
 * Draws one soul entry in a draggable list and handles taps on it. InitModel stores the SoulModel,
 * fires initModelSignal, hides the highlight effect and then rebuilds the view from the model's
 * "state" property and cached soul data. Owned souls show power, stars and the state of each
 * equipment slot, while unowned ones show fragment progress toward building. A tap does one of
 * three things, chosen by the model's list type: it opens details or a build prompt, assigns the
 * soul to an expedition slot, or sends it to guild resource defence.
 */
using System;
using DG.Tweening;
using JNDebugger;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Core;

public class mSoulGrid : DragItemPanelV2
{
	public UI2DSprite rolePic;
	public UI2DSprite roleQuality;
    public UILabel powerLab;
    public GameObject attackingLab;
    public GameObject defenseLab;
    public GameObject guildDefLab;
    

	public starManager hero_star_view_mgr;

	public UISprite CanBuildSprite;
	public UILabel labLevel;

	public GameObject goEquipGroup;
	public GameObject goProgress;

	/// <summary>
	/// Parallel per-slot widgets indexed by equipment slot minus one, the icon plus three
	/// alternative markers whose parent carries the slot's quality frame.
	/// </summary>
	public UI2DSprite[] icons;
	public UISprite[] pluss;
	public UISprite[] marks;
	public UISprite[] greens;

	public UILabel SoulType1;
	public UISprite SoulType2;
	public UILabel nameLabel;
	public UISlider slider;
	public UILabel progressLabel;

	/// <summary>
	/// Highlight effect shown when the owned soul can advance, be modified or unlock a skill.
	/// </summary>
	public GameObject texiao;
	
	void Start ()
	{

		// Clicks on the whole grid object go to Click.
		UIEventListener.Get(gameObject).onClick = Click;
	}

	/// <summary>
	/// Drops the equipment sprites when hidden so a reused grid cannot briefly show the previous
	/// soul's items.
	/// </summary>
	void OnDisable(){
		for(int i=0;i<icons.Length;i++){
			icons[i].sprite2D = null;
		}
	}

	/// <summary>
	/// Expects an object array whose first element is the SoulModel, and throws a cast exception
	/// otherwise.
	/// </summary>
	public override void InitModel (object curargs)
	{
		object[] args = (object[])curargs;
		model = (SoulModel)(args[0]);
		
		if (initModelSignal != null)
		{
			initModelSignal(this, model);
		}
		
		// Reset must run before InitView because InitView only ever turns the effect on, so a
		// reused grid would otherwise keep it from an earlier soul.
		Reset();
		
		InitView();
	}
	
	private void Reset()
	{
		texiao.SetActive(false);
	}

	private void InitView()
	{
		// Every slot frame starts at quality 1; occupied slots overwrite it below.
		for(int i=0;i<icons.Length;i++){
			GameTools.ShowQualityIcon(icons[i].transform.parent.GetComponent<UI2DSprite>(),1);
		}

		SoulModel _model = (SoulModel)model;
		ConfigHeroVo vo = _model.heroVo;
		//机娘头像
		NGUITools.ShowSoulIcon(rolePic, vo.avatar_id);

		//如果是未拥有 并且能建造
		if (_model.GetProp<string>("state").Value == SoulModel.State.notHas_canBuild.ToString())
		{
			CanBuildSprite.gameObject.SetActive(true);
			labLevel.gameObject.SetActive(false);
			goEquipGroup.SetActive(false);
			goProgress.SetActive(true);
		}
		else
		{
			CanBuildSprite.gameObject.SetActive(false);
			// The level label appears only when a cached soul exists, even in non-buildable
			// states.
			labLevel.gameObject.SetActive(_model.cacheSoul != null);
			if (_model.cacheSoul != null)
			{
				labLevel.text = GameTools.GetErrCodeText(501, new [] { _model.cacheSoul.level.ToString() });
			}
			goEquipGroup.SetActive(true);
			goProgress.SetActive(false);
		}

		nameLabel.text = _model.heroVo.name;
		
		GameTools.ShowSoulJobLabel(SoulType1,(BingZhongType)(_model.heroVo.type));
		SoulType2.spriteName = GameTools.GetArrStringToString(((BingZhongType)(_model.heroVo.type)).ToString(), "1");
		// Owned souls use their own quality, unowned ones the configured base quality.
		GameTools.ShowQualityIcon(roleQuality, _model.cacheSoul == null ? _model.heroVo.quality : _model.cacheSoul.quality);
		
		CacheSoul cacheSoul = _model.cacheSoul;
		//拥有
		if (_model.GetProp<string>("state").Value == SoulModel.State.has.ToString())
		{
			NGUITools.ShowSoulStar(hero_star_view_mgr, _model.cacheSoul.soulId, _model.cacheSoul.refactor_num);

			powerLab.text = GameTools.GetErrCodeText(503, new[] { Formula.GetSoulBattlePower(_model.cacheSoul.id).ToString() });
			//如果是拥有的 显示出战力和星数
			powerLab.gameObject.SetActive(true);

			// The three checks are independent, so any one of them is enough to light the effect.
			if (_model.canJinJie)
			{
				texiao.SetActive(true);
			}

			if (_model.canGaiZo)
			{
				texiao.SetActive(true);
			}

			if(GameTools.GetSoulSkillUnlock(_model.cacheSoul,_model.heroVo)){
				texiao.SetActive(true);
			}

			int i = 0;
			// Equips is a comma-separated list of item ids, one per slot in order, where 0 means
			// empty. For "0,5012" slot 1 is empty and slot 2 shows item 5012. Any non-numeric
			// entry makes long.Parse throw.
			string[] eqs = cacheSoul.equips.Split(',');
			foreach (string item in eqs)
			{
				i = i + 1;
				long itemId = long.Parse(item);
				//装备存在
				if (itemId != 0)
				{
					icons[i - 1].gameObject.SetActive(true);
					// The item id is looked up directly in the item dictionary, so an id that is
					// missing from it throws.
					CacheItem cacheItme = Singleton<DataPool>.Instance.itemsDic[itemId];
					ConfigItemVo configItmeVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(cacheItme.itemId);
					GameTools.JustShowItemIcon(icons[i - 1], configItmeVo.icon);
										
		            GameTools.ShowQualityIcon(icons[i - 1].transform.parent.GetComponent<UI2DSprite>(), configItmeVo.quality);
					pluss[i - 1].gameObject.SetActive(false);
					marks[i - 1].gameObject.SetActive(false);
					greens[i - 1].gameObject.SetActive(false);
				}
				else
				{
					icons[i - 1].gameObject.SetActive(false);
					// For an empty slot, the bag is scanned to pick exactly one marker, or none
					// when no suitable item exists.
					SoulModel.EquipState equipState = bagHasPart(i, _model);
					switch (equipState)
					{
						case SoulModel.EquipState.NOHASEQUIP:
							pluss[i - 1].gameObject.SetActive(false);
							marks[i - 1].gameObject.SetActive(false);
							greens[i - 1].gameObject.SetActive(false);
							break;
						case SoulModel.EquipState.HASEQUIP_LEVELNOTGET:
							pluss[i - 1].gameObject.SetActive(false);
							marks[i - 1].gameObject.SetActive(true);
							greens[i - 1].gameObject.SetActive(false);
							break;
						case SoulModel.EquipState.HASEQUIP_ALREADYINSTALL:
							pluss[i - 1].gameObject.SetActive(false);
							marks[i - 1].gameObject.SetActive(false);
							greens[i - 1].gameObject.SetActive(true);
							break;
						case SoulModel.EquipState.HASFREEEQUIP:
							pluss[i - 1].gameObject.SetActive(true);
							marks[i - 1].gameObject.SetActive(false);
							greens[i - 1].gameObject.SetActive(false);
							break;
						default:
							break;
					}
				}
			}


		}
		//未拥有的
		else
		{
			powerLab.gameObject.SetActive(false);
			int need = vo.compose_frag_num;
			int has = 0;
			// Assignment rather than addition, so if several stacks share frag_id the last one
			// enumerated sets the count.
			foreach (CacheItem item in Singleton<DataPool>.Instance.itemsDic.Values)
			{
				if (item.itemId == vo.frag_id)
				{
					has = item.num;
				}
			}

			// For example, need 30 and has 12 gives a slider value of 0.4 and the label "12/30".
			// Has 40 caps the slider at 1 while the label still reads "40/30".
			if (need > has)
			{
				slider.value = ((float)has)/((float)need);
				progressLabel.text = has + "/" + need;
			}
			else
			{
				slider.value = has <= need ? ((float)has)/((float)need) : 1f;
				progressLabel.text = has + "/" + need;
			}
		}
		attackingLab.SetActive(false);
		defenseLab.SetActive(false);
		guildDefLab.SetActive(false);
		// Battle-state badges are cleared above and shown only in the selection lists. The
		// expedition badge also appears when the soul already sits in an expedition slot.
		if((model as SoulModel).mType != SoulListType.NORMAL){

			if(GameMain.Instance.dataPool.expeditionModel.getExpeditionHeroKey((model as SoulModel).cacheSoul) != -1){
				attackingLab.SetActive(true);
			}
			switch((SoulBattleState)cacheSoul.battleState) {
			case SoulBattleState.NORMAL:
				break;
			case SoulBattleState.EXPEDITION:
				attackingLab.SetActive(true);
				break;
			case SoulBattleState.ARENADEFENSE:
				defenseLab.SetActive(true);
				break;
			case SoulBattleState.GUILDRESDEF:
				guildDefLab.SetActive(true);
				break;
			}
		}
	}

	/// <summary>
	/// 点击的事件
	/// </summary>
	private void Click(GameObject goObj)
	{
		// Behaviour depends on which list the grid belongs to, not only on the soul's state.
		switch ((model as SoulModel).mType)
		{
			case SoulListType.NORMAL:
				string soulState = model.GetProp<string>("state").Value;
				//拥有
			 	if (soulState == SoulModel.State.has.ToString())
				{
					//点击进入机娘详情
					MainScene_SoulPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_SoulPanel] as MainScene_SoulPanel;
					// The soul list's scroll position and clip offset are saved before leaving,
					// presumably so the list can be restored on return.
					UI.sv_PosSelectSoulModulePanle = panel.basePanel.scrollViews[0].transform.localPosition;
					UI.sv_offsetSelectSoulModulePanle = panel.basePanel.scrollViews[0].transform.GetComponent<UIPanel>().clipOffset;
					AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel((model as SoulModel).cacheSoul);
					Singleton<SoulCtrl>.Instance.curTab = CurTab.Equip;
					GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel, null);
				}//如果未拥有 并且可以建造
				else if (soulState == SoulModel.State.notHas_canBuild.ToString())
				{
					//点击后弹出 话费多钱 建造of机娘
					int goldNum = (model as SoulModel).heroVo.compose_gold;
					Debugger.Log("是否消耗" + goldNum + "金币对该机娘进行建造");
					// RequestBuildSoul runs only after the player confirms.
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8135,new[] { goldNum.ToString()}), RequestBuildSoul);
				}
				break;

			case SoulListType.EXPEDITION:

                // A soul already busy elsewhere is refused: arena defenders open a tips panel,
                // while expedition and guild-defence souls show a tip and leave the click
                // unhandled. Only NORMAL falls through to the assignment.
                switch ((SoulBattleState)(model as SoulModel).cacheSoul.battleState) {

                case SoulBattleState.NORMAL:
                    break;
                case SoulBattleState.ARENADEFENSE:

                    SoulTipsPanel pArena = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SoulTipPanel] as SoulTipsPanel;

                    pArena.cacheSoul = (model as SoulModel).cacheSoul;
                    pArena.type = (model as SoulModel).mType;
                    GameTools.OpenPanelID(PANEL_ID.SoulTipPanel);

                    return;

                case SoulBattleState.EXPEDITION:

                        GameTools.CreateTip(128);
                        
                        return;

                case SoulBattleState.GUILDRESDEF:

                    GameTools.CreateTip(2164);

                    return;

                }

                // Any slot the soul already occupies is removed first, so choosing it again moves
                // it to the current heroBoxIndex instead of duplicating it.
                if(GameMain.Instance.dataPool.expeditionModel.getExpeditionHeroKey((model as SoulModel).cacheSoul) != -1){
					GameMain.Instance.dataPool.expeditionModel.removeExpeditionHero(GameMain.Instance.dataPool.expeditionModel.getExpeditionHeroKey((model as SoulModel).cacheSoul));
				}

				GameMain.Instance.dataPool.expeditionModel.setExpeditionHeroList(GameMain.Instance.dataPool.expeditionModel.heroBoxIndex,(model as SoulModel).cacheSoul);
				GameTools.removeFromAllPersistent((model as SoulModel).cacheSoul.id);
				//关闭当前选择机娘界面
				GameTools.ClosePanelID(PANEL_ID.ExpeditionChooseHeroPanel);
				break;
            case SoulListType.GUILDRESDEF :

                switch ((SoulBattleState)(model as SoulModel).cacheSoul.battleState) {

                case SoulBattleState.NORMAL: break;
                case SoulBattleState.ARENADEFENSE:

                    SoulTipsPanel pArenaDef = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SoulTipPanel] as SoulTipsPanel;
                    
                    pArenaDef.cacheSoul = (model as SoulModel).cacheSoul;
                    pArenaDef.type = (model as SoulModel).mType;
                    GameTools.OpenPanelID(PANEL_ID.SoulTipPanel);
                    
                    return;

                case SoulBattleState.EXPEDITION:

                    GameTools.CreateTip(128);

                    return;

                case SoulBattleState.GUILDRESDEF:

                    GameTools.CreateTip(2164);

                    return;

                }

                // The chosen id is recorded on the guild model before the message is sent.
                Singleton<GuildModel>.Instance.curAddSoulDbId = (model as SoulModel).cacheSoul.id;

                GGameMsgProcess.GetInstance().SendAddDefenceSoulMessage((model as SoulModel).cacheSoul.id);

                GameTools.removeFromAllPersistent((model as SoulModel).cacheSoul.id);
                //关闭当前选择机娘界面
                GameTools.ClosePanelID(PANEL_ID.Guild_ResDef_Choose_Hero_Panel);

                break;
		}
	}
	
	/// <summary>
	/// Returns the best status among bag items whose type equals the 1-based slot number and whose
	/// value2 job list contains 0 (any job) or the hero's type. A free item the soul's level allows
	/// returns HASFREEEQUIP at once. Otherwise an installed item with a met level requirement
	/// outranks one whose level requirement is not yet met. For example, with items requiring
	/// levels 40 and 10 (installed) at soul level 20, the result is HASEQUIP_ALREADYINSTALL. The
	/// model parameter hides the inherited field.
	/// </summary>
	private SoulModel.EquipState bagHasPart(int part, SoulModel model)
	{
		SoulModel.EquipState result = SoulModel.EquipState.NOHASEQUIP;
		foreach (CacheItem item in Singleton<DataPool>.Instance.itemsDic.Values)
		{
			ConfigItemVo itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(item.itemId);
			if (itemVo.type == part)
			{
				string[] canEquipJobArr = itemVo.value2.Split(',');
				foreach (string job in canEquipJobArr)
				{
					if (int.Parse(job) == 0 || int.Parse(job) == model.heroVo.type)
					{
						if (itemVo.value1 <= model.cacheSoul.level)
						{
							if (item.ownerId != 0L)
							{
								result = SoulModel.EquipState.HASEQUIP_ALREADYINSTALL;
							}
							else
							{
							    result = SoulModel.EquipState.HASFREEEQUIP;
							        return result;
							}
						}
						else
						{
							// A level-locked item never downgrades an already-installed result.
							if (result == SoulModel.EquipState.NOHASEQUIP)
							{
								result = SoulModel.EquipState.HASEQUIP_LEVELNOTGET;
							}
						}
					}
				}
			}
		}
		return result;
	}
	
	public void RequestBuildSoul(object arg)
	{
		// When gold is short, the player is offered a confirmation that leads to BuyGold, and no
		// request is sent.
		if (GameMain.Instance.dataPool.roleInfo.gold < (model as SoulModel).heroVo.compose_gold)
		{
			Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
			return;
		}

		MainScene_SoulPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_SoulPanel] as MainScene_SoulPanel;
		// The soul panel records which hero is being built, presumably to handle the server's
		// reply.
		panel.nowCreateSoul = (model as SoulModel).heroVo.id;

		CreateSoulPacket packet = new CreateSoulPacket();
		packet.data.soulId = (model as SoulModel).heroVo.id;
		GameMain.Instance.Send(packet);
    }
}
