/*
 * Shows one ectype stage's challenge panel, filled from the EctypeUnitInfo passed to SetUnitInfo;
 * nearly every method reads that info, so SetUnitInfo must run before any button handler. Choosing
 * a difficulty (SelectModelHandler, then SetSelectLevelSprite) stores mLevelModel, shows that
 * difficulty's rewards and power, and locks or unlocks the challenge and sweep buttons by
 * comparing it with the star count. A challenge click fills the shared ReadyFightModel and
 * switches to the fight state. A sweep click checks role level, remaining count and ship
 * durability, then opens SaodangPanel. While the panel is enabled, reset and sweep responses from
 * the server refresh the remaining challenge count.
 */
using com.lorlatra.battlemodule;
using JNDebugger;
using System;
using System.Collections;
using UnityEngine;

public class EctypeChallengePanel : MonoBehaviour
{
	public const float fShowPanelTime = 3f;

	/// <summary>
	/// Created in InitView only when vo.type is non-zero, which is also the only case in which
	/// btnBaoYi is shown.
	/// </summary>
	private PanelUnit winLihuiPanel;

	private EctypeUnitInfo ectypeUnitInfo;

	public UIGrid rewardGrid;

	public UILabel chapterName;

	public UILabel labLeftChallengeNum;

	public UILabel nameLabel;

	public UILabel label;

	public UILabel powerLabel;

	/// <summary>
	/// One pass tag per star: Awake hides them all and SetViewPassTag shows the first starNum of
	/// them, so starNum must not exceed the array length.
	/// </summary>
	public UISprite[] uiPass;

	public UIButton btnReset;

	public UIButton btnBaoYi;

	public UISprite btnKaizhan;

	public UISprite btnSaoDang;

	public UISprite SprSelect;

	/// <summary>
	/// Current difficulty, set by InitLevelAndSelectSpr and SetSelectLevelSprite;
	/// SetSaodangCanTouch reads it and the button handlers pass it on.
	/// </summary>
	private mlevel mLevelModel;

	public selectModeMgr selectMgr;

	private void Awake()
	{
		for (int i = 0; i < this.uiPass.Length; i++)
		{
			this.uiPass[i].gameObject.SetActive(false);
		}
	}

	public void SetUnitInfo(EctypeUnitInfo info)
	{
		this.ectypeUnitInfo = info;
		this.InitView();
		// Each call removes the earlier handler before adding it again, so one click runs the
		// action once however often SetUnitInfo is called.
		UIEventListener.Get(this.btnKaizhan.gameObject).onClick -= new UIEventListener.VoidDelegate(this.OnKaizhan);
		UIEventListener.Get(this.btnKaizhan.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnKaizhan);
		UIEventListener.Get(this.btnSaoDang.gameObject).onClick -= new UIEventListener.VoidDelegate(this.OnSaoDang);
		UIEventListener.Get(this.btnSaoDang.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnSaoDang);
	}

	/// <summary>
	/// Server responses refresh the count only between OnEnable and OnDisable.
	/// </summary>
	protected void OnEnable()
	{
		GameMain.Instance.evt.AddListener(Opcodes.Response_ResetEctypeAtkNum, new CallBackFunctionWithObject(this.Response_ResetEctypeAtkNum_Handler));
		GameMain.Instance.evt.AddListener(Opcodes.Response_SweepEctype, new CallBackFunctionWithObject(this.SweepEctypeResponseHandler));
	}

	protected void OnDisable()
	{
		GameMain.Instance.evt.RemoveListener(Opcodes.Response_ResetEctypeAtkNum, new CallBackFunctionWithObject(this.Response_ResetEctypeAtkNum_Handler));
		GameMain.Instance.evt.RemoveListener(Opcodes.Response_SweepEctype, new CallBackFunctionWithObject(this.SweepEctypeResponseHandler));
	}

	public void OnKaizhan(GameObject button)
	{
		// Black is the lock marker set by SetSaodangCanTouch; the button stays clickable and shows
		// a tip instead of starting the fight.
		if (this.btnKaizhan.color == Color.black)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1006, new string[0]), 0f, false);
			return;
		}
		this.HandlerChallenge(this.mLevelModel);
	}

	public void OnSaoDang(GameObject button)
	{
		// Minimum role level for sweeping, read from the client constants; below it the tip quotes
		// the required level.
		int constForClientValue = GameTools.GetConstForClientValue(71);
		if (GameMain.Instance.dataPool.roleInfo.level < constForClientValue)
		{
			string text = GameTools.GetErrCodeText(3138, new string[]
			{
				constForClientValue.ToString()
			});
			Singleton<SceneMgr>.Instance.CreateTip(text, 0f, false);
			return;
		}
		this.HandlerSaoDang(this.mLevelModel);
	}

	public void OnShowbaoyiB()
	{
		// Needs at least one star; clicks when starNum is zero only show a tip.
		if (this.ectypeUnitInfo.starNum == 0)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8091, new string[0]), 0f, false);
			return;
		}
		this.winLihuiPanel.Show();
		Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(this.winLihuiPanel.mRoot, this.ectypeUnitInfo.vo.icon, UI_LiHui_Source.BookSoul, true);
		base.StartCoroutine(this.ShowWinPanel());
	}

	/// <summary>
	/// Hides the portrait panel and removes the spawned portrait three seconds after OnShowbaoyiB
	/// started this coroutine.
	/// </summary>
	private IEnumerator ShowWinPanel()
	{
		yield return new WaitForSeconds(3f);
		this.winLihuiPanel.Hide();
		Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
		yield break;
	}

	public void OnExitBtnClick()
	{
		GameTools.ClosePanelID(PANEL_ID.EctypeChallengePanel);
	}

	/// <summary>
	/// Confirm callback used when diamonds are short for a reset; it shows the VIP panel of the
	/// current scene.
	/// </summary>
	private void diamondBuyGold(object obj)
	{
		VIPPanel vIPPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_VIPPanel] as VIPPanel;
		vIPPanel.mShow(false);
	}

	public void OnResetBtnClick()
	{
		if (this.ectypeUnitInfo.leftResetNum <= 0)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1037, new string[0]), 0f, false);
			return;
		}
		// The cost grows by 30 per earlier reset and is capped at 150: resetNum 0 gives 30, 1
		// gives 60, and 5 gives 180, which is capped to 150.
		int cost = Mathf.Min(30 * this.ectypeUnitInfo.resetNum + 30, 150);
		if (Singleton<DataPool>.Instance.roleInfo.diamond < cost)
		{
			string text = GameTools.GetErrCodeText(8092, new string[]
			{
				cost.ToString()
			});
			// With too few diamonds the player gets a confirm panel quoting the cost, and
			// confirming opens the VIP panel.
			Singleton<SceneMgr>.Instance.CreateConfirmPanel(text, new CallBackFunctionWithObject(this.diamondBuyGold), null, null, null, 0);
			return;
		}
		string text2 = GameTools.GetErrCodeText(1038, new string[0]);
		text2 = GameTools.GetReplaceStriing(text2, new string[]
		{
			cost.ToString(),
			this.ectypeUnitInfo.resetNum.ToString(),
			this.ectypeUnitInfo.CanResetNum.ToString()
		});
		// The balance is checked again on confirm because it may change while the confirm panel is
		// open.
		Singleton<SceneMgr>.Instance.CreateConfirmPanel(text2, delegate(object param)
		{
			if (GameMain.Instance.dataPool.roleInfo.diamond < cost)
			{
				Debugger.Log("若钻石不足 提示钻石不足");
				string text3 = GameTools.GetErrCodeText(1039, new string[0]);
				text3 = GameTools.GetReplaceStriing(text3, new string[]
				{
					GameMain.Instance.dataPool.roleInfo.diamond.ToString()
				});
				Singleton<SceneMgr>.Instance.CreateTip(text3, 0f, false);
				return;
			}
			// Only sends the request; the displayed count changes when Response_ResetEctypeAtkNum
			// arrives.
			ResetEctypeAtkNumPacket resetEctypeAtkNumPacket = new ResetEctypeAtkNumPacket();
			resetEctypeAtkNumPacket.data.ectypeId = this.ectypeUnitInfo.ectypeId;
			GameMain.Instance.Send(resetEctypeAtkNumPacket);
		}, null, null, null, 0);
	}

	public void SelectModelHandler(GameObject btn)
	{
		this.SetSelectLevelSprite(btn);
	}

	public void Response_ResetEctypeAtkNum_Handler(object arg)
	{
		this.FreshLeftChallengeNum();
	}

	public void SweepEctypeResponseHandler(object arg)
	{
		this.FreshLeftChallengeNum();
	}

	private void SetSelectLevelSprite(GameObject btn)
	{
		this.SprSelect.gameObject.transform.position = btn.transform.position;
		// The difficulty comes from the button name's text before the first underscore. For
		// example, "hard_challenge" gives "hard" and so mlevel.hard. Enum.Parse throws if that
		// text is not an mlevel member name.
		mlevel mlevel = (mlevel)((int)System.Enum.Parse(typeof(mlevel), btn.name.Split(new char[]
		{
			"_"[0]
		})[0]));
		this.mLevelModel = mlevel;
		CfgPowerVo cfgPowerVo = Singleton<StaticDataPool>.Instance.configPowerPool.GetCfgPowerVo(this.ectypeUnitInfo.ectypeId);
		// mLevelModel must already hold the new difficulty here, because SetSaodangCanTouch reads
		// it.
		this.SetSaodangCanTouch((mStarNum)this.ectypeUnitInfo.starNum);
		mlevel mlevel2 = mlevel;
		// Each difficulty shows its own reward list (reward_diff1..3) and power value
		// (power_1..3); other mlevel values leave the grid and the power label unchanged.
		if (mlevel2 != mlevel.easy)
		{
			if (mlevel2 != mlevel.normal)
			{
				if (mlevel2 == mlevel.hard)
				{
					NGUITools.ShowCommonReward(this.rewardGrid, this.ectypeUnitInfo.vo.reward_diff3, 2147483647);
					this.powerLabel.text = cfgPowerVo.power_3.ToString();
				}
			}
			else
			{
				NGUITools.ShowCommonReward(this.rewardGrid, this.ectypeUnitInfo.vo.reward_diff2, 2147483647);
				this.powerLabel.text = cfgPowerVo.power_2.ToString();
			}
		}
		else
		{
			NGUITools.ShowCommonReward(this.rewardGrid, this.ectypeUnitInfo.vo.reward_diff1, 2147483647);
			this.powerLabel.text = cfgPowerVo.power_1.ToString();
		}
	}

	/// <summary>
	/// First makes both buttons white and enabled, then locks them by comparing d = mLevelModel - 1
	/// with the star case index k (zero=0 through three=3). Sweep is blackened and its collider
	/// disabled when d &gt;= k. Challenge is blackened only when d &gt; k, and it keeps its enabled
	/// flag. Example: case one with d=1 locks only sweep, and d=2 locks both. A starNum outside
	/// these cases leaves both buttons unlocked.
	/// </summary>
	private void SetSaodangCanTouch(mStarNum starNum)
	{
		this.btnKaizhan.color = Color.white;
		this.btnKaizhan.enabled = true;
		this.btnSaoDang.color = Color.white;
		this.btnSaoDang.GetComponent<Collider>().enabled = true;
		switch (starNum)
		{
		case mStarNum.zero:
			if ((int)(this.mLevelModel - 1) >= 0)
			{
				this.btnSaoDang.color = Color.black;
				this.btnSaoDang.GetComponent<Collider>().enabled = false;
			}
			if ((int)(this.mLevelModel - 1) > 0)
			{
				this.btnKaizhan.color = Color.black;
			}
			break;
		case mStarNum.one:
			if ((int)(this.mLevelModel - 1) >= 1)
			{
				this.btnSaoDang.color = Color.black;
				this.btnSaoDang.GetComponent<Collider>().enabled = false;
			}
			if ((int)(this.mLevelModel - 1) > 1)
			{
				this.btnKaizhan.color = Color.black;
			}
			break;
		case mStarNum.two:
			if ((int)(this.mLevelModel - 1) >= 2)
			{
				this.btnSaoDang.color = Color.black;
				this.btnSaoDang.GetComponent<Collider>().enabled = false;
			}
			if ((int)(this.mLevelModel - 1) > 2)
			{
				this.btnKaizhan.color = Color.black;
			}
			break;
		case mStarNum.three:
			if ((int)(this.mLevelModel - 1) >= 3)
			{
				this.btnSaoDang.color = Color.black;
				this.btnSaoDang.GetComponent<Collider>().enabled = false;
			}
			if ((int)(this.mLevelModel - 1) > 3)
			{
				this.btnKaizhan.color = Color.black;
			}
			break;
		}
	}

	public void InitView()
	{
		// Uses whatever mLevelModel holds at this point; InitLevelAndSelectSpr at the end applies
		// it again for the starting difficulty.
		this.SetSaodangCanTouch((mStarNum)this.ectypeUnitInfo.starNum);
		this.chapterName.text = this.ectypeUnitInfo.vo.name;
		this.nameLabel.text = this.ectypeUnitInfo.vo.desc;
		CfgPowerVo cfgPowerVo = Singleton<StaticDataPool>.Instance.configPowerPool.GetCfgPowerVo(this.ectypeUnitInfo.ectypeId);
		// The easy power is shown first and is replaced once a difficulty is selected.
		this.powerLabel.text = cfgPowerVo.power_1.ToString();
		// These hierarchy paths must match the panel prefab, or Find returns null.
		starManager component = base.transform.Find("GameObject/bg/Sprite/ectype_prop/starManager").GetComponent<starManager>();
		component.SetStar(this.ectypeUnitInfo.starNum);
		selectModeMgr component2 = base.transform.Find("GameObject/bg/selectModeMgr").GetComponent<selectModeMgr>();
		// selectModeMgr calls SelectModelHandler when a difficulty button is clicked.
		component2.SetStar((mStarNum)this.ectypeUnitInfo.starNum, new UIEventListener.VoidDelegate(this.SelectModelHandler));
		this.label.text = this.ectypeUnitInfo.vo.energy + string.Empty;
		this.FreshLeftChallengeNum();
		this.SetViewPassTag(this.ectypeUnitInfo.starNum);
		// Only a non-zero vo.type gets the bao yi button and a portrait panel; with zero stars
		// that button is shown but disabled.
		if (this.ectypeUnitInfo.vo.type != 0)
		{
			this.btnBaoYi.gameObject.SetActive(true);
			if (this.ectypeUnitInfo.starNum == 0)
			{
				this.btnBaoYi.SetState(UIButtonColor.State.Disabled, true);
			}
			this.winLihuiPanel = new WinLihuiPanel
			{
				panelId = PANEL_ID.WinLihuiPanel,
				mResPath = UI.WinLihuiPanel,
				sceneId = SceneId.EndScene,
				sceneObj = MainScene.instance
			};
		}
		else
		{
			this.btnBaoYi.gameObject.SetActive(false);
		}
		this.InitLevelAndSelectSpr();
	}

	/// <summary>
	/// Picks the starting difficulty from the star count: 0 gives easy, 1 gives normal, and 2 or 3
	/// give hard. Any other value selects nothing and keeps mLevelModel.
	/// </summary>
	private void InitLevelAndSelectSpr()
	{
		int starNum = this.ectypeUnitInfo.starNum;
		GameObject fatherNode;
		if (starNum != 0)
		{
			if (starNum != 1)
			{
				if (starNum == 2 || starNum == 3)
				{
					this.mLevelModel = mlevel.hard;
					fatherNode = base.transform.Find("GameObject/bg/selectModeMgr/hard_challenge").gameObject;
					this.SelectModelHandler(fatherNode);
				}
			}
			else
			{
				this.mLevelModel = mlevel.normal;
				fatherNode = base.transform.Find("GameObject/bg/selectModeMgr/normal_challenge").gameObject;
				this.SelectModelHandler(fatherNode);
			}
		}
		else
		{
			this.mLevelModel = mlevel.easy;
			fatherNode = base.transform.Find("GameObject/bg/selectModeMgr/easy_challenge").gameObject;
			this.SelectModelHandler(fatherNode);
		}
	}

	/// <summary>
	/// Only turns tags on; they are hidden again only in Awake.
	/// </summary>
	private void SetViewPassTag(int nStar)
	{
		for (int i = 0; i < nStar; i++)
		{
			this.uiPass[i].gameObject.SetActive(true);
		}
	}

	public void FreshLeftChallengeNum()
	{
		this.labLeftChallengeNum.text = this.ectypeUnitInfo.leftChallengeNum + string.Empty;
		// The reset button is shown only when no challenges are left.
		this.btnReset.gameObject.SetActive(this.ectypeUnitInfo.leftChallengeNum <= 0);
	}

	/// <summary>
	/// Refuses when no challenges are left and opens energy buying when energy is below the stage
	/// cost. Otherwise it replaces the shared ReadyFightModel and fills it with names, the battle
	/// type, the enemy lineup for curLevel, the stage id, the difficulty, the map and the hero and
	/// ship lists. It then loads the ectype persistent data and switches to fightStart, which
	/// happens last so the model is complete.
	/// </summary>
	public void HandlerChallenge(mlevel curLevel)
	{
		if (this.ectypeUnitInfo.leftChallengeNum <= 0)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8093, new string[0]), 0f, false);
			return;
		}
		if (GameMain.Instance.dataPool.roleInfo.energy < this.ectypeUnitInfo.vo.energy)
		{
			GameTools.BuyEnergy();
			return;
		}
		Debugger.Log(" 点击挑战副本按钮 ");
		GameMain.Instance.dataPool.shareFightData.readyFightModel = new ReadyFightModel();
		GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal = false;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName = GameTools.GetArrStringToString(new string[]
		{
			this.ectypeUnitInfo.vo.name,
			" ",
			this.ectypeUnitInfo.vo.desc
		});
		GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType = com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE;
		StaticEctypeVo voData = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(this.ectypeUnitInfo.ectypeId);
		// Each difficulty parses its own soul_diff1..3 lineup; an mlevel value not listed leaves
		// enemyMatrix unset.
		switch (curLevel)
		{
		case mlevel.easy:
			GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = Util.JsonLogic.parseSouls(voData.soul_diff1);
			break;
		case mlevel.normal:
			GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = Util.JsonLogic.parseSouls(voData.soul_diff2);
			break;
		case mlevel.hard:
			GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = Util.JsonLogic.parseSouls(voData.soul_diff3);
			break;
		}
		Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype = this.ectypeUnitInfo;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId = this.ectypeUnitInfo.ectypeId;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_diff = curLevel;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = this.ectypeUnitInfo.vo.bg_img;
		GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList(Util.getAllSoulType());
		GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
		string identity = PersistentModel.GetIdentity(PersistentModel.Kind._ectype, new object[0]);
		GameMain.Instance.dataPool.shareFightData.persistentData = PersistentModel.getPersistInstance(false, identity, new object[0]);
		Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart, new object[0]);
	}

	/// <summary>
	/// The ship is the one stored in the ectype persistent data if that exists, and otherwise the
	/// first ship. A ship with no durability opens the repair panel instead of the sweep panel.
	/// </summary>
	public void HandlerSaoDang(mlevel curLevel)
	{
		if (this.ectypeUnitInfo.leftChallengeNum <= 0)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8093, new string[0]), 0f, false);
			return;
		}
		string identity = PersistentModel.GetIdentity(PersistentModel.Kind._ectype, new object[0]);
		PersistentModel persistInstanceFightingOutside = PersistentModel.getPersistInstanceFightingOutside(identity, new object[0]);
		if (persistInstanceFightingOutside == null)
		{
			Singleton<ShipModel>.Instance.defaultShipDBid = Singleton<ShipMgr>.Instance.GetByIndex(0).dbId;
		}
		else
		{
			Singleton<ShipModel>.Instance.defaultShipDBid = persistInstanceFightingOutside._curSelectMotherShip;
		}
		Ship byDBID = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
		if (byDBID.durable <= 0)
		{
			Singleton<ShipCtrl>.Instance.ShowShipRepairPanel();
			return;
		}
		// The callback copies the stage, difficulty and ship into SaodangPanel.
		GameTools.OpenPanelID(PANEL_ID.SaodangPanel, delegate(PanelUnit panel)
		{
			(panel as SaodangPanel).ectypeUnitInfo = this.ectypeUnitInfo;
			(panel as SaodangPanel).diff = curLevel;
			(panel as SaodangPanel).shipDbId = Singleton<ShipModel>.Instance.defaultShipDBid;
		});
	}

	/// <summary>
	/// Caches selectModeMgr, then selects the first button of toLevel after the coroutine's yield.
	/// </summary>
	public void ToThereLevels(mlevel toLevel)
	{
		this.selectMgr = base.transform.Find("GameObject/bg/selectModeMgr").GetComponent<selectModeMgr>();
		base.StartCoroutine(this.WaitAnim(toLevel));
	}

	private IEnumerator WaitAnim(mlevel toLevel)
	{
		// Unity treats a yielded double like null, so this resumes on the next frame rather than
		// after half a second.
		yield return 0.5;
		switch (toLevel)
		{
		case mlevel.easy:
			this.SelectModelHandler(this.selectMgr.easySelect[0]);
			break;
		case mlevel.normal:
			this.SelectModelHandler(this.selectMgr.normalSelect[0]);
			break;
		case mlevel.hard:
			this.SelectModelHandler(this.selectMgr.hardSelect[0]);
			break;
		}
		yield break;
	}
}
