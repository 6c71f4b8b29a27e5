/*
 * Runs the in-battle control HUD: both sides' health bars, the speed toggle, pause and back
 * buttons, a countdown timer, enemy skill and hero-death tips, and the carrier-fire result popup.
 * Health flows from battleBothHpModel signals into OnLeftHpFresh/OnRightHpFresh, then through the
 * leftHp/rightHp setters to the change signals that set the slider fill. Buttons drive a
 * three-state machine (normal, pause, end) through SwitchState, which runs the old state's leave
 * hook before the new state's enter hook. Messenger events start the fight and show and close the
 * result popup.
 */
using UnityEngine;
using System.Collections.Generic;
using CyraNia.Resource;
using System.Linq;
namespace com.lorlatra.battlemodule
{
    public class FightControlPanel : PanelUnit
    {
        #region field
        public optionPopWindow _optionPopWindow;
        public float _leftHp;
        public float _rightHp;
        /// <summary>
        /// Raised by the leftHp setter with the new fill ratio; OnAddListener attaches
        /// On_leftHp_Changed.
        /// </summary>
        public Callback<float> leftHpChangeSignal;
        public Callback<float> rightHpChangeSignal;
        #endregion

        #region property
        /// <summary>
        /// These widget properties read fixed positions in basePanel's arrays, so the prefab's
        /// btns, label, view and sprite order must match these indexes.
        /// </summary>
        public GameObject pause_btn
        {
            get { return basePanel.btns[1]; }
        }

        public GameObject add_speed_btn
        {
            get { return basePanel.btns[2]; }
        }

        public UILabel timerLablel
        {
            get { return basePanel.label[2]; }
        }

        public UISprite leftSlider
        {
            get { return basePanel.view[0].GetComponent<UISprite>(); }
        }

        public UILabel leftName
        {
            get { return basePanel.label[0]; }
        }

        public UISprite rightSlider
        {
            get { return basePanel.view[1].GetComponent<UISprite>(); }
        }

        public UILabel rightName
        {
            get { return basePanel.label[1]; }
        }

        public UILabel shipName
        {
            get { return basePanel.label[3]; }
        }

        public UI2DSprite shipIcon
        {
            get { return basePanel.sprite[0]; }
        }

        public ShipBattlePanel shipBattlePanel
        {
            get { return basePanel.view[2].GetComponent<ShipBattlePanel>(); }
        }

        /// <summary>
        /// Setting leftHp always raises leftHpChangeSignal, even when the value is unchanged.
        /// </summary>
        public float leftHp
        {
            set
            {
                _leftHp = value;
                if (leftHpChangeSignal != null)
                    leftHpChangeSignal(_leftHp);
            }
            get
            {
                return _leftHp;
            }
        }
        public float rightHp
        {
            set
            {
                _rightHp = value;
                if (rightHpChangeSignal != null)
                    rightHpChangeSignal(_rightHp);
            }
            get
            {
                return _rightHp;
            }
        }
        #endregion

        #region init
        public override void Init()
        {
            // The tutorial battle only listens for StartFight to show the panel. Normal battles
            // show it on Ship_StartFight, show the fire result on show_shipFire_resoult and close
            // that result on StartFight.
            if (CurLevelManager.current is CurNewBattleGuideManager)
            {
                Messenger.AddListener("StartFight", Show);
            }
            else
            {
                Messenger.AddListener("Ship_StartFight", Show);
                Messenger.AddListener("show_shipFire_resoult", ShowShipFireResoultPanel);
                Messenger.AddListener("StartFight", HideShipFirePanel);
            }
          
        }

        public override void Release()
        {
            // Mirrors Init's branch so each listener added there is removed here.
            if (CurLevelManager.current is CurNewBattleGuideManager)
            {
                Messenger.RemoveListener("StartFight", Show);
            }
            else
            {
                Messenger.RemoveListener("Ship_StartFight", Show);
                Messenger.RemoveListener("show_shipFire_resoult", ShowShipFireResoultPanel);
                Messenger.RemoveListener("StartFight", HideShipFirePanel);
            }
          
        }

        public override void InitWidget()
        {
            // The pause option popup is found by child name under the root; InitView hides it and
            // on_before_pause shows it.
            _optionPopWindow = mRoot.transform.Find("optionPopWindow").GetComponent<optionPopWindow>();


            foreach (var item in basePanel.btns)
            {
                // Every button goes to OnBtnClick, which tells them apart by GameObject name.
                UIEventListener.Get(item.gameObject).onClick = OnBtnClick;
            }
        }
        #endregion


        #region override
        protected override void OnAddListener()
        {
            leftHpChangeSignal += On_leftHp_Changed;
            rightHpChangeSignal += On_rightHp_Changed;

            mDataPool.Instance.battleBothHpModel.frenshLeftSignal += OnLeftHpFresh;
            mDataPool.Instance.battleBothHpModel.frenshRightSignal += OnRightHpFresh;

            // Pushes the model's current health right away so the bars are correct before the
            // first refresh signal.
            OnLeftHpFresh(mDataPool.Instance.battleBothHpModel.leftCurHp, mDataPool.Instance.battleBothHpModel.leftAllHp);
            OnRightHpFresh(mDataPool.Instance.battleBothHpModel.rightCurHp, mDataPool.Instance.battleBothHpModel.rightAllHp);
        }


        protected override void OnRemoveListener()
        {
            leftHpChangeSignal -= On_leftHp_Changed;
            rightHpChangeSignal -= On_rightHp_Changed;

            mDataPool.Instance.battleBothHpModel.frenshLeftSignal -= OnLeftHpFresh;
            mDataPool.Instance.battleBothHpModel.frenshRightSignal -= OnRightHpFresh;
            // Leaving the panel restores normal time scale and saves game data, which holds the
            // chosen speed rate.
            Time.timeScale = 1f;
            Singleton<GameDataManager>.Instance.Save();
        }

        public override void OnEnable()
        {
            // Tutorial buttons are hidden before InitView rebuilds the labels.
            CloseBtnsNewBattleGuide();
            InitView();
        }

        public override void OnDisable()
        {
            // Drops the portrait sprite reference while the panel is hidden; InitView sets it
            // again on enable.
            shipIcon.sprite2D = null;
        }
        #endregion

        #region other func


        public void SwitchState(SubState newState)
        {
            // Requesting the current state again is ignored, so no hooks rerun. Otherwise the old
            // state's leave hook runs before curState changes and the new state's enter hook runs
            // after. For example, normal to pause runs on_leave_normal, then on_before_pause.
            if (curState != newState)
            {
                switch (curState)
                {
                    case SubState.normal:
                        on_leave_normal();
                        break;
                    case SubState.pause:
                        on_leave_pause();
                        break;
                    case SubState.end:
                        on_leave_end();
                        break;
                }
                curState = newState;

                switch (curState)
                {
                    case SubState.normal:
                        on_before_normal();
                        break;
                    case SubState.pause:
                        on_before_pause();
                        break;
                    case SubState.end:
                        on_before_end();
                        break;
                }
            }
        }

        public void OnBtnClick(GameObject btn)
        {
            switch (btn.name)
            {
                case "add_speed_btn":
                    {
                        CfgConstVo cfgConstVo = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.BATTLE_ADD_SPEED_OPEN_LEVEL);
                        // The speed change only unlocks at the configured role level; below it, a
                        // tip shows that level through code 2101.
                        if (GameMain.Instance.dataPool.roleInfo.level >= cfgConstVo.value)
                        {
                            GameDataManager.SpeedRate speed = Singleton<GameDataManager>.Instance.gameData.bSpeedRate;
                            // Toggles between ONE and TWO and sets Time.timeScale to match; any
                            // other rate is left as is. The label then shows "X" plus the rate's
                            // integer value.
                            switch (speed)
                            {
                                case GameDataManager.SpeedRate.ONE:
                                    Singleton<GameDataManager>.Instance.gameData.bSpeedRate = GameDataManager.SpeedRate.TWO;
                                    Time.timeScale = SystemDataContant.gameTwoSpeed;
                                    break;
                                case GameDataManager.SpeedRate.TWO:
                                    Singleton<GameDataManager>.Instance.gameData.bSpeedRate = GameDataManager.SpeedRate.ONE;
                                    Time.timeScale = SystemDataContant.gameOneSpeed;
                                    break;
                                default: break;
                            }
                            string valuestr = "X" + (int)Singleton<GameDataManager>.Instance.gameData.bSpeedRate;
                            add_speed_btn.GetComponent<UILabel>().text = valuestr;
                        }
                        else
                        {
                            string str = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2101), new string[1] { cfgConstVo.value.ToString() });
                            Singleton<SceneMgr>.Instance.CreateTip(str);
			            }
                        break;
                    }
                case "stopB":
                    SwitchState(SubState.pause);
                    break;
                case "fanhuiB":
                    SwitchState(SubState.end);
                    break;
                // Cancel only resets the label text to X1; the stored rate and Time.timeScale stay
                // as they were.
                case "Cancel":
                    add_speed_btn.GetComponent<UILabel>().text = "X1";
                    break;
            }
        }

        public void OnLeftHpFresh(float curHp,float allHp)
        {
            // Stores the fill ratio, e.g. 300 of 1200 gives 0.25. An allHp of zero gives a float
            // infinity or NaN rather than an exception.
            leftHp = curHp / allHp;
        }

        public void OnRightHpFresh(float curHp, float allHp)
        {
            rightHp = curHp / allHp;
        }

        public void InitView()
        {
            string valuestr = "X" + (int)Singleton<GameDataManager>.Instance.gameData.bSpeedRate;
            add_speed_btn.GetComponent<UILabel>().text = valuestr;

            CfgConstVo cfgConstVo = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.BATTLE_ADD_SPEED_OPEN_LEVEL);
            // view[3] is shown only while the role level is below the speed unlock level.
            if (GameMain.Instance.dataPool.roleInfo.level < cfgConstVo.value)
            {
                basePanel.view[3].gameObject.SetActive(true);
            }
            else
            {
                basePanel.view[3].gameObject.SetActive(false);
            }
            _optionPopWindow.gameObject.SetActive(false);

            leftName.text = GameMain.Instance.dataPool.roleInfo.nickname;
            rightName.text = GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName;
            // The name and icon come from the mother ship selected in shareFightData's persistent
            // data.
            Ship modelData = Singleton<ShipMgr>.Instance.GetByDBID(GameMain.Instance.dataPool.shareFightData.persistentData._curSelectMotherShip);
            shipName.text = modelData.vo.name;
            GameTools.ShowMotherShipPicIcon(shipIcon, modelData.shipId);
        }

        /// <summary>
        /// 设置我方血量的改变
        /// </summary>
        /// <param name="leftHpRate"></param>
        void On_leftHp_Changed(float leftHpRate)
        {
            leftSlider.fillAmount = leftHpRate;
        }

        /// <summary>
        /// 设置敌方血量的改变
        /// </summary>
        /// <param name="rightHpRate"></param>
        void On_rightHp_Changed(float rightHpRate)
        {
            rightSlider.fillAmount = rightHpRate;
        }


        /// <summary>
        /// Shared with vp_Timer.In in ShowPlayFight; timerShow reads it on each update.
        /// </summary>
        vp_Timer.Handle handle = new vp_Timer.Handle();
        public void timerShow()
        {
            if (handle.Active)
            {
                // Writes the remaining seconds back into fightTimeLimit, truncated, so a later
                // ShowPlayFight starts from what is left. A 90 second limit read after 30.4
                // seconds becomes 59.
                GameMain.Instance.dataPool.shareFightData.fightTimeLimit = (int)handle.DurationLeft;
                timerLablel.text = vp_TimeUtility.TimeToString(handle.DurationLeft, false, true, true, false, false, false, ':');
            }
        }

        /// <summary>
        /// Hides every button, pause and speed included, for networked battles.
        /// </summary>
        public void CloseNetBattleBtn()//关闭联网战斗内暂停功能
        {
            foreach (var item in basePanel.btns)
            {
                item.gameObject.SetActive(false);
            }
        }

        public void CloseBtnsNewBattleGuide()// 关闭新手指引部分按钮
        {
            // Acts only when the game FSM is in the newBattleGuidefightStart state, compared by
            // name.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.newBattleGuidefightStart.ToString())
            {
               return;
            }
            foreach (var item in basePanel.btns)
            {
                item.SetActive(false);
            }
        }


        //母舰开火
        public void ShowShipFireResoultPanel()
        {
            // Hides the ship battle panel, opens the results popup and calls InitData so its two
            // CarrierState components know their sides before they start.
            shipBattlePanel.gameObject.SetActive(false);
            PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.CarrierBattleResultsPanel);
            panel.mRoot.GetComponent<CarrierBattleResultsPanel>().InitData();
        }

        public void ShowPlayFight()
        {
            // Re-applies the stored speed rate before the level enters its fight state.
            if (Singleton<GameDataManager>.Instance.gameData.bSpeedRate == GameDataManager.SpeedRate.ONE)
                Time.timeScale = SystemDataContant.gameOneSpeed;
            else
                Time.timeScale = SystemDataContant.gameTwoSpeed;
            CurLevelManager.current.SwitchState(CurLevelState.fight);
            //当开始战斗
            vp_Timer.In(GameMain.Instance.dataPool.shareFightData.fightTimeLimit, () =>
            {
                CurLevelManager.current.SwitchState(CurLevelState.end, CurLevelManager.ToEndSource.timeOut);
            }, handle);
        }

        public void HideShipFirePanel()
        {
            // Bound to StartFight in normal battles, so the result popup closes when fighting
            // begins.
            GameTools.ClosePanelID(PANEL_ID.CarrierBattleResultsPanel);
        }

        //敌方召唤技能
        public void ShowEnemySoulSkill(string invokerName, int invokerId, string skillName, bool isShipSkill = false)
        {
            // Fills the first inactive tip cell. When every cell is active, cell[0] is reused:
            // turning it off and on again gives its component a fresh enable with the new values.
            foreach (var item in basePanel.cell)
            {
                if (item.activeSelf)
                    continue;
                item.GetComponent<SoulSkillTip>().invokerName = invokerName;
                item.GetComponent<SoulSkillTip>().invokerId = invokerId;
                item.GetComponent<SoulSkillTip>().skillName = skillName;
                item.GetComponent<SoulSkillTip>().isShipSkill = isShipSkill;
                item.SetActive(true);
                return;
            }
            basePanel.cell[0].SetActive(false);
            basePanel.cell[0].GetComponent<SoulSkillTip>().invokerName = invokerName;
            basePanel.cell[0].GetComponent<SoulSkillTip>().invokerId = invokerId;
            basePanel.cell[0].GetComponent<SoulSkillTip>().skillName = skillName;
            basePanel.cell[0].GetComponent<SoulSkillTip>().isShipSkill = isShipSkill;
            basePanel.cell[0].SetActive(true);
        }

        //英灵死亡
        public void ShowSoulDeadTip(ConfigHeroVo heroVo, SideType sideType)
        {
            // GetComponentsInChildren without includeInactive skips inactive tips.
            SoulDeadTip[] scs = mRoot.transform.GetComponentsInChildren<SoulDeadTip>();
            List<SoulDeadTip> deadTips = scs.ToList<SoulDeadTip>();
            // At five or more found tips, the first one found is hidden and dropped, the rest move
            // up by their background height, and a new tip is added. For example, 5 tips become 4
            // shifted tips plus 1 new one.
            if (deadTips != null && deadTips.Count > 0)
            {
                if (deadTips.Count >= 5)
                {
                    deadTips[0].Hide();
                    deadTips.RemoveAt(0);
                }
                foreach (var item in deadTips)
                {
                    item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y + item.bg.height);
                }
            }
            // The new tip is created from the Iskilled_info prefab under the panel root and filled
            // by Create with the hero and side.
            GameObject item1 = GameTools.AddChildInitialize(mRoot.gameObject, "UI/DragItem/Battle/Iskilled_info", ".prefab", ResourceType.ASSET);
            item1.GetComponent<SoulDeadTip>().Create(heroVo, sideType);
        }
        #endregion

        #region update
        public override void OnUpdate()
        {
            // Runs the current state's per-frame hook, then refreshes the timer label whatever the
            // state.
            switch (curState)
            {
                case SubState.normal:
                    on_normal();
                    break;
                case SubState.pause:
                    on_pause();
                    break;
                case SubState.end:
                    on_end();
                    break;
            }
            timerShow();
        }
        #endregion

        #region state func
        public enum SubState
        {
            normal,
            pause,
            end
        }

        public SubState curState = SubState.normal;

        /// <summary>
        /// The normal and end hooks are empty here; subclasses can override them.
        /// </summary>
        public virtual void on_before_normal() { }
        public virtual void on_normal() { }
        public virtual void on_leave_normal() { }

        /// <summary>
        /// 进入暂停后
        /// </summary>
        public virtual void on_before_pause() 
        {
            // Entering pause stops the level, opens the option popup and subscribes its use and
            // cancel buttons; on_leave_pause undoes each step.
            CurLevelManager.current.GlobalStop();
            _optionPopWindow.gameObject.SetActive(true);
            _optionPopWindow.useBtnSignal += OnUseBtnClick;
            _optionPopWindow.cancelBtnSignal += OnCancelBtnClick;
        }
        public virtual void on_pause() 
        {
        }
        public virtual void on_leave_pause() 
        {
            CurLevelManager.current.GlobalResume();
            _optionPopWindow.useBtnSignal -= OnUseBtnClick;
            _optionPopWindow.cancelBtnSignal -= OnCancelBtnClick;
            _optionPopWindow.gameObject.SetActive(false);
            // After resume, a TWO rate reapplies double speed; any other rate is forced to ONE
            // without touching Time.timeScale.
            if (Singleton<GameDataManager>.Instance.gameData.bSpeedRate == GameDataManager.SpeedRate.TWO)
            {
                Time.timeScale = SystemDataContant.gameTwoSpeed;
            }
            else
            {
                Singleton<GameDataManager>.Instance.gameData.bSpeedRate = GameDataManager.SpeedRate.ONE;
            }
            string valuestr = "X" + (int)Singleton<GameDataManager>.Instance.gameData.bSpeedRate;
            add_speed_btn.GetComponent<UILabel>().text = valuestr;

        }

        public void OnUseBtnClick(GameObject btn)
        {
            // Use in the pause popup ends the battle; cancel returns to normal and so resumes
            // through on_leave_pause.
            SwitchState(SubState.end);
        }

        public void OnCancelBtnClick(GameObject btn)
        {
            SwitchState(SubState.normal);
        }

        public virtual void on_before_end()
        {
            // Ending by this path passes the justBack source, unlike the timer's timeOut.
            CurLevelManager.current.SwitchState(CurLevelState.end, CurLevelManager.ToEndSource.justBack);
        }

        public virtual void on_end() { }
        public virtual void on_leave_end() { }
        #endregion
    }
}
