/*
 * Runs the scene after a battle. It registers the result panels, reports the finish to the server
 * after a 2 second delay, and chooses what to show from the response. Arena results open the arena
 * panel and losses open the lose panel. A win may first play a chain of story dialogs, then an
 * illustration, then a chapter-unlock panel, and ends on the win panel. dialIndex, listDialogVo
 * and isChapterCompleted carry state along this chain, whose steps are linked by click signals and
 * timed Invoke calls.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Core;

namespace com.lorlatra.battlemodule
{
public class EndScene:BaseScene{

	/// <summary>
	/// 间隔播放宝艺动画时间.
	/// </summary>
	public const float fShowSoulBaoYiTime = 3.0f;

	/// <summary>
	/// 显示章节界面时间.
	/// </summary>
	public const float fShowChapterPanelTime = 5.0f;

	/// <summary>
	/// Set only when the finish response arrives. ShowWinPanel reads its type and reward later.
	/// </summary>
	public com.torlebex.xxjn.proto.BattleFinishResponse vo;
	public bool isWin;

	public PanelUnit curPanel;

	/// <summary>
	/// 关卡通关对话面板.
	/// </summary>
	private GameObject battleDialogPanel;
	/// <summary>
	/// 关卡通关对话索引.
	/// </summary>
	private int dialIndex;
	/// <summary>
	/// 关卡通关对话.
	/// </summary>
	private List<CfgStoryDialogVo> listDialogVo;
	/// <summary>
	/// 是否章节完成
	/// </summary>
	private bool isChapterCompleted = false;

	/// <summary>
	/// 章节解锁面板.
	/// </summary>
	private GameObject goUnLockChapterPanel;

	/// <summary>
	/// Registers six panels by id. The military and tower win panels are plain PanelUnit objects,
	/// and the others are their own subclasses.
	/// </summary>
	public override void Init (SceneId sceneId, params object[] sceneArgs)
	{
		base.Init (sceneId, sceneArgs);

        JNDebugger.Debugger.Log("-- silent --  2  战斗切换界面 报错 问题 ， 此位置是战斗结束 切换到结算场景 位置 --");
		PanelUnit panelUnit;
		panelUnit = new WinPanel ();
		panelUnit.panelId = PANEL_ID.WinPanel;
		panelUnit.mResPath = UI.WinPanel;
		panelUnit.sceneId = sceneId;
		panelUnit.sceneObj = this;
		panels.Add (PANEL_ID.WinPanel, panelUnit);
		
		panelUnit = new LosePanel ();
		panelUnit.panelId = PANEL_ID.LosePanel;
		panelUnit.mResPath = UI.LosePanel;
		panelUnit.sceneId = sceneId;
		panelUnit.sceneObj = this;
		panels.Add (PANEL_ID.LosePanel, panelUnit);
		
		panelUnit = new WinLihuiPanel ();
		panelUnit.panelId = PANEL_ID.WinLihuiPanel;
		panelUnit.mResPath = UI.WinLihuiPanel;
		panelUnit.sceneId = sceneId;
		panelUnit.sceneObj = this;
		panels.Add (PANEL_ID.WinLihuiPanel, panelUnit);

		panelUnit = new PanelUnit ();
		panelUnit.panelId = PANEL_ID.MilitaryWinPanel;
		panelUnit.mResPath = UI.MilitaryWinPanel;
		panelUnit.sceneId = sceneId;
		panelUnit.sceneObj = this;
		panels.Add (PANEL_ID.MilitaryWinPanel, panelUnit);

        panelUnit = new PanelUnit();
		panelUnit.panelId = PANEL_ID.TowerWinPanel;
		panelUnit.mResPath = UI.TowerWinPanel;
		panelUnit.sceneId = sceneId;
		panelUnit.sceneObj = this;
        panels.Add(PANEL_ID.TowerWinPanel, panelUnit);

		//竞技场需要添加一个新的窗口
		JingjiWinPanel jinjiWin = new JingjiWinPanel();
		jinjiWin.panelId = PANEL_ID.ArenaWinPanel;
		jinjiWin.mResPath = UI.ArenaWinPanel;
		jinjiWin.sceneId = sceneId;
		jinjiWin.sceneObj = this;
		panels.Add (PANEL_ID.ArenaWinPanel, jinjiWin);

	}

	public override void InitScene ()
	{
		ReadyFightModel curReadyFightModel = GameMain.Instance.dataPool.shareFightData.readyFightModel;
		// A battle driven locally returns here, so no listener is added, no request is sent and no
		// panel is opened by this scene.
		if (curReadyFightModel.isDriverByLocal) {
			return;
		}
		// Saves the role's current energy into the shared fight model before the finish is
		// reported.
		GameMain.Instance.dataPool.shareFightData.readyFightModel.initEnergy = Singleton<RoleModel>.Instance.energy;
		// The listener is added before the delayed send below, so the response cannot arrive
		// before anything is listening.
		GameMain.Instance.evt.AddListener (Opcodes.Response_BattleFinish, Response_BattleFinish_CallBack);
		var isForcesWar = GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType 
			== com.torlebex.xxjn.proto.BattleType.BATTLE_MILITARY;
	        // Military battles are reported through GGameMsgProcess. Every other type builds a
	        // BattleFinishRequest in BattleFinish.
	        if(isForcesWar)
	        {
	        	// Invoke looks the method up by name, so renaming SendForcesWarBattleFinish or
	        	// BattleFinish stops these calls from reaching it.
	        	Invoke("SendForcesWarBattleFinish", 2.0f);
	        }
	        else
	        {
		        Invoke("BattleFinish", 2.0f); 
	        }
	}
	//战斗结束后返回的操作
	public void Response_BattleFinish_CallBack (object arg) { 
		// The handler removes itself on the first response, so a later response with this opcode
		// does not reach this scene.
		GameMain.Instance.evt.RemoveListener(Opcodes.Response_BattleFinish, Response_BattleFinish_CallBack);
		vo = UnitySingleton<NetworkManager>.Instance.Parse<BattleFinishResponse> (arg);
		// Only a win value of 1 counts as a win. Any other value is a loss.
		isWin = vo.win == 1 ? true : false;

		// Arena results skip the story and lose handling: wins and losses alike open
		// ArenaWinPanel, with isWin and the reward set on it.
		if(vo.type == BattleType.BATTLE_ARENA)
		{
			curPanel = GameTools.OpenPanelID(PANEL_ID.ArenaWinPanel,(PanelUnit panel)=>{
				(panel as JingjiWinPanel).isWin = isWin;
				(panel as JingjiWinPanel).reward = vo.reward;
			});
			return;
		}

		if (isWin) {
			//先检查下启始剧情是否完成
            List<CfgStoryDialogVo> listDialogOverVo = Singleton<StaticDataPool>.Instance.configStoryDialogPool.GetListVoBySceneIdAndResponseType(GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId,
                                                                                                                             DialResponseType.dialResponseBattleEnd);
			//再检查下是否此关卡为boss关
            List<CfgStoryDialogVo> listDialogBossVo = Singleton<StaticDataPool>.Instance.configStoryDialogPool.GetListVoBySceneIdAndResponseType(GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId,
                                                                                                                            DialResponseType.dialResponseBattleBoss);

            // True only when the stage has no battle-end dialogs and has at least one boss dialog.
            // With an empty end list and 2 boss dialogs, it is true and the boss list is played.
            // With 1 end dialog, it is false and the end list is played even if boss dialogs
            // exist.
            isChapterCompleted = ((null == listDialogOverVo || listDialogOverVo.Count <= 0) && null != listDialogBossVo && listDialogBossVo.Count > 0);

            listDialogVo = isChapterCompleted ? listDialogBossVo : listDialogOverVo;

			// Dialogs play only when CurLevelManager.current.nStar is 0. Otherwise the win panel
			// opens directly, and the illustration and chapter-unlock steps are skipped.
			if(null != listDialogVo && listDialogVo.Count > 0 && CurLevelManager.current.nStar == 0)
			{
				listDialogVo.Sort(SortDialogById);
				AddBattleTipPanel();
			}
			else
			{
				ShowWinPanel ();
			}
		}else{
			curPanel = GameTools.OpenPanelID (PANEL_ID.LosePanel, null);
		}
	}
	public void BattleFinish () {
		BattleFinishRequestPacket reqPacket = new BattleFinishRequestPacket ();
		reqPacket.data = getFinishRequest ();
		GameMain.Instance.Send (reqPacket);		
	}

	public void SendForcesWarBattleFinish()
    {
        Core.GGameMsgProcess.GetInstance().SendForcesWarBattleFinishMessage();
    }

    /// <summary>
    /// Sorts dialogs by ascending id.
    /// </summary>
    public int SortDialogById( CfgStoryDialogVo vL ,  CfgStoryDialogVo vR ) {
		if( vL.id > vR.id )
			return 1;
		if( vL.id == vR.id )
			return 0;
		return -1;
	}
	
	/// <summary>
	/// 增加战斗对话回合
	/// </summary>
	public void AddBattleTipPanel() {
		// Each call spawns a new dialog panel under the current scene and overwrites
		// battleDialogPanel.
		string battleDialogPath = GameTools.GetArrStringToString(new string[]{UI.systemPanelPath,"/" + UI.BatteleDialogPanel});
		battleDialogPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, battleDialogPath, ".prefab",CyraNia.Resource.ResourceType.ASSET,false);
		BattleBossDiaglo battleBossDia = battleDialogPanel.GetComponent<BattleBossDiaglo>();
		// Post-increment. With 3 dialogs, the calls read indices 0, 1 and 2. After the third call
		// dialIndex is 3, which equals Count, so that dialog's click goes to ShowSoulBaoYi.
		var dialVo = listDialogVo[dialIndex++];
		List<ConfigHeroVo> configHeroVoList = Singleton<StaticDataPool>.Instance.configHeroPool.GetList() as List<ConfigHeroVo>;
		ConfigHeroVo configHeroVo = configHeroVoList.Find((t) =>
		                                                   {
			return t.id == dialVo.girl_id;
		});
		battleBossDia.SetDialType((DialogType)dialVo.dialog_type);
		battleBossDia.SetContent(dialVo.girl_id, configHeroVo.name, dialVo.dialog_desc);

		if (dialIndex < listDialogVo.Count) {
			battleBossDia.clickSignal += AddBattleTipPanel;
		} else {
			battleBossDia.clickSignal += ShowSoulBaoYi;
		}
	}
	
	/// <summary>
	/// 显示章节解锁.
	/// </summary>
	public void ShowChapterAnim()
	{
		// The chapter id comes from the current stage's config. It is filled in only when both the
		// panel component and the config are found.
		StaticEctypeVo staticEctypeVo = Singleton<StaticDataPool>.Instance.staticEctypePool.GetVoData(GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId);
		string unLockChapterPanelPath = GameTools.GetArrStringToString(new string[]{UI.systemCommonPanelPath, "/" + UI.UnLockChapterPanel});
		goUnLockChapterPanel= GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, unLockChapterPanelPath, ".prefab",CyraNia.Resource.ResourceType.ASSET,false);
		UnLockChapterPanel unLockPanel = goUnLockChapterPanel.GetComponent<UnLockChapterPanel>();
		if (unLockPanel && staticEctypeVo != null)
		{
			unLockPanel.SetContent(staticEctypeVo.chapter_id.ToString());
		}
		
		// The unlock panel hides itself after 5 seconds and hands over to the win panel.
		Invoke("HideChapterAnim", fShowChapterPanelTime);
	}
	
	/// <summary>
	/// 关闭章节解锁.
	/// </summary>
	public void HideChapterAnim()
	{
		Destroy(goUnLockChapterPanel);
		ShowWinPanel();
	}
	
	/// <summary>
	/// 显示宝艺礼包
	/// </summary>
	private void ShowSoulBaoYi() {
		StaticEctypeVo staticEctypeVo = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId);
		// Type 0 stages, or a missing stage, skip the illustration and go straight to the next
		// step.
		if (null != staticEctypeVo && staticEctypeVo.type != 0) {
			curPanel = GameTools.OpenPanelID(PANEL_ID.WinLihuiPanel, null);
			// The illustration is spawned on the panel's root from the stage's icon.
			Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(curPanel.mRoot,staticEctypeVo.icon,UI_LiHui_Source.BookSoul,true);

			// After 3 seconds the chain moves on to the chapter unlock or to the win panel.
			if (isChapterCompleted) {
				Invoke("ShowChapterAnim", fShowSoulBaoYiTime);
			}else{
				Invoke("ShowWinPanel", fShowSoulBaoYiTime);
			}

		} else if (isChapterCompleted) {
			ShowChapterAnim();
		} else {
			ShowWinPanel();
		}
	}

	/// <summary>
	/// 显示战斗胜利面板.
	/// </summary>
	private void ShowWinPanel()
	{
		// Runs even when no illustration was opened, so every path to the win panel clears it
		// first.
		GameTools.ClosePanelID (PANEL_ID.WinLihuiPanel);
		Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit ();
		//战斗胜利完成
		Messenger.Broadcast("system_task_battle_finish");

			
		// Tower battles get TowerWinPanel with no reward passed. Every other type gets WinPanel
		// with the response's reward and type.
		if (vo.type == BattleType.BATTLE_TOWER) {
			curPanel = GameTools.OpenPanelID (PANEL_ID.TowerWinPanel, null);
		} else {
			curPanel = GameTools.OpenPanelID (PANEL_ID.WinPanel, (PanelUnit panel) => {
				(panel as WinPanel).reward = vo.reward;
				(panel as WinPanel).type = vo.type;
			});
		}
	}
	
	/// <summary>
	/// Side 0 fills leftAtk and side 1 fills leftDef, with one entry for each army that still has a
	/// hero control. A dogface count is sent only when no army on that side had one. For example,
	/// armies with 5 and 3 soldiers and no heroes give leftAtkDogface 8. If either army had a hero,
	/// leftAtk gets an entry and the count is not set.
	/// </summary>
	public BattleFinishRequest getFinishRequest(){
		BattleFinishRequest req = new BattleFinishRequest ();
		req.type = GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType;
		
		SideControl leftSide = ArmyManager.Current.sides [0];
		int dogFaceAmount = 0;
		foreach (ArmyControlV2 item in leftSide.allArmyList) {
			BattleSoulLeft armyLeft = getArmyLeftSoul(item);
			if (armyLeft != null) {
				req.leftAtk.Add (armyLeft);
			}else{
				dogFaceAmount += item.soliderControlList.Count;
			}
		}
		if (req.leftAtk.Count <= 0) {
			req.leftAtkDogface = dogFaceAmount;
		}
		
		SideControl rightSide = ArmyManager.Current.sides [1];
		dogFaceAmount = 0;
		foreach (ArmyControlV2 item in rightSide.allArmyList) {
			BattleSoulLeft armyLeft = getArmyLeftSoul(item);
			if (armyLeft != null) {
				req.leftDef.Add (armyLeft);
			}else{
				dogFaceAmount += item.soliderControlList.Count;
			}
		}
		if (req.leftDef.Count <= 0) {
			req.leftDefDogface = dogFaceAmount;
		}
		
		// leftSeconds is filled from the shared fightTimeLimit.
		req.leftSeconds = GameMain.Instance.dataPool.shareFightData.fightTimeLimit;
		return req;
	}
	
	/// <summary>
	/// Returns null for an army without a hero control. Otherwise it reports the army's net
	/// position and its current HP truncated to int.
	/// </summary>
	public BattleSoulLeft getArmyLeftSoul(ArmyControlV2 curArmy){
		BattleSoulLeft curBattleSoulLeft = null;
		if (curArmy.heroControl != null) {
			curBattleSoulLeft = new BattleSoulLeft();
			curBattleSoulLeft.pos = curArmy.armyData.netPos;
			curBattleSoulLeft.curHp = (int)curArmy.heroControl.fightData.curhp;
		}
		return curBattleSoulLeft;
	}
}
}
