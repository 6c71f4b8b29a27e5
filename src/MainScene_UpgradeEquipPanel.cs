/*
 * Runs the equipment strengthening panel for the item whose id is in itemdbId. OnEnable and the
 * stone-exchange response both rebuild a StrengthModel from the item data and config, then InitVew
 * fills the item details, the cost of one upgrade and a simulated run of up to ten upgrades. The
 * upgrade buttons check the level cap, materials and gold before sending an UpEquipLvPacket. The
 * server reply opens the confirm panel, whose OK button calls back into InitVew. The exchange tabs
 * store their choice on the shared packageModel, so InitVew can restore it each time the panel is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;

/// <summary>
/// 装备强化
/// </summary>
public class MainScene_UpgradeEquipPanel : PanelUnit
{
	/// <summary>
	/// Set by BtnClick just before upgradeEquip; One is sent as 0 and Ten as 1.
	/// </summary>
	public strenthType type;
	/// <summary>
	/// Key into dataPool.itemsDic; it must be set before the panel is enabled.
	/// </summary>
	public long itemdbId;
	/// <summary>
	/// Rebuilt on every enable and on every stone-exchange response, so it always reflects the item
	/// as last stored in dataPool.
	/// </summary>
	StrengthModel model;

	public GameObject backBtn;
	public GameObject cancelBtn;
	public GameObject upgradeBtn;
	public GameObject upgradeTenBtn;
	public GameObject materialTen2View;

	public UI2DSprite materialOne;
	public UI2DSprite materialTen1;
	public UI2DSprite materialTen2;
	public UILabel nameTxt;
	public UILabel typeTxt;
	public UILabel levelTxt;
	public UILabel jobTxt;
	public UI2DSprite itemIcon;
	public UI2DSprite itemQuality;
	public UILabel itemLv;
	public UILabel des;
	public UILabel btnLab;
	public UILabel materialNumOne;
	public UILabel materialNumTen1;
	public UILabel materialNumTen2;
	public UILabel costGoldOne;
	public UILabel costGoldTen;
	public GameObject goToBtn;
	GameObject goExchangeBtn;
	GameObject goExchange1;
	GameObject goExchange2;
	GameObject goExchange3;
	GameObject goExchange4;
	UISprite sprExchange1;
	UISprite sprExchange2;
	UISprite sprExchange3;
	UISprite sprExchange4;

	/// <summary>
	/// Set by the exchange tabs and handed to the exchange panel by BtnExchange.
	/// </summary>
	ExchangeType echangeType;

	public override void InitWidget()
	{
		// Widgets are picked by their index in the basePanel arrays, so these indices must match
		// the prefab's ordering. BtnClick dispatches on the GameObject names, not on these fields.
		backBtn = basePanel.btns[0];
		cancelBtn = basePanel.btns[1];
		goToBtn = basePanel.btns[4];
		upgradeBtn = basePanel.btns[3];
		upgradeTenBtn = basePanel.btns[2];
		materialTen2View = basePanel.view[0];

		materialTen1 = basePanel.sprite[0];
		materialTen2 = basePanel.sprite[1];
		materialOne = basePanel.sprite[2];
		itemIcon = basePanel.sprite[3];
		itemQuality = basePanel.sprite[4];

		nameTxt = basePanel.label[11];
		des = basePanel.label[0];
		typeTxt = basePanel.label[3];
		levelTxt = basePanel.label[2];
		jobTxt = basePanel.label[4];
		itemLv = basePanel.label[10];
		materialNumOne = basePanel.label[5];
		materialNumTen1 = basePanel.label[6];
		materialNumTen2 = basePanel.label[7];
		costGoldOne = basePanel.label[1];
		costGoldTen = basePanel.label[8];
		btnLab = basePanel.label[9];


		goExchangeBtn = basePanel.btns[5];
		goExchange1 = basePanel.btns[6];
		goExchange2 = basePanel.btns[7];
		goExchange3 = basePanel.btns[8];
		goExchange4 = basePanel.btns[9];
		sprExchange1 = basePanel.normal_sprite[0];
		sprExchange2 = basePanel.normal_sprite[1];
		sprExchange3 = basePanel.normal_sprite[2];
		sprExchange4 = basePanel.normal_sprite[3];

		UIEventListener.Get(backBtn).onClick += BtnClick;
		UIEventListener.Get(cancelBtn.gameObject).onClick += BtnClick;
		UIEventListener.Get(upgradeBtn.gameObject).onClick += BtnClick;
		UIEventListener.Get(upgradeTenBtn.gameObject).onClick += BtnClick;
		UIEventListener.Get(goToBtn).onClick += BtnClick;
		UIEventListener.Get(goExchangeBtn).onClick += BtnExchange;
		UIEventListener.Get(goExchange1).onClick += BtnExchange1;
		UIEventListener.Get(goExchange2).onClick += BtnExchange2;
		UIEventListener.Get(goExchange3).onClick += BtnExchange3;
		UIEventListener.Get(goExchange4).onClick += BtnExchange4;
	}
	#region select changyong
	/// <summary>
	/// Each tab handler records its index and a cached item on packageModel, sets the exchange
	/// type, and shows only its own highlight sprite. The GameObject argument is unused, so InitVew
	/// can call the handlers with null.
	/// </summary>
	void BtnExchange4(GameObject go)
	{
		GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 4;
		GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = PackageModel.Instance.getCacheItemByItemId(23503);
		echangeType = ExchangeType.Resolve;
		sprExchange1.gameObject.SetActive(false);
		sprExchange2.gameObject.SetActive(false);
		sprExchange3.gameObject.SetActive(false);
		sprExchange4.gameObject.SetActive(true);
	}
	void BtnExchange3(GameObject go)
	{
		GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 3;
		GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = PackageModel.Instance.getCacheItemByItemId(23302);
		echangeType = ExchangeType.Compose;
		sprExchange1.gameObject.SetActive(false);
		sprExchange2.gameObject.SetActive(false);
		sprExchange3.gameObject.SetActive(true);
		sprExchange4.gameObject.SetActive(false);
	}
	void BtnExchange2(GameObject go)
	{
		GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 2;
		GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = PackageModel.Instance.getCacheItemByItemId(23302);
		echangeType = ExchangeType.Resolve;
		sprExchange1.gameObject.SetActive(false);
		sprExchange2.gameObject.SetActive(true);
		sprExchange3.gameObject.SetActive(false);
		sprExchange4.gameObject.SetActive(false);
	}
	void BtnExchange1(GameObject go)
	{
		GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex = 1;
		GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul = PackageModel.Instance.getCacheItemByItemId(23101);
		echangeType = ExchangeType.Compose;
		sprExchange1.gameObject.SetActive(true);
		sprExchange2.gameObject.SetActive(false);
		sprExchange3.gameObject.SetActive(false);
		sprExchange4.gameObject.SetActive(false);
	}
	#endregion
	/// <summary>
	/// A tab must have selected an item first; otherwise a tip is shown and nothing opens.
	/// </summary>
	void BtnExchange(GameObject go)
	{
		if (GameMain.Instance.dataPool.packageModel.strongFossilTabSelectBySoul == null)
		{
			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3236));
			return;
		}
		// The exchange panel is opened first, then its component is fetched from the panel
		// registry so its type can be set before InitDataBySoul runs.
		GameTools.OpenPanelID(PANEL_ID.MainScene_StrongFossilExchangePanel);
		StrongFossilExchangePanel strongFossilExchangePanel = SceneMgr.Instance.current.panels[PANEL_ID.MainScene_StrongFossilExchangePanel].mRoot.GetComponent<StrongFossilExchangePanel>();
		strongFossilExchangePanel.type = echangeType;
		strongFossilExchangePanel.InitDataBySoul();
	}

	public override void OnEnable()
	{
		model = new StrengthModel();
		model.item = GameMain.Instance.dataPool.itemsDic[itemdbId];
		model.itemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(model.item.itemId);
		model.minUseNum = 1;
		// Remaining levels before the cap; for example, a limit of 50 and item level 47 give 3.
		model.maxUseNum = SystemDataContant.curEquipLevelLimit - model.item.level;
		model.useNum = 1;

		InitVew();
	}

	/// <summary>
	/// Runs on the stone-exchange response, so the material counts shown are rebuilt from the
	/// updated data.
	/// </summary>
	void RefreshInitView(object param)
	{
		model = new StrengthModel();
		model.item = GameMain.Instance.dataPool.itemsDic[itemdbId];
		model.itemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(model.item.itemId);
		model.minUseNum = 1;
		model.maxUseNum = SystemDataContant.curEquipLevelLimit - model.item.level;
		model.useNum = 1;

		InitVew();
	}

	/// <summary>
	/// Both listeners are added and removed in pairs, so responses reach this panel only while it
	/// is listening.
	/// </summary>
	protected override void OnAddListener()
	{
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UPEQUIPLV, resp_upEquipLv);
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, RefreshInitView);
	}

	protected override void OnRemoveListener()
	{
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UPEQUIPLV, resp_upEquipLv);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, RefreshInitView);
	}

	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "guanbiB":
				Hide();
				break;
			case "cancelBtn":
				Hide();
				break;
			case "upgradetenBtn":
				type = strenthType.Ten;
				upgradeEquip();
				break;
			case "upgradeBtn":
				type = strenthType.One;
				upgradeEquip();
				break;
			case "goto":
				Hide();
				// The panel hides itself before the shop opens; the callback picks which sub-panel
				// the shop group shows first.
				GameTools.OpenPanelIDManage(
					PANEL_ID.MainScene_ShopPanel
					, (panel) =>
					{
						(panel as GroupListPanel).default_panelId = PANEL_ID.MainScene_HuoXingShopPanel;
					});
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// 装备升级操作
	/// </summary>
	public void upgradeEquip()
	{
		// Upgrades are refused once the item has reached curEquipLevelLimit.
		if (model.item.level >= SystemDataContant.curEquipLevelLimit)
		{
			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8156));
			return;
		}
		int singleCostCount = 0;
		//单次消耗数量
		int costNum = 0;
		//总共消耗材料数量
		CfgEquipStrenthVo cfg = GameMain.Instance.staticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality, model.itemVo.type, (model.item.level + 1));
		singleCostCount += cfg.singleCost;
		costNum += cfg.costNum;
		com.torlebex.xxjn.proto.CacheItem bag = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cfg.costId);
		// A null bag entry means none of the material is owned.
		if (bag == null || costNum > bag.num)
		{
			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8157, costNum.ToString()));
			return;
		}

		if (GameMain.Instance.dataPool.roleInfo.gold < singleCostCount)
		{
			// Not enough gold offers a confirm panel whose accept action calls GameTools.BuyGold.
			SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
			return;
		}

		UpEquipLvPacket packet = new UpEquipLvPacket();
		packet.data.id = model.item.id;
		packet.data.type = (type == strenthType.One) ? 0 : 1;
		// The reply arrives as RESPONSE_UPEQUIPLV and is handled by resp_upEquipLv.
		GameMain.Instance.Send(packet);


	}

	/// <summary>
	/// 初始化装备信息
	/// </summary>
	public void InitVew()
	{
		// Replays the stored tab so the highlight and echangeType survive closing and reopening
		// the panel; any other index leaves both unchanged.
		int index = GameMain.Instance.dataPool.packageModel.selectCurExchangeBtnIndex;
		switch (index)
		{
			case 1:
				BtnExchange1(null);
				break;
			case 2:
				BtnExchange2(null);
				break;
			case 3:
				BtnExchange3(null);
				break;
			case 4:
				BtnExchange4(null);
				break;
			default:
				break;
		}
		var cv = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_MAX_LEVEL);

		nameTxt.text = model.itemVo.name;
		typeTxt.text = model.itemVo.getTypeName((ItemType)model.itemVo.type); ;
		GameTools.JustShowItemIcon(itemIcon,model.itemVo.id);
		GameTools.ShowItemQualityIcon(itemQuality, model.itemVo.id);
		itemLv.text = "" + model.item.level;
		levelTxt.text = model.itemVo.value1.ToString();
		// value2 holds comma-separated ids that int.Parse turns into names, so a non-numeric entry
		// throws FormatException. Trailing commas are trimmed from the joined text.
		var jobs = model.itemVo.value2.Split(',');
		string str_job = string.Empty;
		foreach (string job in jobs)
		{
			str_job = GameTools.GetArrStringToString(str_job, GameMain.Instance.dataPool.getBingZhongName(int.Parse(job)), ",");
		}
		jobTxt.text = str_job.TrimEnd(',');

		// str_job is reused as the stat text buffer. Each stat above zero adds its per-level
		// growth line while below EQUIP_MAX_LEVEL, or a bare newline once at the maximum.
		str_job = string.Empty;
		if (model.itemVo.hp > 0)
		{
			if (model.item.level < cv.value)
			{
				str_job += GameTools.GetReplaceStriing(
					GameTools.GetErrCodeText(2078)
					, string.Empty
					, GameTools.GetArrStringToString("+", model.itemVo.hp_up_lv.ToString())
					);
			}
			else
			{
				str_job += "\n";
			}
		}
		if (model.itemVo.atk > 0)
		{
			if (model.item.level < cv.value)
			{
				str_job += GameTools.GetReplaceStriing(
					GameTools.GetErrCodeText(2079)
					, string.Empty
					, GameTools.GetArrStringToString("+", model.itemVo.atk_up_lv.ToString())
					);
			}
			else
			{
				str_job += "\n";
			}
		}
		if (model.itemVo.def > 0)
		{
			if (model.item.level < cv.value)
			{
				str_job += GameTools.GetReplaceStriing(
					GameTools.GetErrCodeText(2080)
					, string.Empty
					, GameTools.GetArrStringToString("+", model.itemVo.def_up_lv.ToString())
					);
			}
			else
			{
				str_job += "\n";
			}
		}
		if (model.itemVo.light_resist > 0)
		{
			if (model.item.level < cv.value)
			{
				str_job += GameTools.GetReplaceStriing(
					GameTools.GetErrCodeText(2081)
					, string.Empty
					, GameTools.GetArrStringToString("+", model.itemVo.light_resist_up_lv.ToString())
					);
			}
			else
			{
				str_job += "\n";
			}
		}
		des.text = str_job;

		// Uses the next level's row while below EQUIP_MAX_LEVEL, else the maximum level's own row.
		// For example, with a maximum of 60, level 12 reads row 13 and level 60 reads row 60.
		int curLevel = (model.item.level < cv.value) ? (model.item.level + 1) : cv.value;
		CfgEquipStrenthVo upStrCfg = GameMain.Instance.staticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality, model.itemVo.type, curLevel);
		if (Singleton<DataPool>.Instance.roleInfo.gold < upStrCfg.singleCost)
		{
			// The gold cost turns red when gold is short.
			costGoldOne.color = new Color(1, 0, 0);
		}
		costGoldOne.text = GameTools.GetArrStringToString("x", upStrCfg.singleCost.ToString());
		com.torlebex.xxjn.proto.CacheItem item = GameMain.Instance.dataPool.packageModel.GetItemByItemId(upStrCfg.costId);
		string fullIconName1 = GameTools.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, upStrCfg.costId.ToString());
		ResourceUnit sp = UnitySingleton<ResourcesManager>.Instance.LoadCombineAssetBundle(
		   fullIconName1,
		   ResourceCommon.MainDirectType.IconItem);
		materialOne.sprite2D = sp.Asset as UnityEngine.Sprite;
		int itemNum = (item != null ? item.num : 0);
		// A material shortfall marks both counts red and hides the second material slot;
		// showUpdataTenInfo then rewrites the ten-upgrade widgets.
		if (itemNum < upStrCfg.costNum)
		{
			materialNumOne.color = new Color(1, 0, 0);
			materialNumTen1.color = new Color(1, 0, 0);
			materialTen2View.SetActive(false);
		}
		else
		{
			materialNumOne.color = new Color(1, 1, 1);
			materialNumTen1.color = new Color(1, 1, 1);
			materialTen2View.SetActive(true);
		}
		materialNumOne.text = GameTools.GetArrStringToString(itemNum.ToString(), "/", upStrCfg.costNum.ToString());
		showUpdataTenInfo();
	}

	/// <summary>
	/// 装备升级十次信息
	/// </summary>
	public void showUpdataTenInfo()
	{
		// Simulates up to ten steps from the current level. It stops at EQUIP_MAX_LEVEL, at
		// curEquipLevelLimit, or at the first step whose running material or gold total can't be
		// covered. Material totals are summed per costId in costDic and gold in singleCostCount.
		// For example, at 2 material and 100 gold per step, with 5 owned and 1000 gold: step 1
		// needs 2, step 2 needs 4, step 3 needs 6, so the run stops at 2 steps with costDic {id:
		// 4} and 200 gold.
		int tenLevel = model.item.level;
		int strenthNum = 0;
		Dictionary<int, int> costDic = new Dictionary<int, int>();
		int singleCostCount = 0;
		var cv = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_MAX_LEVEL);
		for (int i = 0; i < 10; i++)
		{
			if (tenLevel >= cv.value || tenLevel >= SystemDataContant.curEquipLevelLimit)
			{
				break;
			}
			tenLevel++;

			CfgEquipStrenthVo cfg = GameMain.Instance.staticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality, model.itemVo.type, tenLevel);
			com.torlebex.xxjn.proto.CacheItem bag = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cfg.costId);
			int bagNum = (bag != null ? bag.num : 0);
			// consumeNum is the running total for this material id, not just this step's amount.
			int consumeNum = ((!costDic.ContainsKey(cfg.costId)) ? cfg.costNum : (costDic[cfg.costId] + cfg.costNum));
			int currSingleConsumeTotal = singleCostCount + cfg.singleCost;
			// A step counts only if the bag and the gold cover the totals so far.
			if (bagNum >= consumeNum && Singleton<DataPool>.Instance.roleInfo.gold >= currSingleConsumeTotal)
			{
				costDic[cfg.costId] = consumeNum;
				singleCostCount = currSingleConsumeTotal;
				strenthNum++;
			}
			else
			{
				break;
			}
		}
		// When no step is affordable, the button still offers one step and shows the row at
		// tenLevel. That row is level + 1 if the first step failed on cost, or the current level
		// if a cap stopped the loop.
		if (strenthNum <= 0)
		{
			strenthNum = 1;
			CfgEquipStrenthVo baseStrCfg = GameMain.Instance.staticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality, model.itemVo.type, tenLevel);
			com.torlebex.xxjn.proto.CacheItem baseBag = GameMain.Instance.dataPool.packageModel.GetItemByItemId(baseStrCfg.costId);
			int btnum = (baseBag != null ? baseBag.num : 0);
			if (btnum < baseStrCfg.costNum)
			{
				materialNumTen1.color = new Color(1, 0, 0);
			}

			if (Singleton<DataPool>.Instance.roleInfo.gold < baseStrCfg.singleCost)
			{
				costGoldTen.color = new Color(1, 0, 0);
			}
			singleCostCount = baseStrCfg.singleCost;
			string fullIconName = GameTools.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, baseStrCfg.costId.ToString());
			ResourceUnit sp = UnitySingleton<ResourcesManager>.Instance.LoadCombineAssetBundle(
			   fullIconName,
			   ResourceCommon.MainDirectType.IconItem);
			materialTen1.sprite2D = sp.Asset as UnityEngine.Sprite;
			materialNumTen1.text = GameTools.GetArrStringToString(btnum.ToString(), "/", baseStrCfg.costNum.ToString());
			materialTen2View.SetActive(false);
		}
		else
		{
			// With one material type, the count shown is the bag total against the summed
			// requirement.
			if (costDic.Count == 1)
			{
				foreach (KeyValuePair<int, int> item in costDic)
				{
					string fullIconName = GameTools.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, item.Key.ToString());
					ResourceUnit sp = UnitySingleton<ResourcesManager>.Instance.LoadCombineAssetBundle(
					   fullIconName,
					   ResourceCommon.MainDirectType.IconItem);
					materialTen1.sprite2D = sp.Asset as UnityEngine.Sprite;
					CfgEquipStrenthVo upStrCfg = GameMain.Instance.staticDataPool.configEquipStrenthPool.GetEquipStrenthVo(model.itemVo.quality, model.itemVo.type, tenLevel);
					com.torlebex.xxjn.proto.CacheItem item2 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(upStrCfg.costId);
					int itemNum2 = (item2 != null ? item2.num : 0);
					materialNumTen1.text = GameTools.GetArrStringToString(itemNum2.ToString(), "/", item.Value.ToString());
				}
				materialTen2View.SetActive(false);
			}
			else
			{
				// With more than one material type, the first two keys in costDic's enumeration
				// fill the two slots.
				List<int> keys = costDic.Keys.ToList();
				com.torlebex.xxjn.proto.CacheItem item = GameMain.Instance.dataPool.packageModel.GetItemByItemId(keys[0]);
				int item1Num = (item != null ? item.num : 0);
				com.torlebex.xxjn.proto.CacheItem item2 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(keys[1]);
				int item2Num = (item2 != null ? item2.num : 0);
				string fullIconName = GameTools.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, keys[0].ToString());
				ResourceUnit sp = UnitySingleton<ResourcesManager>.Instance.LoadCombineAssetBundle(
				   fullIconName,
				   ResourceCommon.MainDirectType.IconItem);
				materialTen1.sprite2D = sp.Asset as UnityEngine.Sprite;
				materialNumTen1.text = GameTools.GetArrStringToString(item1Num.ToString(), "/", costDic[keys[0]].ToString());

				string fullIconName2 = GameTools.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, keys[1].ToString());
				sp = UnitySingleton<ResourcesManager>.Instance.LoadCombineAssetBundle(
				   fullIconName2,
				   ResourceCommon.MainDirectType.IconItem);
				materialTen2.sprite2D = sp.Asset as UnityEngine.Sprite;
				materialNumTen2.text = GameTools.GetArrStringToString(item2Num.ToString(), "/", costDic[keys[1]].ToString());

				materialTen2View.SetActive(true);
			}
		}
		// Shows the summed gold and the number of steps found on the button label.
		costGoldTen.text = GameTools.GetArrStringToString("x", singleCostCount.ToString());
		btnLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2044), strenthNum.ToString());
	}

	/// <summary>
	/// 强化装备协议回调
	/// </summary>
	void resp_upEquipLv(object obj)
	{
		// Parses the server reply and opens the confirm panel, which receives the response and the
		// item id through the open callback.
		UpEquipLvResponse res = NetworkManager.Instance.Parse<UpEquipLvResponse>(obj);


		long itemdbId = model.item.id;
		GameTools.OpenPanelIDManage(PANEL_ID.MainScene_UpdateEquipConfimPanel
			, (panel) =>
			{
				(panel as MainScene_UpdateEquipConfimPanel).res = res;
				(panel as MainScene_UpdateEquipConfimPanel).itemdbId = itemdbId;
			});
	}

}
