/*
 * Drives the game's top-level flow through a finite state machine whose states are named after
 * LevelState values. SwitchState records the state being left in preState, switches the machine,
 * then loads the scene for the new state. Each state reacts to the TriggerStart message that
 * TriggerGameState broadcasts once a scene has loaded. The resource-update state extracts and
 * updates resources, builds the data pools and moves on to platform login. The game-server state
 * waits for cache sync and then picks the main scene or the tutorial battle, and the main-scene
 * state uses preState and resumeModule to reopen the screen the player left for a fight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using com.lorlatra.battlemodule;
using CyraNia.Resource;

public class GameStateManager : Singleton<GameStateManager>
{
    /// <summary>
    /// Each value's ToString() is the stateName registered with the FSM, and SwitchState parses
    /// that name back, so renaming a value renames its state.
    /// </summary>
    public enum LevelState
    {
        none,
        /// <summary>
        /// 热更
        /// </summary>
        resourceUpdate,
        /// <summary>
        /// 连接平台服务器
        /// </summary>
        readyLinkPt,
        /// <summary>
        /// 连接 Login 服务器
        /// </summary>
        readyLinkGameServer,
        /// <summary>
        /// 进入游戏主场景
        /// </summary>
        gamsStart,
        /// <summary>
        /// 进入游戏战斗
        /// </summary>
        fightStart,
        /// <summary>
        /// 进入新手指引战斗
        /// </summary>
        newBattleGuidefightStart,
        /// <summary>
        /// BOSS 开始
        /// </summary>
        BossStart,
        /// <summary>
        /// 军团战
        /// </summary>
        GuildResWar,
    }

    /// <summary>
    /// Owns the state objects registered in the constructor; SwitchState parses its curState name
    /// back into a LevelState.
    /// </summary>
    public FsmMgr fsm;
    /// <summary>
    /// The state that was current just before the latest SwitchState call; the main-scene state
    /// uses it to tell a return from a fight apart from other arrivals.
    /// </summary>
    public LevelState preState ;
    /// <summary>
    /// Registers none as the initial state and one state object for each other LevelState value,
    /// each named with the enum's ToString() so that names and enum values stay in step.
    /// </summary>
    public GameStateManager()
    {
        fsm = new FsmMgr();

        fsm.AddInitState(new noneState() { stateName = LevelState.none.ToString() });

        fsm.AddState(new resourceUpdateState() { stateName = LevelState.resourceUpdate.ToString() });
        fsm.AddState(new readyLinkPtState() { stateName = LevelState.readyLinkPt.ToString() });
        fsm.AddState(new readyLinkGameServerState() { stateName = LevelState.readyLinkGameServer.ToString() });
        fsm.AddState(new MainScene_gamsStartState() { stateName = LevelState.gamsStart.ToString() });
        fsm.AddState(new FightState() { stateName = LevelState.fightStart.ToString() });
        fsm.AddState(new NewBattleGuideState() { stateName = LevelState.newBattleGuidefightStart.ToString() });
        fsm.AddState(new BossStartState() { stateName = LevelState.BossStart.ToString() });
        fsm.AddState(new GuildStartState() { stateName = LevelState.GuildResWar.ToString()});
    }



    /// <summary>
    /// Starts the activation report coroutine and switches to resource update in the same call.
    /// Because the coroutine first waits on its request, SDK setup runs alongside resource
    /// extraction instead of before it.
    /// </summary>
    public void  EnterDefaultState()
    {
        GameMain.Instance.StartCoroutine(knowNothing());
        SwitchState(LevelState.resourceUpdate);
    }

    /// <summary>
    /// Sends a one-shot activation report with the device id and channel; the host depends on the
    /// isUsingHK and isUsingRENLEVEL flags.
    /// </summary>
    IEnumerator knowNothing()
    {
        string ip = "http://" + AppConst.collectIp + ":12306/collect.php?";
        string url = GameTools.GetArrStringToString(ip, "device=", SystemInfo.deviceUniqueIdentifier, "&activation=1", "&channel=", ((int)PlatformManager.platform_type).ToString());
        JNDebugger.Debugger.Log(GameTools.GetArrStringToString(" url :", url));
        WWW www = new WWW(url);
        yield return www;
        // Reached once the request has finished, whether or not it succeeded; platform type 0 and
        // iOS skip SDK setup here.
        if ((int)PlatformManager.platform_type !=0 && PlatformManager.platform_type != PLATFORM_TYPE.PLATFORMIOS)
        {
            PlatformManager.initSdk();
        }
    }
    /// <summary>
    /// Enum.Parse on the current state's name works because every state was registered under a
    /// LevelState name. The FSM is switched before the scene load so the new state is current when
    /// that scene's TriggerStart arrives. Example: from fightStart, SwitchState(gamsStart,
    /// ResumeMoudle._arena) sets preState to fightStart, stores _arena on the main-scene state and
    /// loads Main.
    /// </summary>
    public void SwitchState(LevelState newState, params object[] args)
    {
        preState = (LevelState)Enum.Parse(typeof(LevelState),fsm.curState.stateName);
        fsm.SwitchState(newState);
        // States with no case here, such as none, readyLinkPt and readyLinkGameServer, load no
        // scene.
        switch (newState)
        {
            case LevelState.resourceUpdate:
                LoadManager.LoadSceen("Platform");
                break;
            case LevelState.gamsStart:
                MainScene_gamsStartState.ResumeMoudle resumeMoudle;
                // A null or empty args array means there is no screen to resume, and a first
                // argument that is not a ResumeMoudle fails the cast. The value is stored on
                // fsm.curState after the switch, so it lands on the main-scene state, which reads
                // it when Main reports TriggerStart.
                if (args != null && args.Length > 0)
                {
                    resumeMoudle = (MainScene_gamsStartState.ResumeMoudle)args[0];

                }
                else
                {
                    resumeMoudle = MainScene_gamsStartState.ResumeMoudle.none;
                }
                (fsm.curState as MainScene_gamsStartState).resumeModule = resumeMoudle;
                LoadManager.LoadSceen("Main");
                break;
            case LevelState.fightStart:
                LoadManager.LoadSceen("fight_LogicV2");

                break;
            case LevelState.newBattleGuidefightStart:   // 新手指引战斗
                LoadManager.LoadSceen("newBattleGuieFight");
                break;
            case LevelState.BossStart:
                LoadManager.LoadSceen("BossScene_Logic");
                break;
            case LevelState.GuildResWar:
                LoadManager.LoadSceen("guild_fight");
                break;
        }
    }
   
    /// <summary>
    /// deltaTime is not used; each frame just forwards to fsm.Update.
    /// </summary>
    public void Update(float deltaTime)
    {
        fsm.Update();
    }
}

/// <summary>
/// Empty initial state; it gives preState a valid name on the very first switch.
/// </summary>
public class noneState : FsmState
{
    public override void Reason()
    {

    }
    public override void Act()
    { }
}

/// <summary>
/// Runs the startup pipeline in this order: wait for the platform scene's TriggerStart, extract
/// resources, run the resource update, build the data pools, then switch to readyLinkPt.
/// </summary>
public class resourceUpdateState : FsmState
{
    public override void DoBeforeEntering()
    {
        Messenger.AddListener<string>(EventID.TriggerStart, OnTriggerStart);
        JNDebugger.Debugger.Log(" resourceUpdateState  DoBeforeEntering ");

    }
    /// <summary>
    /// Extraction starts only after the scene is up. The completion handler is subscribed before
    /// mStart, so the finish signal already has a listener when extraction begins.
    /// </summary>
    public void OnTriggerStart(string levelName)
    {
		Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.ReadyLinkPtScene);
        JNDebugger.Debugger.Log("场景 UI 加载");
		Messenger.Broadcast(EventID.NguiPopEnd);
        //
        UnitySingleton<ResourceExtracManager>.Instance.enabled = true;
        UnitySingleton<ResourceExtracManager>.Instance.extractFinishSignal += OnExtarctComplete;
        UnitySingleton<ResourceExtracManager>.Instance.mStart();
       
    }
    /// <summary>
    /// Detaches itself and disables the extractor before enabling the updater, so a later
    /// extraction signal cannot start the update a second time.
    /// </summary>
    public void OnExtarctComplete(ResourceExtracManager extrackMgr)
    {
        UnitySingleton<ResourceExtracManager>.Instance.enabled = false;
        UnitySingleton<ResourceExtracManager>.Instance.extractFinishSignal -= OnExtarctComplete;
        //
        UnitySingleton<CyraNia.Resource.ResourceUpdateManager>.Instance.enabled = true;
        UnitySingleton<CyraNia.Resource.ResourceUpdateManager>.Instance.updateCompleteSignal += OnUpdateComplete;
        UnitySingleton<CyraNia.Resource.ResourceUpdateManager>.Instance.mStart();
    }

    /// <summary>
    /// ResourcesManager is initialised only after the update completes. The dynamic and static
    /// pools are then started and published on GameMain before the switch, because later code such
    /// as EquipCellModel and the cache-sync handler reads GameMain.Instance.dataPool and
    /// staticDataPool.
    /// </summary>
    public void OnUpdateComplete(CyraNia.Resource.ResourceUpdateManager resMgr)
    {
        Debug.Log("-- silent -- 开门卡 18 -- updateResource 结束 初始化游戏数据 -- time = " + Time.time);
        UnitySingleton<CyraNia.Resource.ResourceUpdateManager>.Instance.enabled = false;
        UnitySingleton<CyraNia.Resource.ResourceUpdateManager>.Instance.updateCompleteSignal -= OnUpdateComplete;


        UnitySingleton<ResourcesManager>.Instance.Init();
        JNDebugger.Debugger.Log("ResourceMgr init");
      


        //1.动态缓存
        Singleton<DataPool>.Instance.mStart();
        GameMain.Instance.dataPool = Singleton<DataPool>.Instance;
        JNDebugger.Debugger.Log("刷新动态缓存");
        //2.静态表配置缓存
        Singleton<StaticDataPool>.Instance.mStart();
        GameMain.Instance.staticDataPool = Singleton<StaticDataPool>.Instance;
        JNDebugger.Debugger.Log("加载静态表配置");

        
        Debug.Log("-- silent -- 开门卡 19 -- 初始化游戏数据 结束 准备跳转平台 -- time = " + Time.time);
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkPt);
    }
    public override void Reason()
    {

    }
    public override void Act()
    { }
    /// <summary>
    /// Removes the listener added on entry, so a later scene load does not start extraction again.
    /// </summary>
    public override void DoBeforeLeaving()
    {
        Messenger.RemoveListener<string>(EventID.TriggerStart, OnTriggerStart);

    }
}

/// <summary>
/// Initialises the server selection data, then broadcasts that selection is ready.
/// </summary>
public class readyLinkPtState : FsmState
{
    public override void DoBeforeEntering()
    {
        Singleton<SelectServerData>.Instance.Init();
        Messenger.Broadcast(EventID_Info.SELECT_SERVER_READY.ToString());
    }
    public override void Reason()
    {

    }
    public override void Act()
     { }
}

public class readyLinkGameServerState : FsmState
{
    /// <summary>
    /// The cache-sync listener is added before the login connection starts, so a response never
    /// arrives without a handler.
    /// </summary>
    public override void DoBeforeEntering()
    {
        GameMain.Instance.evt.AddListener(EventID_Info.CACHE_SYNC, ON_RESPONSE_CACHE);
        UnitySingleton<NetworkManager>.Instance.LinkServer(NetType.login);
    }
    public override void DoBeforeLeaving()
    {
        GameMain.Instance.evt.RemoveListener(EventID_Info.CACHE_SYNC, ON_RESPONSE_CACHE);
    }
    /// <summary>
    /// Builds game data from the synced cache. It reports game start to the platform only for
    /// nicknames of 1 to roleNameLimitLength characters. It then routes by guideStep: above 0 goes
    /// to the main scene; 0 or below sets guideStep to 1, then goes to the main scene when
    /// needNewGuideCombat is set and to the tutorial battle otherwise.
    /// </summary>
    public void ON_RESPONSE_CACHE(object obj)
    {
        JNDebugger.Debugger.Log("当获得缓存信息");
        Singleton<GameDataManager>.Instance.Init();

        JNDebugger.Debugger.Log("进入游戏");
        if (GameMain.Instance.dataPool.roleInfo.nickname.Length <= AppConst.roleNameLimitLength && GameMain.Instance.dataPool.roleInfo.nickname.Length > 0)
        {
            PlatformManager.submitExtendData(SubmitExtendDataType.StartGame);
            if (PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
            {
                ((R2Platform)PlatformManager.platform).AdjustEvent(R2Platform.AdjustEventType.enterGame);
            }

        }
        JNDebugger.Debugger.Log(" init guideStep " + GameMain.Instance.dataPool.acountInfo.guideStep);
        if (GameMain.Instance.dataPool.acountInfo.guideStep > 0)
        {
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
            if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_R2 || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
            {
                ((R2Platform)PlatformManager.platform).helpShiftlogin(Singleton<RoleModel>.Instance.r2Uid, GameMain.Instance.dataPool.roleInfo.nickname);
            }
        }
        else
        {
            GameMain.Instance.dataPool.acountInfo.guideStep = 1;
            if (GameMain.Instance.needNewGuideCombat)
            {
                Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
            }
            else
            {
                Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.newBattleGuidefightStart);
            }
        }

        // Created after the state switch; the null check keeps a single manager across repeated
        // cache syncs.
        if (GameMain.Instance.systemGuideMgr==null)
        {
            GameMain.Instance.systemGuideMgr = new SystemGuideTaskMgr();
            GameMain.Instance.systemGuideMgr.OnEnable();
        }

        //华为平台添加登录信息
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_HUAWEI)
        {
            ((HuaweiPlatform)PlatformManager.platform).AddPlayerInfo();
        }
        //360获取好友列表
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_360)
        {
            ((QIHU360Platform)PlatformManager.platform).GetFriendList();
        }

    }
    public override void Reason()
    {

    }
    public override void Act()
    { }


}
/// <summary>
/// Main-scene state. On TriggerStart it initialises the data models, switches the UI scene, starts
/// the controllers and background music, then reopens the screen named by resumeModule when
/// returning from a fight.
/// </summary>
public class MainScene_gamsStartState : FsmState
{

    /// <summary>
    /// Names the screen to reopen after a fight; it arrives as the first extra argument of
    /// SwitchState.
    /// </summary>
    public enum ResumeMoudle
    {
        none,
        _jiniang,
        _arena,
        _ectype,
        _event,
        _tower,
        _military,
        _Guild,
        _Expedition,
        _BookPanel,
        _Ship,
    }

    /// <summary>
    /// Written by GameStateManager.SwitchState on every switch to gamsStart, and cleared after a
    /// fight-return resume.
    /// </summary>
    public ResumeMoudle resumeModule = ResumeMoudle.none;

    public override void DoBeforeEntering()
    {
        Messenger.AddListener<string>(EventID.TriggerStart, OnTriggerStart);


    }


    /// <summary>
    /// Models are initialised before SwitchingScene and controllers after it; DoBeforeLeaving
    /// releases the three controllers again.
    /// </summary>
    public void OnTriggerStart(string name)
    {

        Singleton<ChatModel>.Instance.Init();
        Singleton<FriendModel>.Instance.Init();
        Singleton<GuildModel>.Instance.Init();
        Singleton<BookPanelModel>.Instance.Init();
        Singleton<PackageModel>.Instance.Init();
        Singleton<ActivityModel>.Instance.Init();
        Singleton<TowerModel>.Instance.Init();
        Singleton<ShipModel>.Instance.Init();
        Singleton<OnlineGiftModel>.Instance.Init();
        Singleton<ServerMessageModel>.Instance.Init();
        UnitySingleton<ExpeditionReadyModel>.Instance.Init();
        Singleton<ActivityGameModel>.Instance.Init();
        Singleton<EctypeModel>.Instance.Init();
        PersistentModel.Init();

        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.MainScene);

        Singleton<ShipCtrl>.Instance.Init();
        Singleton<MainCtrl>.Instance.Init();
        Singleton<TowerCtrl>.Instance.Init();

		Messenger.Broadcast(EventID.NguiPopEnd.ToString());

        // The seed is the elapsed start-up time truncated to whole seconds. Range(0,2) with int
        // bounds yields 0 or 1, so each main-scene track is chosen about half the time.
        UnityEngine.Random.seed = (int)Time.realtimeSinceStartup;
       int rad= UnityEngine.Random.Range(0,2);
        if (rad == 0)
        {
            UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_mainScene);
        }
        else
        {
            UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_mainScene_V2);
        }
       

		// Only a return from fightStart reopens a panel. none, resourceUpdate, readyLinkPt and
		// gamsStart are logged as unexpected, while readyLinkGameServer, the tutorial battle,
		// BossStart and any other state open nothing extra.
		switch (GameStateManager.Instance.preState)
		{
		case GameStateManager.LevelState.none:
		case GameStateManager.LevelState.resourceUpdate:
		case GameStateManager.LevelState.readyLinkPt:
		case GameStateManager.LevelState.gamsStart:
			JNDebugger.Debugger.LogError("this ? !!!!!!!!! " + GameStateManager.Instance.preState.ToString());
			break;
		case GameStateManager.LevelState.readyLinkGameServer:
		case GameStateManager.LevelState.newBattleGuidefightStart:
			// 新手指引避免 强引导干涉
			break;
		//时空（竞技）  竞技界面
		case GameStateManager.LevelState.fightStart:

			switch (resumeModule)
			{
				case ResumeMoudle.none:
					break;
				case ResumeMoudle._arena:
					GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ArenaPanel);
					break;
				// 桌子 勇者挑战界面
				case ResumeMoudle._ectype:
					{
						// The BattlePanel cases set which inner panel BattlePanel shows by
						// default, then open it.
						BattlePanel battlePanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
                        battlePanel.default_panelId = PANEL_ID.FuBenInitShowPanel;
						GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
					}
					break;
				case ResumeMoudle._event:
					//1防止异常 不开启任何界面
					//2主界面会弹出新手指引
					//3弹出传送界面
					this.FightEndToEvent();
					break;
				case ResumeMoudle._tower:
					{
						BattlePanel  battlePanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
                        battlePanel.default_panelId = PANEL_ID.TowerInitShowPanel;
						GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
					}
					break;
				case ResumeMoudle._jiniang:
					GameTools.OpenPanelIDManage(PANEL_ID.MainScene_SoulPanel);
					break;
				case ResumeMoudle._military:
					GameTools.OpenPanelIDManage(PANEL_ID.MilitarySelectPanel);           
					break;
				case ResumeMoudle._Guild:
					  GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel);
					break;
				case ResumeMoudle._Expedition:
					{
						BattlePanel  battlePanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
						battlePanel.default_panelId = PANEL_ID.ExpeditionPanel;
						GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
					}
					
					break;
				case ResumeMoudle._BookPanel:
					GameTools.OpenPanelIDManage(PANEL_ID.BookPanel);
					break;
				case ResumeMoudle._Ship:
					   Singleton<ShipCtrl>.Instance.ShowShipPanel();
                    break;

			}
			resumeModule = ResumeMoudle.none;
			break;

		case GameStateManager.LevelState.BossStart:
			// 只可能从 boss 场景回来 所做操作  加载回默认界面
			break;


        }

		Singleton<SceneMgr>.Instance.AddTopMessage();
    }
	/// <summary>
	/// 复杂战斗结束之后的逻辑处理
	/// </summary>
    void FightEndToEvent()
    {
        BattlePanel battlePanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
        battlePanel.default_panelId = PANEL_ID.EventInitShowPanel;
        GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
        //按照服务器模式  是打完什么关卡跳转到 哪里
        EventChallengPanel eventChallengPanel = null;
        PANEL_ID pid = PANEL_ID.EventChallengPanel1;
        // The finished fight's event id selects both the chapter config and the challenge panel.
        // Ids 1 to 3 map to EventChallengPanel1 to 3; any other id leaves only BattlePanel open.
        int eventId=GameMain.Instance.dataPool.shareFightData.readyFightModel.event_id;

        var vo = Singleton<StaticDataPool>.Instance.CfgEventChapterVoDataPool.configs.Find(t => t.id == eventId);

        // eventId and fight_chapter_id both take the config's id.
        Singleton<EventModel>.Instance.eventId = vo.id;
        Singleton<EventModel>.Instance.fight_chapter_id = vo.id;

        switch (eventId)
        {
            case 1:
                eventChallengPanel=(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1] as EventChallengPanel);
                pid = PANEL_ID.EventChallengPanel1;
                break;
            case 2:
                eventChallengPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel2] as EventChallengPanel);
                pid = PANEL_ID.EventChallengPanel2;
                break;
            case 3:
                eventChallengPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel3] as EventChallengPanel);
                pid = PANEL_ID.EventChallengPanel3;
                break; 
        }

        // The chapter config is assigned before the panel opens.
        if (eventChallengPanel != null)
        {
            eventChallengPanel.cfgEventChapterVo = vo;
            GameTools.OpenPanelIDManage(pid);
        }
        
        



    }
    /// <summary>
    /// Releases the three controllers plus ExpeditionReadyModel and ActivityGameModel; the other
    /// models initialised on TriggerStart are left as they are.
    /// </summary>
    public override void DoBeforeLeaving()
    {
		Singleton<MainCtrl>.Instance.Release();
        Singleton<ShipCtrl>.Instance.Release();
        Singleton<TowerCtrl>.Instance.Release();
        UnitySingleton<ExpeditionReadyModel>.Instance.Release();
        Singleton<ActivityGameModel>.Instance.Release();



        Messenger.RemoveListener<string>(EventID.TriggerStart, OnTriggerStart);
    }
    public override void Reason()
    {

    }
    public override void Act()
    { }
}

/// <summary>
/// Battle state: when the fight scene reports TriggerStart, it starts the current level manager and
/// then calls AddTopMessage.
/// </summary>
public class FightState : FsmState
{
    public override void DoBeforeEntering()
    {
        Messenger.AddListener<string>(EventID.TriggerStart, OnTriggerStart);
    }
    public override void DoBeforeLeaving()
    {
        Messenger.RemoveListener<string>(EventID.TriggerStart, OnTriggerStart);
    }
    public void OnTriggerStart(string name)
    {
        com.lorlatra.battlemodule.CurLevelManager.current.mStart();
        Singleton<SceneMgr>.Instance.AddTopMessage();
    }
    public override void Reason()
    {

    }
    public override void Act()
    { }

}

/// <summary>
/// Tutorial battle state: it prepares a locally driven fight before the scene loads, then starts
/// the level manager on TriggerStart.
/// </summary>
public class NewBattleGuideState : FsmState
{
	/// <summary>
	/// 玩家开始新手指引 战场准备 会升级一个这样的场景  全新的准备场景  很多功能需要直接锁定
	/// 准备场景添加个新的实体管理器  比如 NewBattleGuideFightManager
	/// </summary>
    public override void DoBeforeEntering()
    {
        Messenger.AddListener<string>(EventID.TriggerStart, OnTriggerStart);
        // A new ReadyFightModel replaces any earlier one, and isDriverByLocal marks it as locally
        // driven.
        GameMain.Instance.dataPool.shareFightData.readyFightModel = new ReadyFightModel();
        GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal = true;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName = GameTools.GetErrCodeText(8074);
		//战斗步长定义 统一用这个参数
        GameMain.Instance.dataPool.shareFightData.fightTimeLimit = 180;
        // Clear runs after the time limit is set. The left side is then built from the tutorial's
        // left_list, the mother ship is attached to the left, and the right side is built last
        // from right_list.
        GameMain.Instance.dataPool.shareFightData.Clear();

        GameMain.Instance.dataPool.shareFightData.InitNewGuideBattle(Singleton<NewBatteGuideModel>.Instance.left_list, true);
        GameMain.Instance.dataPool.shareFightData.leftMotherShip = new MotherShipData(    SystemDataContant.curMotherShipId,
                                                                                         GlobalFightConfig.curUseMotherShipSkills.ToArray(),
                                                                                    SideType.Left
                                                                                        );


		GameMain.Instance.dataPool.shareFightData.InitNewGuideBattle(Singleton<NewBatteGuideModel>.Instance.right_list, false);

        GameMain.Instance.dataPool.shareFightData.curMapIndex = 1;


    }
    public override void DoBeforeLeaving()
    {
        Messenger.RemoveListener<string>(EventID.TriggerStart, OnTriggerStart);
    }
    public void OnTriggerStart(string name)
    {
        // The scene id is set to ReadyFightScene before the level manager starts.
        Singleton<SceneMgr>.Instance.current.sceneId = SceneId.ReadyFightScene;
        com.lorlatra.battlemodule.CurLevelManager.current.mStart();
    }
    public override void Reason()
    {

    }
    public override void Act()
    { }

}

/// <summary>
/// Boss state: it only calls AddTopMessage when the boss scene loads, and listens just between
/// entering and leaving.
/// </summary>
public class BossStartState : FsmState
{
    public override void DoBeforeEntering()
    {
        Messenger.AddListener<string>(EventID.TriggerStart, OnTriggerStart);
    }

    public void OnTriggerStart(string name)
    {
        Singleton<SceneMgr>.Instance.AddTopMessage();

    }

    public override void Reason()
    {

    }

    public override void Act()
    { }

    public override void DoBeforeLeaving()
    {
        Messenger.RemoveListener<string>(EventID.TriggerStart, OnTriggerStart);
    }
}

/// <summary>
/// Guild war state: on TriggerStart it starts the guild fight manager, then calls AddTopMessage.
/// </summary>
public class GuildStartState : FsmState
{
    public override void DoBeforeEntering()
    {
        Messenger.AddListener<string>(EventID.TriggerStart, OnTriggerStart);
    }

    public void OnTriggerStart(string name)
    {
        CurGuildFightManager.current.mStart();
        Singleton<SceneMgr>.Instance.AddTopMessage();

    }

    public override void Reason()
    {

    }

    public override void Act()
    { }

    public override void DoBeforeLeaving()
    {
        Messenger.RemoveListener<string>(EventID.TriggerStart, OnTriggerStart);
    }
}
