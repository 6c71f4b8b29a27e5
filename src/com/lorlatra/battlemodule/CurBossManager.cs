/*
 * Drives the client side of a boss event scene as a state machine. Awake publishes the instance in
 * current, enters the boss ready scene and asks the server for boss main data. It then either
 * opens the lottery panel or enters the none state. SwitchState moves through none (create boss
 * and hero, open the timer panel), ready (hero selection and persisted team data), fight, bossDie
 * and end. bReadyToFight records whether ready ran, so later states can tear its objects down. A
 * server activity-type message and a per-frame check in Update can also open the over or lottery
 * panels.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using JNDebugger;

namespace com.lorlatra.battlemodule
{
    public class CurBossManager : MonoBehaviour
    {
        //ui Logic
        public static CurBossManager current;
        /// <summary>
        /// Starts at reallyEnd, whose case does nothing. SwitchState stores the new state before
        /// acting, so the field reads the target state during that state's setup.
        /// </summary>
        public BossCurLevelState curLevelState = BossCurLevelState.reallyEnd;
        
        //ready
        bool bReadyToFight = false;
        public void SwitchState(BossCurLevelState curNewLevelState, params object[] args)
        {
            curLevelState = curNewLevelState;
            switch (curLevelState)
            {
                case BossCurLevelState.none:
                    {
                        // init
                        Singleton<DataPool>.Instance.armyMgr.Init();
                        Singleton<DataPool>.Instance.armyMgr.CreateBoss();                        
                        Singleton<DataPool>.Instance.armyMgr.CreateMyHero(GameMain.Instance.dataPool.roleModel.avatarId, GameMain.Instance.dataPool.roleModel.nickname, new List<int>());

                        //play music
                        UnitySingleton<Audio.AudioManagerV2>.Instance.PlayBgAudio(AudioDefine.path_Boss);

                        // Finds the UI camera under the first UIRoot by child name Camera and
                        // disables its NGUI input handling.
                        UICamera uiCamera = UIRoot.list[0].transform.Find("Camera").GetComponent<UICamera>();
                        uiCamera.enabled = false;

                        GameTools.OpenPanelID(PANEL_ID.BossTimePanel);
                    }
                    break;
                case BossCurLevelState.ready:
                    {
                        // init
                        Singleton<DataPool>.Instance.armyMgr.InitAll();
                        // Puts the boss's Spine animation on boss_blood01 and loops it.
                        Singleton<DataPool>.Instance.armyMgr.goBoss.GetComponent<SkeletonAnimation>().AnimationName = "boss_blood01";
                        Singleton<DataPool>.Instance.armyMgr.goBoss.GetComponent<SkeletonAnimation>().loop = true;

                        GameTools.ClosePanelID(PANEL_ID.BossFightPanelV2);

                        Singleton<DataPool>.Instance.armyMgr.SetHeroToBirthPos();
                        Singleton<DataPool>.Instance.armyMgr.SetShowAnotherPlayer(false);
                        Singleton<DataPool>.Instance.armyMgr.SetShowPlayer(false);
                        
                        // Added here and removed in fight or bossDie only when bReadyToFight is
                        // true, which this case sets below.
                        Messenger.AddListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal, on_uiLogic_trigger_startFight_heroList_finish_Signal);
 
                        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList(Util.getAllSoulType());
                        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectMotherShipList();

                        //persistentData init
                        string curInstanceIdentity = PersistentModel.GetIdentity(PersistentModel.Kind._boss);
                        GameMain.Instance.dataPool.shareFightData.persistentData = PersistentModel.getPersistInstance(false, curInstanceIdentity);

                        GameTools.OpenPanelID(PANEL_ID.BossSelectHeroPanelV2);
  
                        dragHeroPool curdragHeroPool = UnityNormalSingleton<dragHeroPool>.Instance;
                        curdragHeroPool.gameObject.SetActive(true);

                        UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(true);

                        

                        bReadyToFight        = true;
                    }
                    break;

                case BossCurLevelState.fight:
                    if (bReadyToFight)
                    {
                        UnityNormalSingleton<dragHeroPool>.Instance.gameObject.SetActive(false);

                        NGUITools.Destroy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject);
                        UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(false);
                        

 
                        Messenger.RemoveListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal, on_uiLogic_trigger_startFight_heroList_finish_Signal);
                        // The selected team is saved before the flag is cleared.
                        GameMain.Instance.dataPool.shareFightData.persistentData.SaveItSelf();
                        bReadyToFight = false;
                    }
                    else
                    {
                        string curInstanceIdentity = PersistentModel.GetIdentity(PersistentModel.Kind._boss);
                        GameMain.Instance.dataPool.shareFightData.persistentData = PersistentModel.getPersistInstance(false, curInstanceIdentity);
                    }
                    

                    GameTools.ClosePanelID(PANEL_ID.BossSelectHeroPanelV2);
                    GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);

                    Singleton<DataPool>.Instance.armyMgr.SetShowAnotherPlayer(true);
                    Singleton<DataPool>.Instance.armyMgr.SetShowPlayer(true);

                    break;
                case BossCurLevelState.bossDie:

                    if (bReadyToFight)
                    {
                        UnityNormalSingleton<dragHeroPool>.Instance.gameObject.SetActive(false);
                        NGUITools.Destroy(UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject);
                        UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(false);
                        Messenger.RemoveListener(NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal, on_uiLogic_trigger_startFight_heroList_finish_Signal);
                        GameMain.Instance.dataPool.shareFightData.persistentData.SaveItSelf();
                    }

                    break;
                case BossCurLevelState.end:
                    if (bReadyToFight)
                    {
                        UnityNormalSingleton<LevelReady_MatrixMgr>.Instance.gameObject.SetActive(false);

                    }
                    Singleton<SceneMgr>.Instance.HideCurrentScene();
                    // end hides the scene and returns the game state machine to gamsStart.
                    Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
                    break;
                case BossCurLevelState.reallyEnd:


                    break;
            }
        }

        public void Awake()
        {
            // current is set first so other objects can reach this manager during the calls below.
            // startSignal is invoked only when it has a subscriber.
            current = this;
            if (GameTools.startSignal != null)
            {
                GameTools.startSignal();
            }

            Singleton<DataPool>.Instance.armyMgr.MyAwake();

            Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.BossReadyFightScene);
            Core.GGameMsgProcess.GetInstance().SendMessageGetBossMain(BossMainType.EnterScence);

			ActivityModel.BossActivityType activityType = Singleton<ActivityModel>.Instance.curType;
			// Goes to the lottery panel instead of the none state when the activity is in
			// retention or when kill points reach client constant 86.
			if (activityType == ActivityModel.BossActivityType.BossRetention || Singleton<DataPool>.Instance.armyMgr.nKillPoint >= GameTools.GetConstForClientValue(86)) 
			{
				GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
			} else 
			{
				OnMapLoaded();
			}

			// Registered at the end of Awake and removed in OnDestroy. The message name must match
			// the broadcaster's string exactly.
			Messenger.AddListener<ActivityModel.BossActivityType>("ServerBossActivityType",UpdateState);
        }

        void OnDestroy()
        {
            Messenger.RemoveListener<ActivityModel.BossActivityType>("ServerBossActivityType", UpdateState);
        }

        void UpdateState(ActivityModel.BossActivityType activityType)
        {
            switch (activityType)
            {
                case ActivityModel.BossActivityType.BossClose:
                    GameTools.OpenPanelID(PANEL_ID.BossOverPanel);
                    break;

                case ActivityModel.BossActivityType.BossPrepare:
                    break;

                case ActivityModel.BossActivityType.BossBattle:
                    //true state
				//友军在进入倒计时
				Core.GGameMsgProcess.GetInstance().SendBossStateAndTime();
				
				// Acts only when the hero selection panel is already open. OpenPanelID is used to
				// fetch its PanelUnit, and then the attack button is shown.
				if(GameTools.IsOpenPanel(PANEL_ID.BossSelectHeroPanelV2))
				{
					PanelUnit pb = GameTools.OpenPanelID(PANEL_ID.BossSelectHeroPanelV2);
					pb.mRoot.GetComponent<BossSelectHeroPanelV2>().SetShowAtkButton();
				}
                    break;

                case ActivityModel.BossActivityType.BossRetention:
					break;
            }
        }

        public virtual void OnMapLoaded()
        {
            Debugger.Log("load finished");
            SwitchState(BossCurLevelState.none);
        }

        // Update is called once per frame
        void Update()
        {
            // Advances armyMgr every frame. Under the same retention or kill-point condition as
            // Awake, it then destroys athletics and opens the lottery panel whenever
            // BStartBossRetention is true.
            Singleton<DataPool>.Instance.armyMgr.Update();
            
			ActivityModel.BossActivityType activityType = Singleton<ActivityModel>.Instance.curType;
			if (activityType == ActivityModel.BossActivityType.BossRetention || Singleton<DataPool>.Instance.armyMgr.nKillPoint >= GameTools.GetConstForClientValue(86)) 
			{
				if(Singleton<DataPool>.Instance.armyMgr.BStartBossRetention == true)
				{
					Singleton<DataPool>.Instance.armyMgr.DestroyAthletics();
					GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
				}
			}
        }

        public void on_uiLogic_trigger_startFight_heroList_finish_Signal()
        {
            // Runs only while registered, between ready and fight or bossDie. It clears warnings
            // on the matrix manager.
            LevelReady_MatrixMgr curLevel_MatrixMgr = UnityNormalSingleton<LevelReady_MatrixMgr>.Instance;
            curLevel_MatrixMgr.ClearWarring();
        }
    }
}
