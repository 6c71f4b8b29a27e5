/*
 * Drives the boss team-select screen. While enabled, it listens to team changes on the shared
 * persistent model and to three messenger events; on enable it also sends the boss state-and-time
 * request. Those events refresh the HP bar, morale, boss name, team count and special-hero icons.
 * Which action button shows depends on the activity state: prepare shows the test-fight button and
 * the free peek count, and battle shows the fight button. OnStartFight and OnBtnSpyOn both go
 * through ApkStart, which checks the team before switching the boss manager to its fight state.
 */
using UnityEngine;
using CyraNia;
using Core;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class BossSelectHeroPanelV2 : MonoBehaviour {

        public UISlider bossHp;
        public UILabel labBossName;
        public UILabel labMySoulNum;
        public UILabel labMorale;
        public UILabel diamondLab;//买士气钻石

        public UIButton btnTestFight;
        public UIButton btnFight;
        public GameObject[] goStarHeroIcon;

        public GameObject goFreePeek;
        public UILabel labFreePeekNum;

        /// <summary>
        /// Read from the shared fight data on every access, so it always follows whatever model is
        /// current there.
        /// </summary>
        public  PersistentModel persistentModel
        {
            get
            {
                return GameMain.Instance.dataPool.shareFightData.persistentData;  
            }
        }

        void Awake()
        {
            // none is replaced so that later boss state handling always has a scene to update.
            if (Singleton<DataPool>.Instance.armyMgr.mBossMainType == BossMainType.none)
            {
                Singleton<DataPool>.Instance.armyMgr.mBossMainType = BossMainType.UpdateScence;
            }

            // Both action buttons start hidden; SetShowAtkButton reveals the right one from the
            // activity state.
            btnTestFight.gameObject.SetActive(false);
            btnFight.gameObject.SetActive(false);

        }

        void OnEnable()
        {
            // Each subscription made here is undone in OnDisable, so handlers do not pile up
            // across enable cycles.
            if (persistentModel != null)
            {
                persistentModel.setMatrixUnitSignal += OnPersistSoulSet;
                persistentModel.reSetMatrixUnitSignal += OnPersitSoulReset;
            }
            Messenger.AddListener("BossUpdateFightPanel", UpdatePanel);
            Messenger.AddListener("BossFightStart", UpdatePanel); 
            Messenger.AddListener<WorldbossUnit>("BossWorldUnit",this.UpdateWorldbossUnitView);
            GGameMsgProcess.GetInstance().SendBossStateAndTime();
            // Buttons are set from the state ActivityModel holds right now, immediately after the
            // request is sent.
            SetShowAtkButton();
        }

        void UpdateWorldbossUnitView(WorldbossUnit wbn)
        {
            // A zero HP update is ignored, so the bar keeps its last value.
            if (wbn.bossHp != 0)
            {
                bossHp.value = (float)(wbn.bossHp / Singleton<DataPool>.Instance.armyMgr.fBossMaxHp);
                JNDebugger.Debugger.Log("boss剩余血量" + wbn.bossHp + "boss最大血量" + Singleton<DataPool>.Instance.armyMgr.fBossMaxHp + "bosshp.value = " + bossHp.value);
                // The ratio is scaled to 0–1000 for the background state: 3000 of 10000 HP gives
                // 0.3 and then 300.
                Singleton<DataPool>.Instance.armyMgr.UpdateBossHpState((float)bossHp.value * 1000);
            }
        }

        //设置后台PVE是否显示挑战按钮
        public void SetShowAtkButton()
        {
            // States other than prepare and battle change nothing, so the buttons stay as Awake or
            // an earlier call left them.
            if(Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossPrepare)
            {
                btnTestFight.gameObject.SetActive(true);
                btnFight.gameObject.SetActive(false);

                goFreePeek.SetActive(true);
                labFreePeekNum.text = Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.freePeekNum.ToString();
            }
            if(Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossBattle)
            {
                btnTestFight.gameObject.SetActive(false);
                btnFight.gameObject.SetActive(true);

                goFreePeek.SetActive(false);
            }
        }

        void Start()
        {
            SetShowDiamondLab();
        }

        void OnDisable()
        {
            if (persistentModel != null)
            {
                persistentModel.setMatrixUnitSignal -= OnPersistSoulSet;
                persistentModel.reSetMatrixUnitSignal -= OnPersitSoulReset;
            }
            Messenger.RemoveListener("BossFightStart", UpdatePanel);
            Messenger.RemoveListener("BossUpdateFightPanel", UpdatePanel);
            Messenger.RemoveListener<WorldbossUnit>("BossWorldUnit",UpdateWorldbossUnitView);
        }

        /// <summary>
        /// Real attack on the boss; OnBtnSpyOn is the peek variant.
        /// </summary>
        public void OnStartFight()
        {
            ApkStart(PeekType.PkBoss);
        }

        public void OnBtnSpyOn()
        {
            // Peeking needs a free peek left; otherwise tip 1067 shows and nothing starts.
            if(Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.freePeekNum > 0)
            {
                ApkStart(PeekType.PeekBoss);
            }else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1067), 0, false);
                return;
            }
        }

        //打开Boss规则面板
        public void OnBtnOpenBossRulePanel()
        {
            GameTools.OpenPanelID(PANEL_ID.BossRulePanel);
        }

        /// <summary>
        /// 返回
        /// </summary>
        public void OnBtnExit()
        {
            GGameMsgProcess.GetInstance().SendBossExitMessage();
        }
        /// <summary>
        /// 买士气
        /// </summary>
        public void OnBtnMorale()
        {
            GameTools.OpenPanelID(PANEL_ID.BossBuyMoralePanel);
        }

        /// <summary>
        /// 武将出阵
        /// </summary>
        /// <param name="type"></param>
        private void ApkStart(PeekType type)
        {
            //队伍为空返回
            if (persistentModel.isMatrixZero())
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1053), 0, false);
                return;
            }

            // When the team is at its limit, the tip names the level that unlocks one more slot;
            // for example, with 4 souls standing it gives slot 5 and its level from the formula.
            // Past 6 slots there is no next level, so tip 1080 shows instead.
            if (persistentModel.isReachLimit())
            {
                int curSoulNumLimit = GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum + 1;
                if (curSoulNumLimit > 6)
                {
                    GameTools.CreateTip(1080);
                    return;
                }
                int nLevel = Formula.GetCurSoulNumLimit(curSoulNumLimit, Formula.CurSoulNumLimitType.getLevelFromNum);
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1054), new string[] { nLevel.ToString(), curSoulNumLimit.ToString() }), 0, false);
                return;
            }
            // Only a team that passes both checks reaches this point. The boss manager switches to
            // fight, and the flags record the mode (PkBoss or PeekBoss), which the revive panel
            // reads later.
            CurBossManager.current.SwitchState(BossCurLevelState.fight);
            Singleton<DataPool>.Instance.armyMgr.myPeekType = type;
            Singleton<DataPool>.Instance.armyMgr.BHeroPkBoss = true;
            Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = true;
        }

        /// <summary>
        /// 刷新Panel
        /// </summary>
        void UpdatePanel()
        {
            

            // The bar value is current over max boss HP from the army manager, followed by the
            // same 0–1000 scaling as in UpdateWorldbossUnitView.
            bossHp.value = (float)(Singleton<DataPool>.Instance.armyMgr.fBossCurHp / Singleton<DataPool>.Instance.armyMgr.fBossMaxHp);

            //赋值背景的类型
            Singleton<DataPool>.Instance.armyMgr.UpdateBossHpState((float)bossHp.value * 1000);

            SetShowMoraleLab();
            InitView();

            int index = 0;
            for (int i = 0; i < Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId.Count;i++ )
            {
                // One icon per special soul id, looked up in the hero config; goStarHeroIcon needs
                // at least as many entries as the list has ids.
                ConfigHeroVo configHeroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => t.id == Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId[i]);
                goStarHeroIcon[index].GetComponent<UIDragScrollView>().gameObject.SetActive(true);
                HeroFramePanel heroIcon = goStarHeroIcon[index].GetComponent<HeroFramePanel>();
                heroIcon.SetViewType(HeroFramePanel.ViewType.Type1);
                heroIcon.SetViewDate(configHeroVo.id);

                index++;
            }
           
        }

        /// <summary>
        /// 设置刷新Panel钻石文字显示
        /// </summary>
        public void SetShowDiamondLab()
        {
            diamondLab.text = Singleton<DataPool>.Instance.roleInfo.diamond.ToString();
        }


        /// <summary>
        /// 设置刷新Panel士气文字显示
        /// </summary>
        public void SetShowMoraleLab()
        {
            labMorale.text = Singleton<DataPool>.Instance.armyMgr.nMorale.ToString();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitView()
        {
            WorldBossDetailVo wbdv = Singleton<StaticDataPool>.Instance.staticWorldBossDetailVoPool.GetVoData(Singleton<DataPool>.Instance.armyMgr.idBossDay);
            this.labBossName.text = wbdv.boss_name;
            
            OnPersistSoulSet(0,0,0);
            
        }

        public void OnPersistSoulSet(int a, int b, long c)
        {
            // Shows standing souls over the limit for the player's level; the arguments are not
            // used, which lets InitView call it with zeros.
            labMySoulNum.text = GameTools.GetArrStringToString(new string[] { GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum.ToString(),
                                    "/" , Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level,Formula.CurSoulNumLimitType.getNumFromLevel).ToString()});
        }

        public void OnPersitSoulReset(int a, int b)
        {
            // Same text as OnPersistSoulSet, shown for the reset signal.
            labMySoulNum.text = GameTools.GetArrStringToString(new string[] { GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum.ToString(),
                                    "/" , Formula.GetCurSoulNumLimit(GameMain.Instance.dataPool.roleModel.level,Formula.CurSoulNumLimitType.getNumFromLevel).ToString()});
        }
    }
}
