/*
 * Drives the main-screen HUD of a Unity/NGUI game panel: player summary labels, red-dot badges,
 * the activity and recharge buttons, the chat preview and two collapsible button groups. OnEnable
 * rebuilds the whole screen in a fixed order, sends server requests for activity and recharge
 * state, and resets the per-visit timers. OnUpdate then polls every frame for the boss-activity
 * state, one-time secretary tips, the delayed second half of the bottom-button animation, and a
 * ten-second welfare badge check. Server and model callbacks come back through public methods and
 * event subscriptions. ShowAllAcitivty compares each new activity payload with the copy cached in
 * the shared MainUIModel to decide which red dots light. Button clicks all go through ClickBtn,
 * which dispatches on the clicked GameObject's name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using UnityEngine;
using DG.Tweening;

using JNDebugger;
using CyraNia.Resource;
using Core;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

/// <summary>
/// Reaches all of its widgets by fixed indexes into basePanel arrays (btns, label, view, sprite),
/// so the prefab's array order is part of this class's contract. For example btns[22] is the
/// first-recharge / advanced-gift slot, btns[26] is the activity zip toggle and label[5] is the
/// login-reward text.
/// </summary>
public class MainUI : PanelUnit
{
    /// <summary>
    /// Drives UpdateNonsense. OnEnable sets it false, the first timer tick sets it true, and from
    /// then on every tick hides normal_sprite[0].
    /// </summary>
    bool isShowNonsense = false;
    DateTime time;
    /// <summary>
    /// Hour-of-day window constants, re-read from the config pool on every ten-second welfare check
    /// in OnUpdate instead of being cached once.
    /// </summary>
    CfgConstVo cfgTime1;
    CfgConstVo cfgTime2;
    CfgConstVo cfgTimeInterval;

    #region

    /// <summary>
    /// Per-activity "something changed" flags. ShowAllAcitivty only ever sets them to true, and
    /// only GetAllActivityInfo clears them. They feed the three activity red dots recomputed at the
    /// end of ShowAllAcitivty.
    /// </summary>
    private bool isActCostGift = false;
    private bool isActBuildGold = false;
    private bool isActBuildDiamondSoul = false;
    private bool isActBuildDiamondEquip = false;
    private bool isActBuildRateSoul = false;
    private bool isActDailyRechargeGift = false;
    private bool isActDailyTotalRechargeGift = false;
    private bool isActTimeBuy = false;
    private bool isActTimeExchange = false;
    private bool isActPaymentActState = false;
    //添加运营怡情活动
    private bool isActAllActStateYunYing = false;
    private bool isActAllRechargeActState = false;
    //添加单个怡情活动
    private bool isActArena = false;
    //添加独家兑换
    private bool isActExclusiveExchange = false;
    //充值回馈
    private bool isActSingleRecharge = false;
    private bool isActContinuousRecharge = false;

    //充值回馈
    private bool isActRechargeGiftDiamond = false;
    private bool isActDailyTotalRechargeGiftDiamond = false;
    private bool isActSingleRechargeDiamond = false;

    /// <summary>
    /// These PlayerPrefs keys are built in field initializers from the role id, so
    /// DataPool.acountInfo must already be filled when the panel object is constructed. Each role
    /// on a device gets its own once-only tip flags.
    /// </summary>
    public string keyTipsOneBuild = GameTools.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsOneBuildNum");
    public string keyTipsTenBuild1 = GameTools.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsTenBuildNum1");
    public string keyTipsTenBuild2 = GameTools.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsTenBuildNum2");

    public string keyTipsMotherShipSkillUnlock = GameTools.GetArrStringToString("TipsSecretary", "_", Singleton<DataPool>.Instance.acountInfo.rolerId.ToString(), "_", "TipsMotherShipSkillUnlock");

    #endregion
    #region

    /// <summary>
    /// Named shortcuts into basePanel arrays. Any reordering of the prefab's grid, sprite or label
    /// lists silently points these at other widgets.
    /// </summary>
    public UIGrid talkGrid { get { return this.basePanel.grid[0]; } }
    public UI2DSprite spIcon { get { return this.basePanel.sprite[0]; } }
    public UI2DSprite spFrame { get { return this.basePanel.sprite[1]; } }

    public UILabel name { get { return this.basePanel.label[0]; } }
    public UILabel level { get { return this.basePanel.label[1]; } }
    public UILabel vipLevel { get { return this.basePanel.label[2]; } }
    public UILabel battlePowerLab { get { return this.basePanel.label[4]; } }

    public UISprite talkBg { get { return this.basePanel.normal_sprite[1]; } }

    /// <summary>
    /// Countdown for the welfare badge check in OnUpdate. InitWidget sets it to 0 so that the check
    /// runs on the first frame.
    /// </summary>
    float fBuGeitime = 10.0F;
    float fNonsenseTime = 10.0F;
    float fChatContentTime = 0.0F;

    /// <summary>
    /// Local position of GridZipBtn, captured in OnEnable. MoveActivityPosition lowers its y by
    /// half a cell per moved button, and setDurationTweenPosition measures its tween offsets from
    /// it.
    /// </summary>
    Vector3 gridPosition = Vector3.zero;
    bool bottomFlag = true;
    /// <summary>
    /// Realtime timestamp of the last "btnZip" click. -1 means no bottom animation is pending, and
    /// ShowBtnList returns at once in that case.
    /// </summary>
    float initBottomAnimateTime = -1;

    public GameObject bottomRightView;
    public GameObject bottomBtnListView;

    public GameObject actLeftView;
    public GameObject btnActViewParent;
    public GameObject gridZipBtn;
    /// <summary>
    /// Three badge-eligibility flags for the collapsed activity list. MoveActivityRubyList clears
    /// them from index 0 upward, and ShowRubyByActMore reads only index 0 (carnival) and index 2
    /// (cost gift).
    /// </summary>
    bool[] listMoreActivityRuby = new bool[] { true, true, true };

    /// <summary>
    /// Last boss-activity state applied to btns[18]. InitActivity only rebuilds the button when the
    /// model's curType differs from this value, and OnEnable resets it to BossNone to force a
    /// rebuild.
    /// </summary>
    ActivityModel.BossActivityType mBossType;
    bool isShowChatContent = true;
    /// <summary>
    /// Holds the rename panel spawned by FreshRoleInfo so that repeated role refreshes do not open
    /// a second one while it exists.
    /// </summary>
    GameObject heFuSetNameObj;

    #endregion

    /// <summary>
    /// Subscribes for the panel's whole lifetime rather than per enable, so a head-portrait update
    /// re-runs Show even while the panel is hidden. Release must remove the same handler.
    /// </summary>
    public override void Init()
    {
        Messenger.AddListener(NotifyTypes.UpdateHeadPortrait.ToString(), Show);
    }
    public override void Release()
    {
        Messenger.RemoveListener(NotifyTypes.UpdateHeadPortrait.ToString(), Show);
    }

    /// <summary>
    /// Routes every button in basePanel.btns to ClickBtn, which tells them apart only by GameObject
    /// name. The Find paths below must match the prefab hierarchy, or the .gameObject access
    /// throws.
    /// </summary>
    public override void InitWidget()
    {
        foreach (GameObject item in this.basePanel.btns)
        {
            UIEventListener.Get(item).onClick += ClickBtn;
        }
        // Zero makes the welfare check in OnUpdate run on the very first frame instead of after
        // ten seconds.
        fBuGeitime = 0;

        this.bottomRightView = mRoot.transform.Find("BottomRight/panelZipBtn").gameObject;
        this.bottomBtnListView = mRoot.transform.Find("Bottom/btnList").gameObject;

        this.actLeftView = mRoot.transform.Find("activityRewardList/btnParent/panelZipBtn").gameObject;
        this.btnActViewParent = mRoot.transform.Find("activityRewardList/btnParent").gameObject;
        this.gridZipBtn = mRoot.transform.Find("activityRewardList/btnParent/panelZipBtn/visibleDistrict/GridZipBtn").gameObject;
    }

    /// <summary>
    /// Runs every frame. The bottom-animation follow-up, secretary tips and boss button are polled
    /// before the ten-second welfare check, and the task-tip blink is updated last.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();
        ShowBtnList();
        ShowTipsSecretary();

        InitActivity();

        // Adding 10 back below, instead of resetting to 10, keeps the checks on a ten-second
        // cadence even when a frame overshoots zero.
        fBuGeitime -= Time.deltaTime;
        if (fBuGeitime <= 0)
        {
            this.time = GameTools.GetDateTimeFromServerTime();
            cfgTime1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.WEAL_ENERGY_TM_POINT_1);
            cfgTime2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.WEAL_ENERGY_TM_POINT_2);
            cfgTimeInterval = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.WEAL_ENERGY_TM_INTERVAL);
            // The window is [point, point + interval) in server-clock hours and is tested for two
            // start points. For example, point 12 with interval 2 matches hours 12 and 13 but not
            // 14. Inside a window the ENERGY red dot alone is enough to show view[2]. Otherwise,
            // and outside the windows, view[2] follows the same OR of welfare red dots that
            // UpdateIcon uses for the Activity view.
            if ((this.time.Hour >= cfgTime1.value && this.time.Hour < (cfgTime1.value + cfgTimeInterval.value))
                || (this.time.Hour >= cfgTime2.value && this.time.Hour < (cfgTime2.value + cfgTimeInterval.value)))
            {
                if (GameTools.GetRubyView(RubyType.ENERGY))
                {
                    this.basePanel.view[2].SetActive(true);
                }
                else
                {
                    this.basePanel.view[2].SetActive(false);
                    if (GameTools.GetRubyView(RubyType.SIGN) || GameTools.GetRubyView(RubyType.GROW_FUND) || GameTools.GetRubyView(RubyType.ENERGY) || GameTools.GetRubyView(RubyType.ONLINE_GIFT) || GameTools.ShowWealLevelRuby() || GameTools.ShowWealLoginRuby() || GameTools.ShowWealDialRuby())
                    {
                        this.basePanel.view[2].SetActive(true);
                    }
                    else
                    {
                        this.basePanel.view[2].SetActive(false);
                    }
                }
            }
            else
            {
                this.basePanel.view[2].SetActive(false);
                if (GameTools.GetRubyView(RubyType.SIGN) || GameTools.GetRubyView(RubyType.GROW_FUND) || GameTools.GetRubyView(RubyType.ENERGY) || GameTools.GetRubyView(RubyType.ONLINE_GIFT) || GameTools.ShowWealLevelRuby() || GameTools.ShowWealLoginRuby() || GameTools.ShowWealDialRuby())
                {
                    this.basePanel.view[2].SetActive(true);
                }
                else
                {
                    this.basePanel.view[2].SetActive(false);
                }
            }
            fBuGeitime += 10.0F;
        }

        // Called every frame so the task-tip badge timer keeps running independently of the
        // ten-second welfare check.
        UpdateNonsense();
    }

    /// <summary>
    /// Takes the head of TopMsg only if it has a sender, and writes "name: message" into label[3].
    /// Resetting the timer to 0 and isShowChatContent to false makes the next
    /// showChatContentWithTwoSecond tick skip hiding, so the line stays up for about one ten-second
    /// period. The deactivate/activate pair restarts anything on label[3] that reacts to being
    /// enabled.
    /// </summary>
    private void showChatContentFromRole()
    {
        if (Singleton<ChatModel>.Instance.TopMsg.Count > 0 && Singleton<ChatModel>.Instance.TopMsg.Peek().fromRole != null)
        {
            ChatUnit unitChat = Singleton<ChatModel>.Instance.TopMsg.Dequeue();
            this.basePanel.label[3].text = GameTools.GetArrStringToString(unitChat.fromRole.name, ": ", unitChat.message);
            fChatContentTime = 0;
            isShowChatContent = false;
            this.basePanel.label[3].gameObject.SetActive(false);
            this.basePanel.label[3].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Rebuilds the mini chat list in talkGrid from allMag. The chatType argument only matches the
    /// Messenger signal's signature and is not read. With no messages the preview background is
    /// hidden and the grid is left as it is.
    /// </summary>
    public void ShowChatContent(ChatType chatType)
    {
        if (Singleton<ChatModel>.Instance.allMag.Count > 0)
        {
            talkBg.gameObject.SetActive(true);

            ArrayList chatContentList = new ArrayList();
            // Walks backwards from the newest message, taking at most curChatMainPanelMaxLimit
            // entries. With 5 messages and a limit of 3 it takes indexes 4, 3 and 2.
            for (int i = 0; i < Singleton<ChatModel>.Instance.allMag.Count && i < SystemDataContant.curChatMainPanelMaxLimit; i++)
            {
                chatContentList.Add(new object[] { Singleton<ChatModel>.Instance.allMag[Singleton<ChatModel>.Instance.allMag.Count - 1 - i] });
            }

            // Reversing puts the picked messages back in chronological order (2, 3, 4 in the
            // example above). Each entry is wrapped in its own object[] because that is the
            // per-item argument shape passed to SpawnDragItems.
            chatContentList.Reverse();

            string prePathChatBarMini = GameTools.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.chatBarMini);
            // The spawn coroutine is hosted on GameMain's MonoBehaviour rather than on this panel,
            // so its lifetime follows GameMain's object.
            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(this.talkGrid, chatContentList, prePathChatBarMini, 1, null, null));
        }
        else
        {
            talkBg.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Ten-second timer for the chat preview label. When a tick fires while isShowChatContent is
    /// true, label[3] is hidden. Then the flag is set back to true, so a line shown by
    /// showChatContentFromRole survives exactly one tick.
    /// </summary>
    private void showChatContentWithTwoSecond()
    {
        fChatContentTime -= Time.deltaTime;
        if (fChatContentTime <= 0)
        {
            if (isShowChatContent)
            {
                this.basePanel.label[3].gameObject.SetActive(false);
            }

            isShowChatContent = true;
            fChatContentTime += 10;
        }
    }

    /// <summary>
    /// URLs for the three recharge web buttons, decoded from the server responses below and opened
    /// by ClickBtn. Each keeps its previous value when a response falls outside its active window.
    /// </summary>
    [SerializeField]
    string urlGetActRechargeCumulativeServer = string.Empty;
    [SerializeField]
    string urlGetActRechargeGiveGaoDa = string.Empty;
    [SerializeField]
    string urlGetActRechargeRank = string.Empty;
    /// <summary>
    /// The button is shown only while start &lt; now &lt; end on the client's view of server time,
    /// with both bounds excluded. The payload URL arrives Base64-encoded and is turned into text
    /// with Encoding.Default.
    /// </summary>
    public void OnResponseGetActRechargeCumulativeServer(GetActRechargeCumulativeServerResponse res)
    {
        if (res.start < GameTools.GetServerTimeToCliend() && res.end > GameTools.GetServerTimeToCliend())
        {
            this.basePanel.btns[35].SetActive(true);
            byte[] bytes = System.Convert.FromBase64String(res.url);
            urlGetActRechargeCumulativeServer = Encoding.Default.GetString(bytes);
        }
        else
        {
            this.basePanel.btns[35].SetActive(false);
        }
    }
    public void OnResponseGetActRechargeGiveGaoDa(GetActRechargeGiveGaoDaResponse res)
    {
        if (res.start < GameTools.GetServerTimeToCliend() && res.end > GameTools.GetServerTimeToCliend())
        {
            this.basePanel.btns[34].SetActive(true);
            byte[] bytes = System.Convert.FromBase64String(res.url);
            urlGetActRechargeGiveGaoDa = Encoding.Default.GetString(bytes);
        }
        else
        {
            this.basePanel.btns[34].SetActive(false);
        }
    }
    public void OnResponseGetActRechargeRank(GetActRechargeRankResponse res)
    {
        if (res.start < GameTools.GetServerTimeToCliend() && res.end > GameTools.GetServerTimeToCliend())
        {
            this.basePanel.btns[33].SetActive(true);
            byte[] bytes = System.Convert.FromBase64String(res.rank_url);
            urlGetActRechargeRank = Encoding.Default.GetString(bytes);
        }
        else
        {
            this.basePanel.btns[33].SetActive(false);
        }
    }

    /// <summary>
    /// Only sends the three requests on the two platform types checked here. The platform is read
    /// from GameMain for one and from PlatformManager for the other. Button visibility is decided
    /// later, when the matching OnResponse handler runs.
    /// </summary>
    public void ShowBtnRecharge()
    {
        if (GameMain.Instance.platform_type != PLATFORM_TYPE.PLATFORM_R2 && PlatformManager.platform_type != PLATFORM_TYPE.PLT_R2G_IOS)
        {
            return;
        }

        GGameMsgProcess.GetInstance().SendGetActRechargeRank();
        GGameMsgProcess.GetInstance().SendGetActRechargeGiveGaoDa();
        GGameMsgProcess.GetInstance().SendGetActRechargeCumulativeServer();
    }

    /// <summary>
    /// Rebuilds the screen on every enable. The order matters: gridPosition is captured before
    /// ShowRechargeActivityByYourself and MoveActivityPosition adjust it, and initActBtnsView then
    /// measures its tween from the adjusted value.
    /// </summary>
    public override void OnEnable()
    {
        ShowBtnRecharge();
        GetAllActivityInfo();

        ShowChatContent(ChatType.CHAT_WORLD);

        ShowChangeName();

        //登录奖励
        ShowLoginRewardBtn();

        UpdateChatRuby();
        UpdateBagRuby();

        // The current state is cast to MainScene_gamsStartState. In any other state the cast
        // gives null and the guide is not triggered. The guide does not resume when returning
        // from a dungeon or from the arena.
        MainScene_gamsStartState startState = Singleton<GameStateManager>.Instance.fsm.curState as MainScene_gamsStartState;
        if (startState != null && startState.resumeModule != MainScene_gamsStartState.ResumeMoudle._ectype && startState.resumeModule != MainScene_gamsStartState.ResumeMoudle._arena)
        {
            //触发系统引导
            if (GameMain.Instance.systemGuideMgr != null)
                GameMain.Instance.systemGuideMgr.ExecuteNextGuide();
        }

        // Captured here, and not in InitWidget, so that every visit starts from the grid's current
        // local position before the shifts below change it.
        gridPosition = gridZipBtn.transform.localPosition;

        ShowAnimateByBattleBtn();
        ShowRechargeActivityByYourself();

        //关闭七天狂欢节
        closeCarnivalBtn();
        initOperationActBtn();
        InitLimitRewardActBtn();
        //是否开启了进阶礼包按钮
        if (!this.basePanel.btns[22].activeSelf)
        {
            // When btns[22] ended up hidden, the first button in the zip grid is moved into its
            // slot. The grid's tween start is also lowered to match.
            MoveActivityPosition();
        }
        // Must follow MoveActivityPosition because it computes the zip tween from the
        // already-shifted gridPosition.
        initActBtnsView();

        // Forces InitActivity to rebuild the boss button on the next frame whatever the current
        // boss state is.
        this.mBossType = ActivityModel.BossActivityType.BossNone;
        InitView();
        UpdateIcon(null);
        isShowNonsense = false;
        fNonsenseTime = 0;
        this.basePanel.normal_sprite[0].gameObject.SetActive(true);
        fChatContentTime = 0.0F;
        isShowChatContent = true;

        ShowFocusOnFacebookBtn();
    }

    /// <summary>
    /// The first assignment decides btns[30] for the two platform types checked there, requiring
    /// that the gift is not yet claimed and the exchange-code state flag is set. The second block
    /// can only turn the button on for its three platform types, never off.
    /// </summary>
    public void ShowFocusOnFacebookBtn()
    {
        //faceBook平台
        this.basePanel.btns[30].SetActive((GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS) && !Singleton<RoleModel>.Instance.is_facebook_gift && Singleton<RoleModel>.Instance.exchangeCodeState.facebook_state);
        //新马泰平台
        if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
        {
            if (Singleton<RoleModel>.Instance.exchangeCodeState.facebook_state)
                this.basePanel.btns[30].SetActive(true);
        }
    }

    /// <summary>
    /// Opens the naming panel only during the newBattleGuidefightStart state and only when
    /// union_name is exactly the empty string. string.Empty.Equals(null) is false, so a null name
    /// does not trigger it.
    /// </summary>
    private void ShowChangeName()
    {
        if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.newBattleGuidefightStart.ToString() && string.Empty.Equals(Singleton<DataPool>.Instance.roleInfo.union_name))
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3192), 0f, false);
            GameObject obj = GameTools.AddChildInitialize(MainScene.instance.gameObject, GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.SetNamePanel), ".prefab", ResourceType.ASSET, false);
            obj.GetComponent<SetNamePanel>().SetOpenTypePanel(true);
        }
    }

    /// <summary>
    /// btns[28] is shown only when the role level reaches client constant 81 and the
    /// login-reward-open red dot is set. Only then are its two labels refreshed.
    /// </summary>
    private void ShowLoginRewardBtn()
    {
        if (Singleton<DataPool>.Instance.roleInfo.level >= GameTools.GetConstForClientValue(81))
        {
            if (GameTools.GetRubyView(RubyType.ACT_LOGIN_REWARD_IS_OPEN))
            {
                ShowLoginRewardBtnLabel();
                ShowLoginRewardBtnRewardLabel();
                this.basePanel.btns[28].SetActive(true);
            }
            else
            {
                this.basePanel.btns[28].SetActive(false);
            }
        }
        else
        {
            this.basePanel.btns[28].SetActive(false);
        }
    }

    /// <summary>
    /// Picks the label by days until the next claim: 0 uses text 3174, 1 uses 3172, and 2 or more
    /// uses 3173 with the day count inserted. A negative value leaves the label empty. UpdateIcon
    /// may later overwrite this label with 3174.
    /// </summary>
    private void ShowLoginRewardBtnLabel()
    {
        string value = string.Empty;
        int intervalDay = Singleton<DataPool>.Instance.roleModel.login_reward_next_receive_need_day;
        if (intervalDay == 0)
        {
            value = GameTools.GetErrCodeText(3174);
        }
        else if (intervalDay == 1)
        {
            value = GameTools.GetErrCodeText(3172);
        }
        else if (intervalDay > 1)
        {
            value = GameTools.GetErrCodeText(3173, intervalDay.ToString());
        }
        this.basePanel.label[5].text = value;
    }

    /// <summary>
    /// If no config entry matches the claimable id, label[6] keeps whatever text it had before.
    /// </summary>
    private void ShowLoginRewardBtnRewardLabel()
    {
        int rewardId = Singleton<DataPool>.Instance.roleModel.login_reward_can_receive_id;
        Cfg_Login_Reward getVo = GameMain.Instance.staticDataPool.configLoginRewardPool.GetLoginRewardVoById(rewardId);
        if (getVo != null)
        {
            this.basePanel.label[6].text = getVo.reward_name;
        }
    }

    /// <summary>
    /// The battle-button animation controller runs only while the role is below the level in client
    /// constant 63.
    /// </summary>
    private void ShowAnimateByBattleBtn()
    {
        this.basePanel.otherController[0].SetActive((Singleton<DataPool>.Instance.roleModel.level < GameTools.GetConstForClientValue(63)));
    }

    /// <summary>
    /// Called every frame from OnUpdate. Each tip relies on its PlayerPrefs flag to fire only once
    /// per role on this device.
    /// </summary>
    private void ShowTipsSecretary()
    {
        TipsSecretaryToBuild();

        TipsSecretaryToMotherShipSkillUnlock();
    }

    //解锁母舰技能
    private void TipsSecretaryToMotherShipSkillUnlock()
    {
        // Shows the skill-unlock tip the first time the configured ship skill can be unlocked,
        // then stores 1 so later frames skip it.
        if (PlayerPrefs.GetInt(keyTipsMotherShipSkillUnlock, 0) == 0 && GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId, SystemDataContant.tipsMotherShipSkillIndex))
        {
            Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_mother_ship_skill_unlock, null, null);
            PlayerPrefs.SetInt(keyTipsMotherShipSkillUnlock, 1);
        }
    }

    //建造
    private void TipsSecretaryToBuild()
    {
        // Both ten-build tips need enough diamonds (client constant 52) and fire only while
        // manuTenNum exactly equals the configured count, so they are missed if the count never
        // equals that value during a frame. Each has its own once-only key.
        if (Singleton<DataPool>.Instance.roleInfo.diamond >= GameTools.GetConstForClientValue(52))
        {
            if (SystemDataContant.tipsTenBuildNum1 == Singleton<DataPool>.Instance.roleInfo.manuTenNum)
            {
                if (PlayerPrefs.GetInt(keyTipsTenBuild1, 0) == 0)
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_ten_diamond_build, null, null);
                    PlayerPrefs.SetInt(keyTipsTenBuild1, 1);
                }
            }
            if (SystemDataContant.tipsTenBuildNum2 == Singleton<DataPool>.Instance.roleInfo.manuTenNum)
            {
                if (PlayerPrefs.GetInt(keyTipsTenBuild2, 0) == 0)
                {
                    Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_ten_diamond_build, null, null);
                    PlayerPrefs.SetInt(keyTipsTenBuild2, 1);
                }
            }
        }

        // The one-build tip uses constant 51 as the diamond threshold and needs manuSingleNum to
        // equal tipsOneBuildNum exactly, with the same once-only flag pattern.
        if ((PlayerPrefs.GetInt(keyTipsOneBuild, 0) == 0 && Singleton<DataPool>.Instance.roleInfo.diamond >= GameTools.GetConstForClientValue(51)) && SystemDataContant.tipsOneBuildNum == Singleton<DataPool>.Instance.roleInfo.manuSingleNum)
        {
            Singleton<SceneMgr>.Instance.CreateTipsSecretary(TipsSecretary.TipsSecretaryType.tip_one_diamond_build, null, null);
            PlayerPrefs.SetInt(keyTipsOneBuild, 1);
        }
    }

    /// <summary>
    /// With needCloseVIP both recharge buttons (btns[22] and btns[23]) are hidden and the activity
    /// badge flags are trimmed. Otherwise showFirstRewardPic decides what btns[22] shows.
    /// </summary>
    private void ShowRechargeActivityByYourself()
    {
        if (GameMain.Instance.needCloseVIP)
        {
            this.basePanel.btns[23].gameObject.SetActive(false);
            this.basePanel.btns[22].gameObject.SetActive(false);
            MoveActivityRubyList();
        }
        else
        {
            showFirstRewardPic();
        }
    }

    /// <summary>
    /// While the task-tip red dot is set, normal_sprite[0] stays visible until the first tick after
    /// enable and is then hidden on every 1.5-second tick. Traced: OnEnable sets the timer to 0, so
    /// the first frame shows it and sets isShowNonsense. About 1.5 s later it is shown and hidden
    /// in the same call, and stays hidden.
    /// </summary>
    private void UpdateNonsense()
    {
        if (GameTools.GetRubyView(RubyType.TASK_TIP))
        {
            fNonsenseTime -= Time.deltaTime;
            if (fNonsenseTime <= 0)
            {
                this.basePanel.normal_sprite[0].gameObject.SetActive(true);

                if (isShowNonsense)
                {
                    this.basePanel.normal_sprite[0].gameObject.SetActive(false);
                }

                isShowNonsense = true;
                fNonsenseTime += 1.5F;
            }
        }
        else
        {
            this.basePanel.normal_sprite[0].gameObject.SetActive(false);
        }
    }

    private void showFirstRewardPic()
    {
        bool isShowFirstGift = true;
        //首充已过期
        if (GameMain.Instance.dataPool.acountInfo.is_first_recharge && GameMain.Instance.dataPool.acountInfo.first_recharge_gift)
        {
            // The first-recharge gift stops being offered only when both account flags are true.
            isShowFirstGift = false;
        }

        // With neither gift on offer the slot is hidden and the badge flags are trimmed. OnEnable
        // then sees btns[22] inactive and pulls a zip-grid button into the slot.
        if (!isShowFirstGift && !GameMain.Instance.dataPool.acountInfo.is_overflow_gift)
        {
            this.basePanel.btns[22].gameObject.SetActive(false);
            MoveActivityRubyList();
        }

        //进阶礼包开启判定
        if (GameMain.Instance.dataPool.acountInfo.is_overflow_gift)
        {
            // The advanced-gift look is applied first. If the first-gift block below also runs,
            // its sprites overwrite these, but the label text set here remains.
            this.basePanel.btns[22].gameObject.SetActive(true);
            this.basePanel.btns[22].GetComponent<UISprite>().spriteName = "jinjielibao";
            this.basePanel.btns[22].GetComponent<UIButton>().normalSprite = "jinjielibao";
            this.basePanel.btns[22].GetComponent<UIButton>().pressedSprite = "jinjielibao";

            var muticalLabel = this.basePanel.label[7].GetComponent<UILabelMultiLanguage>();
            // A missing language component ends the method here, so the first-gift sprite block
            // below is skipped in that case.
            if (!muticalLabel)
            {
                Debugger.LogError("-- silent --  进阶礼包 lable 缺少 UILabelMultiLanguage 组件");
                return;
            }
            muticalLabel.idTable = 51296;
            muticalLabel.SetUILabelContent();
        }

        if (isShowFirstGift)
        {
            this.basePanel.btns[22].gameObject.SetActive(true);
            UISprite sp = this.basePanel.btns[22].GetComponent<UISprite>();
            UIButton btnContent = this.basePanel.btns[22].GetComponent<UIButton>();
            sp.spriteName = "shouchonglibao";
            //首充图片命名需根据版本修改
            btnContent.normalSprite = "shouchonglibao";
            btnContent.pressedSprite = "shouchonglibao";
        }
    }

    /// <summary>
    /// Moves the zip grid's first child into btns[22]'s parent at btns[22]'s local position, then
    /// lowers both the grid tween's from.y and gridPosition.y by half a cell. For example,
    /// cellHeight 80 lowers them by 40. If the moved button is inactive it recurses and moves the
    /// next first child, until an active one fills the slot or the grid is empty.
    /// </summary>
    private void MoveActivityPosition()
    {
        UIGrid grid = gridZipBtn.GetComponent<UIGrid>();
        if (grid.transform.childCount > 0)
        {
            Transform tempTransParent = this.basePanel.btns[22].transform.parent;
            Transform comfirmTrans = grid.transform.GetChild(0);
            //改变首充，进阶的位置
            comfirmTrans.SetParent(tempTransParent);
            comfirmTrans.localPosition = this.basePanel.btns[22].transform.localPosition;

            //开始移动等级奖励位置
            UIGrid zipGrid = gridZipBtn.GetComponent<UIGrid>();
            float value = zipGrid.cellHeight * 0.5f;

            gridZipBtn.GetComponent<TweenPosition>().from.y = gridPosition.y - value;
            gridPosition.y -= value;

            if (!comfirmTrans.gameObject.activeSelf)
            {
                MoveActivityPosition();
            }
        }
    }

    private void MoveActivityRubyList()
    {
        // Clears the first (3 - childCount) flags. With one button left in the grid, count is 2,
        // so flags 0 and 1 become false and flag 2 stays. With three or more children nothing
        // changes.
        int count = this.listMoreActivityRuby.Length - gridZipBtn.GetComponent<UIGrid>().transform.childCount;
        for (int i = 0; i < count; i++)
        {
            listMoreActivityRuby[i] = false;
        }
    }

    //7日狂欢节
    private void closeCarnivalBtn()
    {
        // The day count runs from midnight of the role-creation date on the client's server-time
        // clock. Created on day D at 23:00 and checked at D+7 10:00 gives 7 whole days + 1 = 8,
        // which hides the carnival button. This method only hides btns[24] and never shows it.
        int openTime = GameMain.Instance.dataPool.roleCreateTime;
        DateTime timeString = GameTools.GetDateTimeFromNeedServerTime(openTime);
        DateTime baseTimeString = new DateTime(timeString.Year, timeString.Month, timeString.Day);
        DateTime serverTime = GameTools.GetDateTimeFromServerTime();
        int timeDay = (int)(serverTime - baseTimeString).TotalSeconds;
        timeDay = (timeDay / (60 * 60 * 24)) + 1;
        Debugger.Log("-- silent -- main ui open day = " + timeDay);
        if (timeDay > 7)
        {
            this.basePanel.btns[24].SetActive(false);
        }
    }

    /// <summary>
    /// btns[15] visibility is also read by ShowAllAcitivty, which lights BtnYunYingRuby only while
    /// this button is active.
    /// </summary>
    public void initOperationActBtn()
    {
        if (GameMain.Instance.dataPool.acountInfo.is_open_operation_activity.is_open)
        {
            this.basePanel.btns[15].SetActive(true);
        }
        else
        {
            this.basePanel.btns[15].SetActive(false);
        }
    }

    /// <summary>
    /// Simply mirrors the account's recharge-gift-open flag onto btns[36].
    /// </summary>
    public void InitLimitRewardActBtn()
    {
        if (GameMain.Instance.dataPool.acountInfo.is_recharge_gift_open)
        {
            this.basePanel.btns[36].SetActive(true);
            return;
        }
        else
        {
            this.basePanel.btns[36].SetActive(false);
        }
    }

    #region Update Ruby

    /// <summary>
    /// The argument is ignored. It exists so the method can be the dataPool.updataReddot handler.
    /// Each call respawns the character portrait through UILiHuiManager and re-evaluates every
    /// main-screen red dot from the current ruby state.
    /// </summary>
    private void UpdateIcon(object obj)
    {
        Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(mRoot, GameMain.Instance.dataPool.roleModel.avatarId, UI_LiHui_Source.BookSoul, GameMain.Instance.dataPool.roleModel.fashion);

        if (GameTools.GetRubyView(RubyType.DAILY_TASK) || GameTools.GetRubyView(RubyType.ACHIEVEMENT))
        {
            this.basePanel.view[(int)PanelView.Soul].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Soul].SetActive(false);
        }

        if (GameTools.GetRubyView(RubyType.GOLD_MANU) || GameTools.GetRubyView(RubyType.DIAMOND_MANU) || GameTools.GetRubyView(RubyType.EQUIP_MANU))
        {
            this.basePanel.view[(int)PanelView.Ship].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Ship].SetActive(false);
        }

        if (GameTools.GetRubyView(RubyType.SIGN) || GameTools.GetRubyView(RubyType.GROW_FUND) || GameTools.GetRubyView(RubyType.ENERGY) || GameTools.GetRubyView(RubyType.ONLINE_GIFT) || GameTools.ShowWealLevelRuby() || GameTools.ShowWealLoginRuby() || GameTools.ShowWealDialRuby())
        {
            this.basePanel.view[(int)PanelView.Activity].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Activity].SetActive(false);
        }

        if (GameTools.GetRubyView(RubyType.SYSTEM_MAIL))
        {
            this.basePanel.btns[13].GetComponent<UISprite>().color = Color.white;
            this.basePanel.view[(int)PanelView.Mail].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Mail].SetActive(false);
            this.basePanel.btns[13].GetComponent<UISprite>().color = Color.black;
        }

        if (GameTools.GetHeroStrengSatisfy() || GameTools.GetSoulSkillUnlock())
        {
            this.basePanel.view[(int)PanelView.Army].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Army].SetActive(false);
        }

        if (ActivityRuby())
        {
            this.basePanel.view[(int)PanelView.Nonsense].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Nonsense].SetActive(false);
        }

        CfgConstVo cfgVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.JINGJICHANG_OPEN_LEVEL);
        // The arena dot needs both the open level from JINGJICHANG_OPEN_LEVEL and the attack-count
        // red dot.
        if (Singleton<DataPool>.Instance.roleInfo.level >= cfgVo.value)
        {
            if (GameTools.GetRubyView(RubyType.ARENA_ATK_NUM))
            {
                this.basePanel.view[(int)PanelView.Arena].SetActive(true);
            }
            else
            {
                this.basePanel.view[(int)PanelView.Arena].SetActive(false);
            }
        }
        else
        {
            this.basePanel.view[(int)PanelView.Arena].SetActive(false);
        }

        if (GameTools.GetRubyView(RubyType.FIRST_RECHARGE))
        {
            this.basePanel.view[(int)PanelView.FirstReward].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.FirstReward].SetActive(false);
        }
        CfgConstVo cfgZhengFU = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EVENT_OPEN_LEVEL);
        CfgConstVo cfgYuanZheng = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_OPEN_LEVEL);
        CfgConstVo cfgYiWai = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EXPEDITION_OPEN_LEVEL);
        // The battle badge widens with level tiers, checked from expedition to tower to event.
        // With example thresholds 20/30/40, level 25 checks only EXPEDITION, level 35 adds
        // TOWER_ATK_NUM, and level 45 also adds EVENT_ATK_NUM. The tiers only nest like this if
        // the configured levels ascend in that order.
        if (Singleton<DataPool>.Instance.roleInfo.level < cfgYiWai.value)
        {
            this.basePanel.view[(int)PanelView.BattleArmy].SetActive(false);
        }
        else if (Singleton<DataPool>.Instance.roleInfo.level < cfgYuanZheng.value)
        {
            if (GameTools.GetRubyView(RubyType.EXPEDITION))
            {
                this.basePanel.view[(int)PanelView.BattleArmy].SetActive(true);
            }
            else
            {
                this.basePanel.view[(int)PanelView.BattleArmy].SetActive(false);
            }
        }
        else if (Singleton<DataPool>.Instance.roleInfo.level < cfgZhengFU.value)
        {
            if (GameTools.GetRubyView(RubyType.EXPEDITION) || GameTools.GetRubyView(RubyType.TOWER_ATK_NUM))
            {
                this.basePanel.view[(int)PanelView.BattleArmy].SetActive(true);
            }
            else
            {
                this.basePanel.view[(int)PanelView.BattleArmy].SetActive(false);
            }
        }
        else
        {
            if (GameTools.GetRubyView(RubyType.EXPEDITION) || GameTools.GetRubyView(RubyType.TOWER_ATK_NUM) || GameTools.GetRubyView(RubyType.EVENT_ATK_NUM))
            {
                this.basePanel.view[(int)PanelView.BattleArmy].SetActive(true);
            }
            else
            {
                this.basePanel.view[(int)PanelView.BattleArmy].SetActive(false);
            }
        }

        //右下角母舰按钮红点
        if (IsShipRuby())
        {
            this.basePanel.view[(int)PanelView.BtnShipRuby].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.BtnShipRuby].SetActive(false);
        }

        //好友申请红点
        if (GameTools.GetRubyView(RubyType.FRIEND_NEW_APPLY))
        {
            this.basePanel.view[(int)PanelView.BtnFriendApplyRuby].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.BtnFriendApplyRuby].SetActive(false);
        }

        //公会红点
        if (GameTools.GetRubyView(RubyType.GUILD_NEW_MESSAGE) || GameTools.GetRubyView(RubyType.UNION_INVITE) || GameTools.GetRubyByGuildDissolve() || GameTools.GetRubyByGuildDissolveFinish() || GameTools.GetRubyByGuildAddSuccess())
        {
            this.basePanel.view[(int)PanelView.BtnGuildRuby].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.BtnGuildRuby].SetActive(false);
        }

        //活动红点
        if (GameTools.GetRubyView(RubyType.ACT_WEEK_MONTH_CARD) || GameTools.GetRubyView(RubyType.ACT_VIP_RECHARGE_GIFT) || GameTools.GetRubyView(RubyType.ACT_GROW_FUND) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT) || GameTools.GetRubyView(RubyType.ACT_LUCK_PACKAGE) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE)
            || GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD) || GameTools.GetRubyView(RubyType.CONTINUOUS_RECHARGE_REWARD) ||
            GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT_DIAMOND) ||
            GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE_DIAMOND) ||
            GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD_DIAMOND))
        {
            this.basePanel.view[(int)PanelView.BtnActivityRuby].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.BtnActivityRuby].SetActive(false);
        }

        //首充
        if (GameTools.GetRubyView(RubyType.FIRST_RECHARGE))
        {
            this.basePanel.view[(int)PanelView.FirstReward].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.FirstReward].SetActive(false);
        }
        //七日狂欢节
        if (CarnivalRuby())
        {
            this.basePanel.view[(int)PanelView.Carnival].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Carnival].SetActive(false);
        }

        // Re-evaluated here so that the collapsed-list badge tracks the red dots just computed.
        ShowRubyByActMore();

        //登录奖励显示
        if (GameTools.GetRubyView(RubyType.ACT_LOGIN_REWARD_IS_RECEIVE))
        {
            // When the reward is claimable, label[5] is forced to text 3174, overriding the
            // day-count text set by ShowLoginRewardBtnLabel.
            this.basePanel.view[17].SetActive(true);
            this.basePanel.label[5].text = GameTools.GetErrCodeText(3174);
        }
        else
        {
            this.basePanel.view[17].SetActive(false);
        }

        if (GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT))
        {
            this.basePanel.view[21].SetActive(true);
        }
        else
        {
            this.basePanel.view[21].SetActive(false);
        }
    }

    /// <summary>
    /// Listens to three bag-related notifications (see OnAddListener) and toggles view[15] from
    /// BagRuby.
    /// </summary>
    public void UpdateBagRuby()
    {
        if (BagRuby())
        {
            this.basePanel.view[15].SetActive(true);
        }
        else
        {

            this.basePanel.view[15].SetActive(false);
        }
    }

    /// <summary>
    /// The chat badge shows when there are any unread private or guild messages. It is refreshed on
    /// last-read and add-sign notifications.
    /// </summary>
    public void UpdateChatRuby()
    {
        if (Singleton<ChatModel>.Instance.notReadPrivateMsgCount > 0 || Singleton<ChatModel>.Instance.notReadGuildMsgCount > 0)
        {
            this.basePanel.view[(int)PanelView.Chat].SetActive(true);
        }
        else
        {
            this.basePanel.view[(int)PanelView.Chat].SetActive(false);
        }
    }

    /// <summary>
    /// True when the bag has either a usable item or a fragment according to GameTools.
    /// </summary>
    public bool BagRuby()
    {
        if (GameTools.GetRubyByBagHasItem() || GameTools.GetRubyByBagHasFrament())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The three skill and pack checks light the ship badge on their own. The build-ship and
    /// equipment part is additionally gated by SHIP_START_LEVEL.
    /// </summary>
    public bool IsShipRuby()
    {
        bool isSkillCanUnlock = GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId, SystemDataContant.tipsMotherShipSkillIndex);
        bool isSkillCanUpLevel = GameTools.GetMotherShipSkillHaveEmpty();

        bool isCanPack = GameTools.ShipZhiZaoRuby();

        CfgConstVo cvo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHIP_START_LEVEL);
        bool isLevelFit = Singleton<DataPool>.Instance.roleInfo.level >= cvo.value;
        bool isBtnKhakiRuby = isLevelFit && (GameTools.GetRubyView(RubyType.BUILD_SHIP) || GameTools.ShipZhuangBeiRuby());

        return (isSkillCanUnlock || isSkillCanUpLevel || isCanPack) ? true : isBtnKhakiRuby;
    }

    /// <summary>
    /// Scans RubyType values 24 through 39 inclusive (16 values) by integer cast, so this depends
    /// on the carnival entries keeping those enum numbers. It stops at the first set one.
    /// </summary>
    public bool CarnivalRuby()
    {
        bool isActCarnival = false;
        for (int i = 24; i <= 39; i++)
        {
            if (GameTools.GetRubyView((RubyType)i))
            {
                isActCarnival = true;
                break;
            }
        }
        return isActCarnival;
    }

    /// <summary>
    /// Only the cost-gift red dot counts here. ShowRubyByActMore pairs it with
    /// listMoreActivityRuby[2].
    /// </summary>
    public bool ActivityRuby()
    {
        bool isActRuby = false;
        if (GameTools.GetRubyView(RubyType.ACT_COST_GIFT))
        {
            isActRuby = true;
        }
        return isActRuby;
    }

    /// <summary>
    /// Same six recharge red dots as the first half of UpdateIcon's BtnActivityRuby condition,
    /// without the single, continuous and diamond variants.
    /// </summary>
    public bool RechargeRuby()
    {
        bool isActRechargeRuby = false;
        if (GameTools.GetRubyView(RubyType.ACT_WEEK_MONTH_CARD) || GameTools.GetRubyView(RubyType.ACT_VIP_RECHARGE_GIFT) || GameTools.GetRubyView(RubyType.ACT_GROW_FUND) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT) || GameTools.GetRubyView(RubyType.ACT_LUCK_PACKAGE) || GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE))
        {
            isActRechargeRuby = true;
        }
        return isActRechargeRuby;
    }

    /// <summary>
    /// Drops the portrait spawned by UpdateIcon and clears both head sprites. The next OnEnable
    /// restores them through InitView and UpdateIcon.
    /// </summary>
    public override void OnDisable()
    {
        Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();

        this.spFrame.sprite2D = null;
        this.spIcon.sprite2D = null;
    }
    #endregion

    #region Add Listener
    /// <summary>
    /// Every subscription here has an exact mirror in OnRemoveListener. Adding one without its
    /// removal leaves this panel's handlers attached to the long-lived DataPool and Messenger.
    /// </summary>
    protected override void OnAddListener()
    {
        GameMain.Instance.dataPool.updataReddot += UpdateIcon;
        GameMain.Instance.dataPool.roleModel.updateSignal += this.FreshRoleInfo;
        Messenger.AddListener(NotifyTypes.UpdateChatLastRead.ToString(), UpdateChatRuby);
        Messenger.AddListener(NotifyTypes.ReceiveUserAddSign.ToString(), UpdateChatRuby);
        Messenger.AddListener(NotifyTypes.UpdateBagVolume.ToString(), UpdateBagRuby);
        Messenger.AddListener(NotifyTypes.OnResponseGetBattleBagData.ToString(), UpdateBagRuby);
        Messenger.AddListener(NotifyTypes.OnResponseUpdatePackage.ToString(), UpdateBagRuby);
        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), ShowChatContent);
    }
    #endregion

    #region Remove Listener
    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.updataReddot -= UpdateIcon;
        GameMain.Instance.dataPool.roleModel.updateSignal -= this.FreshRoleInfo;
        Messenger.RemoveListener(NotifyTypes.UpdateChatLastRead.ToString(), UpdateChatRuby);
        Messenger.RemoveListener(NotifyTypes.ReceiveUserAddSign.ToString(), UpdateChatRuby);
        Messenger.RemoveListener(NotifyTypes.UpdateBagVolume.ToString(), UpdateBagRuby);
        Messenger.RemoveListener(NotifyTypes.OnResponseGetBattleBagData.ToString(), UpdateBagRuby);
        Messenger.RemoveListener(NotifyTypes.OnResponseUpdatePackage.ToString(), UpdateBagRuby);
        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), ShowChatContent);
    }
    #endregion

    /// <summary>
    /// Dispatches on obj.name, so renaming a button in the prefab sends it to the default branch
    /// with no effect. Level-gated entries show the config's desc text as a tip instead of opening
    /// their panel.
    /// </summary>
    public void ClickBtn(GameObject obj)
    {
        Debugger.Log(" ClickBtn " + obj.name);
        switch (obj.name)
        {
            case "previewTalkBg":
                UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
                break;
            case "liaotianB":
                UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
                break;
            case "jiniangB":
                UI.sv_PosSelectSoulModulePanle = Vector3.zero;
                UI.sv_offsetSelectSoulModulePanle = Vector2.zero;
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_SoulPanel);
                break;
            case "mujianB":
                Singleton<ShipCtrl>.Instance.ShowShipPanel();
                break;
            case "renwuB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_TaskPanel);
                break;
            case "genakuB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_BagPanel);
                break;
            case "tujianB":
                GameTools.OpenPanelIDManage(PANEL_ID.BookPanel);
                break;
            case "youjianB":
                Core.GGameMsgProcess.GetInstance().SendGetMailList();
                break;
            case "jingjiB":
                // Same pattern as "paihang", "guild" and "junshiB": compare roleInfo.level with
                // the config value and either tip or open.
                CfgConstVo cfgVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.JINGJICHANG_OPEN_LEVEL);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfgVo.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfgVo.desc);
                }
                else
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ArenaPanel);
                }

                break;
            case "chuzhengB":
                GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
                break;
            case "fuliB":
                GameTools.OpenPanelIDManage(PANEL_ID.BonusPanel);
                break;
            case "shangdianB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ShopPanel);
                break;
            case "chongzhiB":
                Messenger.Broadcast<bool>(NotiConst.uiLogic_open_vip_chongzhiSignal, false);
                break;
            case "vipbtn":
                Messenger.Broadcast<bool>(NotiConst.uiLogic_open_vip_chongzhiSignal, true);
                break;
            case "jianzaoB":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_JianZaoPanel);
                break;
            case "RoleheadK":
                GameTools.AddChildInitialize(this.sceneObj.gameObject, UI.SetPanel_RolerHeadK, ".prefab", ResourceType.ASSET, false);
                break;
            case "btnActivity":
                GameTools.OpenPanelIDManage(PANEL_ID.ActivityPanel);
                break;
            case "btnMorra":
                Core.GGameMsgProcess.GetInstance().SendGetFistOpenState();
                break;
            case "friend":
                Debugger.Log("打开好友界面");
                GameTools.OpenPanelIDManage(PANEL_ID.FriendPanel);
                break;
            case "paihang":
                CfgConstVo cfgVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RANK_IN);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfgVo2.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfgVo2.desc);
                }
                else
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.RankPanel);
                }

                break;
            case "boss":
                {
                    //挑战boss准备战斗
                    ReadyFightModel readyFightModel1 = new ReadyFightModel();
                    // A fresh ReadyFightModel replaces any previous one in shareFightData before
                    // the state switch, so the boss state starts from these settings: no arena
                    // formation save, ectype battle type and map index 40.
                    GameMain.Instance.dataPool.shareFightData.readyFightModel = readyFightModel1;
                    GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
                    GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType = BattleType.BATTLE_ECTYPE;
                    GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = 40;
                    Singleton<DataPool>.Instance.armyMgr.mBossMainType = BossMainType.EnterScence;
                    Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.BossStart);
                    break;
                }
            case "guild":
                {
                    CfgConstVo cfgVo9 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_OPEN_LEVEL);
                    if (Singleton<DataPool>.Instance.roleInfo.level < cfgVo9.value)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(cfgVo9.desc);
                    }
                    else
                    {
                        GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel);
                    }
                    break;
                }
            case "junshiB":
                CfgConstVo cfgVo10 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.MILITARY_OPEN_LEVEL);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfgVo10.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfgVo10.desc);
                }
                else
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.MilitarySelectPanel);
                }
                break;
            case "FirstReward":
                GameTools.OpenPanelIDManage(PANEL_ID.Activity_Payment_Panel);
                break;
            case "chargeActivity":
                GameTools.OpenPanelIDManage(PANEL_ID.ChargeActivityPanel);
                break;
            case "carnival":
                GameTools.OpenPanelIDManage(PANEL_ID.CarnivalActivityPanel);
                break;
            case "btnZip":
                // Records the click time and flips bottomFlag. The group that was showing plays
                // its tweens in reverse now, and ShowBtnList plays the other group forward once
                // the longest reverse tween has had time to finish. Starting from true: the click
                // makes it false, and bottomBtnListView reverses.
                initBottomAnimateTime = Time.realtimeSinceStartup;
                this.bottomFlag = !this.bottomFlag;
                GameObject go = !this.bottomFlag ? this.bottomBtnListView : this.bottomRightView;
                PlayAnimateBottomBtns(false, go);
                break;
            case "btnZip_act":
                this.basePanel.btns[26].GetComponent<TweenPosition>().enabled = true;
                // isActBtnZipView lives in the shared MainUIModel, so the expanded or collapsed
                // choice survives the panel being disabled. initActBtnsView restores it on the
                // next enable.
                if (!Singleton<DataPool>.Instance.mainUiModel.isActBtnZipView)
                {
                    this.actLeftView.SetActive(true);
                    setDurationTweenPosition(0.5f, true);
                    Singleton<DataPool>.Instance.mainUiModel.isActBtnZipView = true;
                }
                else
                {
                    this.actLeftView.SetActive(false);
                    setDurationTweenPosition(0.5f, true);
                    this.basePanel.btns[26].GetComponent<TweenPosition>().PlayReverse();
                    Singleton<DataPool>.Instance.mainUiModel.isActBtnZipView = false;
                }
                // The collapsed-list badge hides when the list is open, so it is re-evaluated
                // after every toggle.
                ShowRubyByActMore();
                break;
            case "setB":
                GameTools.AddChildInitialize(this.sceneObj.gameObject, UI.SystemSetPanelOld, ".prefab", ResourceType.ASSET, false);
                break;
            case "LoginReward":
                GameTools.OpenPanelIDManage(PANEL_ID.Act_Login_Reward_Panel);
                break;
            case "facebookB":
                //添加新马泰节点
                if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
                {
                    // On these three platform types a managed panel is opened instead of
                    // instantiating the prefab.
                    GameTools.OpenPanelID(PANEL_ID.Act_RENLEVEL_FB);
                }
                else
                {
                    GameTools.AddChildInitialize(this.sceneObj.gameObject, UI.FocusOnFacebookPanel, ".prefab", ResourceType.ASSET, false);
                }
                break;
            case "tishengB":
                GameTools.OpenPanelIDManage(PANEL_ID.QuickBeStrongPanel);
                break;
            case "reBankBtn":
                // Opens the URL decoded in OnResponseGetActRechargeRank, or an empty string if
                // none has arrived.
                Application.OpenURL(urlGetActRechargeRank);
                break;
            case "reModelBtn":
                Application.OpenURL(urlGetActRechargeGiveGaoDa);
                break;
            case "reRewardBtn":
                Application.OpenURL(urlGetActRechargeCumulativeServer);
                break;
            case "LimitRecharge":
                GameTools.OpenPanelIDManage(PANEL_ID.LimitRecharge);
                break;
            default:
                break;
        }
    }

    private void ShowBtnList()
    {
        if (initBottomAnimateTime < 0)
        {
            return;
        }
        // Waits for the longest tween of the group that just reversed. Worked case: bottomFlag
        // false with a longest bottomBtnListView tween of 0.3 s means that 0.3 s after the click
        // bottomRightView plays forward. The timestamp returns to -1 so this fires once.
        if (initBottomAnimateTime + GetMaxBottomAnimateTime(this.bottomFlag) <= Time.realtimeSinceStartup)
        {
            initBottomAnimateTime = -1;
            GameObject go = !this.bottomFlag ? this.bottomRightView : this.bottomBtnListView;
            PlayAnimateBottomBtns(true, go);
        }
    }

    /// <summary>
    /// Returns the longest UITweener duration on the object or its active children (0 if none),
    /// choosing the same group that the btnZip click reversed for this flag.
    /// </summary>
    private float GetMaxBottomAnimateTime(bool flag)
    {
        GameObject playStateGO = !flag ? this.bottomBtnListView : this.bottomRightView;
        float fTime = 0;

        UITweener uITweener = playStateGO.GetComponent<UITweener>();
        if (uITweener)
        {
            fTime = uITweener.duration;
        }

        // GetComponentsInChildren also returns components on the object itself and skips inactive
        // children, so the single GetComponent check above does not widen the result.
        UITweener[] uITweenerList = playStateGO.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < uITweenerList.Length; i++)
        {
            if (uITweenerList[i].duration > fTime)
            {
                fTime = uITweenerList[i].duration;
            }
        }

        return fTime;
    }

    private void PlayAnimateBottomBtns(bool flag, GameObject playGO)
    {
        // Activated first so that tweens on an inactive group can run. The group is never
        // deactivated here, so after reversing it stays active.
        playGO.SetActive(true);

        UITweener uITweener = playGO.GetComponent<UITweener>();
        if (uITweener)
        {
            uITweener.enabled = true;
            if (flag)
            {
                uITweener.PlayForward();
            }
            else
            {
                uITweener.PlayReverse();
            }
        }

        UITweener[] uITweenerList = playGO.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < uITweenerList.Length; i++)
        {
            uITweenerList[i].enabled = true;
            if (flag)
            {
                uITweenerList[i].PlayForward();
            }
            else
            {
                uITweenerList[i].PlayReverse();
            }
        }
    }

    private void ShowRubyByActMore()
    {
        // Shows the collapsed-list badge only while the activity list is hidden and an eligible
        // slot has a red dot: carnival with flag 0, or cost gift with flag 2.
        if (CarnivalRuby() && this.listMoreActivityRuby[0] || ActivityRuby() && this.listMoreActivityRuby[2])
        {
            if (!this.actLeftView.activeInHierarchy)
            {
                this.basePanel.view[14].SetActive(true);
            }
            else
            {
                this.basePanel.view[14].SetActive(false);
            }
        }
        else
        {
            this.basePanel.view[14].SetActive(false);
        }
    }

    /// <summary>
    /// Restores the persisted zip state. Re-opening the expanded list uses a 0.03 s duration so it
    /// snaps into place. The collapsed case only recomputes the tween positions with 0.5 s and does
    /// not play them.
    /// </summary>
    public void initActBtnsView()
    {
        basePanel.btns[26].SetActive(true);
        this.basePanel.btns[26].GetComponent<TweenPosition>().enabled = false;
        if (Singleton<DataPool>.Instance.mainUiModel.isActBtnZipView)
        {
            this.actLeftView.SetActive(true);
            this.basePanel.btns[26].GetComponent<TweenPosition>().enabled = true;
            Singleton<DataPool>.Instance.mainUiModel.isActBtnZipView = true;
            setDurationTweenPosition(0.03f, true);
        }
        else
        {
            setDurationTweenPosition(0.5f, false);
        }
    }

    private void setDurationTweenPosition(float dr, bool isPlay)
    {
        // Reposition first so the grid layout matches the current active children before any
        // distance is measured.
        gridZipBtn.GetComponent<UIGrid>().Reposition();
        UIGrid grid = gridZipBtn.GetComponent<UIGrid>();
        UITweener twZip = gridZipBtn.GetComponent<UITweener>();
        TweenPosition tpZip = gridZipBtn.GetComponent<TweenPosition>();

        float moveDistance = grid.cellHeight;
        int unActiveCount = 0;

        // Despite its name, unActiveCount counts the children whose activeSelf is true.
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            if (grid.transform.GetChild(i).gameObject.activeSelf)
            {
                unActiveCount++;
            }
        }

        // No active children leaves nothing to reveal, so the toggle button btns[26] is hidden.
        if (unActiveCount <= 0)
        {
            this.basePanel.btns[26].SetActive(false);
        }

        // Start position is gridPosition.y lowered by half a cell per inactive child. The move
        // covers one full cell per active child. With 3 children, 2 active and cellHeight 80: from
        // = gridPosition.y - 40, to = from - 160.
        float offsetDistance = (grid.transform.childCount - unActiveCount) * moveDistance * 0.5f;

        tpZip.from.y = gridPosition.y - offsetDistance;

        float inDistance = unActiveCount * moveDistance;
        tpZip.to.y = tpZip.from.y - inDistance;

        twZip.duration = dr;
        if (isPlay)
        {
            // The grid tween plays only if its object is active. The toggle button's tween below
            // plays whenever isPlay is set.
            if (twZip.gameObject.activeSelf)
            {
                twZip.PlayForward();
                twZip.enabled = true;
            }
        }

        UITweener twAct = this.basePanel.btns[26].GetComponent<UITweener>();
        TweenPosition tpAct = this.basePanel.btns[26].GetComponent<TweenPosition>();

        // The toggle button travels the same distance as the grid from its own from.y, so the two
        // stay aligned.
        tpAct.to.y = tpAct.from.y - inDistance;

        twAct.duration = dr;

        if (isPlay)
        {
            twAct.PlayForward();
            twAct.enabled = true;
        }
    }
    //Boss的活动按钮
    public void InitActivity()
    {
        // Polled every frame but does work only when the model's boss state differs from the
        // cached one. Each rebuild first shows btns[18] with its collider enabled, then each state
        // adjusts the button.
        if (this.mBossType != Singleton<ActivityModel>.Instance.curType)
        {
            this.basePanel.btns[18].gameObject.SetActive(true);
            this.basePanel.btns[18].GetComponent<BoxCollider>().enabled = true;
            this.mBossType = Singleton<ActivityModel>.Instance.curType;
            switch (this.mBossType)
            {
                case ActivityModel.BossActivityType.BossClose:
                    {
                        GameObject Lablle = basePanel.btns[18].transform.Find("Label").gameObject;
                        this.basePanel.btns[18].gameObject.SetActive(false);
                        // After close the button reappears without a collider, showing the next
                        // time as HH:mm, only when nLeftSecs is nonzero and the span from
                        // GetDateTimeSpan is at most 10800. Otherwise it stays hidden.
                        if (Singleton<ActivityModel>.Instance.nLeftSecs != 0 && Lablle != null)
                        {
                            DateTime dt = GameTools.GetDateTimeFromNeedServerTime(Singleton<ActivityModel>.Instance.nLeftSecs);
                            DateTime nowdt = GameTools.GetDateTimeFromServerTime();
                            int span = GameTools.GetDateTimeSpan(dt, nowdt);
                            if (span <= 10800)
                            {
                                this.basePanel.btns[18].gameObject.SetActive(true);
                                this.basePanel.btns[18].GetComponent<BoxCollider>().enabled = false;
                                Lablle.GetComponent<UILabel>().text = GameTools.GetErrCodeText(1069, dt.ToString("HH:mm"));
                            }
                        }
                        break;
                    }
                case ActivityModel.BossActivityType.BossPrepare:
                    {
                        GameObject Lablle = basePanel.btns[18].transform.Find("Label").gameObject;
                        if (Lablle != null)
                        {
                            Lablle.GetComponent<UILabel>().text = GameTools.GetErrCodeText(1070);
                        }
                        break;
                    }
                case ActivityModel.BossActivityType.BossBattle:
                    {
                        GameObject Lablle = basePanel.btns[18].transform.Find("Label").gameObject;
                        if (Lablle != null)
                        {
                            Lablle.GetComponent<UILabel>().text = GameTools.GetErrCodeText(1071);
                            // During the battle phase, reaching the kill-point threshold in client
                            // constant 86 asks the server for the boss state and time again.
                            if (Singleton<DataPool>.Instance.armyMgr.nKillPoint >= GameTools.GetConstForClientValue(86))
                            {
                                GGameMsgProcess.GetInstance().SendBossStateAndTime();
                            }
                        }
                        break;
                    }
                case ActivityModel.BossActivityType.BossRetention:
                    {
                        GameObject Lablle = basePanel.btns[18].transform.Find("Label").gameObject;
                        if (Lablle != null)
                        {
                            basePanel.btns[18].GetComponent<BossTimePanel>().SetCloseTimeForPick();
                        }
                        Lablle.GetComponent<UILabel>().text = GameTools.GetErrCodeText(1072);
                        break;
                    }
            }
        }
    }
    public void InitView()
    {
        FreshRoleInfo(null);
    }

    /// <summary>
    /// The model argument is ignored. Every value comes from GameMain's dataPool, so InitView can
    /// pass null.
    /// </summary>
    public void FreshRoleInfo(RoleModel model)
    {
        if (GameMain.Instance.dataPool.acountInfo.guideStep > 1)
        {
            //没重命名
            if (GameMain.Instance.dataPool.roleModel.is_active == 0)
            {
                // Spawns the rename panel only once. If the panel is destroyed, Unity's null
                // comparison on the cached reference becomes true and a later refresh spawns
                // another.
                if (heFuSetNameObj == null)
                {
                    GameObject setNameObj = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.SetNamePanel), ".prefab", ResourceType.ASSET, false);
                    setNameObj.GetComponent<SetNamePanel>().SetOpenTypePanel(false);
                    setNameObj.GetComponent<SetNamePanel>().SetHeFuChangeName(true);
                    heFuSetNameObj = setNameObj;
                }

                name.text = string.Empty;
            }
            else
            {
                name.text = GameMain.Instance.dataPool.roleModel.nickname;
            }
        }
        else
        {
            name.text = string.Empty;
        }

        // Level, VIP level and battle power are written with the fixed prefixes "LV.", "[i]" and
        // "[b]" joined by GetArrStringToString.
        level.text = GameTools.GetArrStringToString("LV.", GameMain.Instance.dataPool.roleModel.level.ToString());
        vipLevel.text = GameTools.GetArrStringToString("[i]", GameMain.Instance.dataPool.roleModel.vipLv.ToString());
        this.battlePowerLab.text = GameTools.GetArrStringToString("[b]", GameMain.Instance.dataPool.roleInfo.battle_power.ToString());

        GameTools.ShowSoulQIcon(spIcon, GameMain.Instance.dataPool.roleModel.avatarId);
        GameTools.ShowHeadFrame(spFrame, GameMain.Instance.dataPool.roleInfo.headframe);
    }

    #region

    /// <summary>
    /// Clears the change flags before asking the server for all three state packs, so only
    /// responses after this point can light the red dots.
    /// </summary>
    public void GetAllActivityInfo()
    {
        this.isActCostGift = false;
        this.isActBuildGold = false;
        this.isActBuildDiamondSoul = false;
        this.isActBuildDiamondEquip = false;
        this.isActBuildRateSoul = false;
        this.isActDailyRechargeGift = false;
        this.isActDailyTotalRechargeGift = false;
        this.isActTimeBuy = false;
        this.isActTimeExchange = false;
        this.isActPaymentActState = false;
        this.isActAllActStateYunYing = false;
        this.isActAllRechargeActState = false;
        this.isActArena = false;
        this.isActExclusiveExchange = false;
        this.isActSingleRecharge = false;
        this.isActContinuousRecharge = false;
        Core.GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();//获取付费大厅的状态（不需要更新）
        Core.GGameMsgProcess.GetInstance().SendGetAllActivityPack();//获取所有活动的状态（优先更新）
        Core.GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();//获取充值活动的状态（基本需刷新）
    }

    /// <summary>
    /// Handles one activity's new payload. A red-dot flag turns on only when a previous payload was
    /// cached and its byte length differs from the new one. For example, 12 cached bytes against 16
    /// new ones sets the flag, while same-length payloads with different bytes do not. The first
    /// payload after a null cache is only stored.
    /// </summary>
    public void ShowAllAcitivty(MainUIModel.ActType actType, object newObj)
    {
        switch (actType)
        {
            case MainUIModel.ActType.actNoneType:
                break;
            case MainUIModel.ActType.actCostGiftType:
                if (Singleton<DataPool>.Instance.mainUiModel.actCostGiftOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actCostGiftOld).Length != ((byte[])newObj).Length)
                {
                    this.isActCostGift = true;
                }
                // The cache is replaced on every call, so a later payload of the same length will
                // not keep re-triggering the flag.
                Singleton<DataPool>.Instance.mainUiModel.actCostGiftOld = newObj;
                break;
            case MainUIModel.ActType.actBuildGoldType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildGoldOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildGoldOld).Length != ((byte[])newObj).Length)
                {
                    this.isActBuildGold = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actBuildGoldOld = newObj;
                break;
            case MainUIModel.ActType.actBuildDiamondSoulType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondSoulOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondSoulOld).Length != ((byte[])newObj).Length)
                {
                    this.isActBuildDiamondSoul = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondSoulOld = newObj;
                break;
            case MainUIModel.ActType.actBuildDiamondEquipType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondEquipOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondEquipOld).Length != ((byte[])newObj).Length)
                {
                    this.isActBuildDiamondEquip = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actBuildDiamondEquipOld = newObj;
                break;
            case MainUIModel.ActType.actBuildRateSoulType:
                if (Singleton<DataPool>.Instance.mainUiModel.actBuildRateSoulOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actBuildRateSoulOld).Length != ((byte[])newObj).Length)
                {
                    this.isActBuildRateSoul = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actBuildRateSoulOld = newObj;
                break;
            case MainUIModel.ActType.actDailyRechargeGiftType:
                if (Singleton<DataPool>.Instance.mainUiModel.actDailyRechargeGiftOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actDailyRechargeGiftOld).Length != ((byte[])newObj).Length)
                {
                    this.isActDailyRechargeGift = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actDailyRechargeGiftOld = newObj;
                break;
            case MainUIModel.ActType.actDailyTotalRechargeGiftType:
                if (Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftOld).Length != ((byte[])newObj).Length)
                {
                    this.isActDailyTotalRechargeGift = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftOld = newObj;
                break;
            case MainUIModel.ActType.actTimeBuyType:
                if (Singleton<DataPool>.Instance.mainUiModel.actTimeBuyOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actTimeBuyOld).Length != ((byte[])newObj).Length)
                {
                    this.isActTimeBuy = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actTimeBuyOld = newObj;
                break;
            case MainUIModel.ActType.actTimeExchangeType:
                if (Singleton<DataPool>.Instance.mainUiModel.actTimeExchangeOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actTimeExchangeOld).Length != ((byte[])newObj).Length)
                {
                    this.isActTimeExchange = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actTimeExchangeOld = newObj;
                break;
            case MainUIModel.ActType.actPaymentActStateType:
                if (Singleton<DataPool>.Instance.mainUiModel.actPaymentActStateOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actPaymentActStateOld).Length != ((byte[])newObj).Length)
                {
                    this.isActPaymentActState = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actPaymentActStateOld = newObj;
                break;
            case MainUIModel.ActType.actArena:
                if (Singleton<DataPool>.Instance.mainUiModel.actArenaOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actArenaOld).Length != ((byte[])newObj).Length)
                {
                    this.isActArena = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actArenaOld = newObj;
                break;
            case MainUIModel.ActType.actExclusiveExchange:
                if (Singleton<DataPool>.Instance.mainUiModel.actExclusiveExchangeOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actExclusiveExchangeOld).Length != ((byte[])newObj).Length)
                {
                    this.isActExclusiveExchange = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actExclusiveExchangeOld = newObj;
                break;
            case MainUIModel.ActType.actSingleRecharge:
                if (Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeOld).Length != ((byte[])newObj).Length)
                {
                    this.isActSingleRecharge = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeOld = newObj;
                break;
            case MainUIModel.ActType.actContinuousRecharge:
                if (Singleton<DataPool>.Instance.mainUiModel.actContinuousRechargeOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actContinuousRechargeOld).Length != ((byte[])newObj).Length)
                {
                    this.isActContinuousRecharge = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actContinuousRechargeOld = newObj;
                break;
            case MainUIModel.ActType.actRechargeGiftTypeDiamond:
                if (Singleton<DataPool>.Instance.mainUiModel.actRechargeGiftDiamondOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actRechargeGiftDiamondOld).Length != ((byte[])newObj).Length)
                {
                    this.isActRechargeGiftDiamond = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actRechargeGiftDiamondOld = newObj;
                break;
            case MainUIModel.ActType.actDailyTotalRechargeGiftTypeDiamond:
                if (Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftDiamondOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftDiamondOld).Length != ((byte[])newObj).Length)
                {
                    this.isActDailyTotalRechargeGiftDiamond = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actDailyTotalRechargeGiftDiamondOld = newObj;
                break;
            case MainUIModel.ActType.actSingleRechargeDiamond:
                if (Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeDiamondOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeDiamondOld).Length != ((byte[])newObj).Length)
                {
                    this.isActSingleRechargeDiamond = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actSingleRechargeDiamondOld = newObj;
                break;
            case MainUIModel.ActType.actAllActStateYunYingType:
                // The operations list is compared element by element at indexes 3, 4, 8 and 13 to
                // 18 against mActiveManager.actStateList. Both lists must then hold at least 19
                // entries. An empty cache only gets filled.
                if (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld.Count > 0)
                {
                    if (
                       (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[3] != Singleton<DataPool>.Instance.mActiveManager.actStateList[3])
                    || (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[4] != Singleton<DataPool>.Instance.mActiveManager.actStateList[4])
                    || (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[8] != Singleton<DataPool>.Instance.mActiveManager.actStateList[8])
                    || (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[14] != Singleton<DataPool>.Instance.mActiveManager.actStateList[14])
                    || (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[15] != Singleton<DataPool>.Instance.mActiveManager.actStateList[15]) || (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[16] != Singleton<DataPool>.Instance.mActiveManager.actStateList[16]) || (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[17] != Singleton<DataPool>.Instance.mActiveManager.actStateList[17])
                    || (Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[13] != Singleton<DataPool>.Instance.mActiveManager.actStateList[13])
                    || Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld[18] != Singleton<DataPool>.Instance.mActiveManager.actStateList[18]
                    )
                    {
                        this.isActAllActStateYunYing = true;
                    }
                }
                // Copied element by element into the existing cached list rather than keeping a
                // reference to actStateList, so the next comparison sees the old values.
                Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld.Clear();
                for (int i = 0; i < Singleton<DataPool>.Instance.mActiveManager.actStateList.Count; i++)
                {
                    Singleton<DataPool>.Instance.mainUiModel.actAllActStateYunYingListOld.Add(Singleton<DataPool>.Instance.mActiveManager.actStateList[i]);
                }
                break;
            case MainUIModel.ActType.actAllRechargeActStateType:
                if (Singleton<DataPool>.Instance.mainUiModel.actAllRechargeActStateOld != null && ((byte[])Singleton<DataPool>.Instance.mainUiModel.actAllRechargeActStateOld).Length != ((byte[])newObj).Length)
                {
                    this.isActAllRechargeActState = true;
                }
                Singleton<DataPool>.Instance.mainUiModel.actAllRechargeActStateOld = newObj;
                break;
            default:
                break;
        }

        // All three badges are recomputed on every call, whichever activity type arrived. The
        // payment badge covers the recharge-state and recharge flags, and the two operations
        // badges share the same flag set.
        this.basePanel.view[(int)PanelView.BtnPaymentRuby].SetActive(isActAllRechargeActState || isActPaymentActState || isActDailyRechargeGift || isActDailyTotalRechargeGift || isActSingleRecharge || isActContinuousRecharge || isActSingleRechargeDiamond || isActDailyTotalRechargeGiftDiamond || isActRechargeGiftDiamond);
        this.basePanel.view[(int)PanelView.BtnActYunYingRuby].SetActive(isActAllActStateYunYing || isActCostGift || isActBuildGold || isActBuildDiamondSoul || isActBuildDiamondEquip || isActBuildRateSoul || isActTimeBuy || isActTimeExchange || isActArena || isActExclusiveExchange);
        // The operations-button badge also requires btns[15] to be active, which
        // initOperationActBtn decides.
        this.basePanel.view[(int)PanelView.BtnYunYingRuby].SetActive(this.basePanel.btns[15].activeSelf && (isActAllActStateYunYing || isActCostGift || isActBuildGold || isActBuildDiamondSoul || isActBuildDiamondEquip || isActBuildRateSoul || isActTimeBuy || isActTimeExchange || isActArena || isActExclusiveExchange));
    }

    /// <summary>
    /// Requests the daily recharge gift details only when slot 0 of the payment state list is open.
    /// </summary>
    public void SendPaymentActStateChild()
    {
        if (Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList[0])
        {
            Core.GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();
        }
    }

    /// <summary>
    /// Each open slot in actStateList triggers its own detail request. Slots 14 to 17 all use
    /// SendActBuildMessage, told apart by the ids 55 to 58. These are the same indexes that
    /// ShowAllAcitivty compares.
    /// </summary>
    public void SendAllActStateYunYingChild()
    {
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[3])
        {
            Core.GGameMsgProcess.GetInstance().SendTimeExchangeMessage();
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[4])
        {
            Core.GGameMsgProcess.GetInstance().SendTimeBuyMessage();
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[8])
        {
            Core.GGameMsgProcess.GetInstance().SendExpenseGiftMessage();
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[13])
        {
            Core.GGameMsgProcess.GetInstance().SendActLimitArenaMessage();
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[14])
        {
            Core.GGameMsgProcess.GetInstance().SendActBuildMessage(55);
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[15])
        {
            Core.GGameMsgProcess.GetInstance().SendActBuildMessage(56);
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[16])
        {
            Core.GGameMsgProcess.GetInstance().SendActBuildMessage(57);
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[17])
        {
            Core.GGameMsgProcess.GetInstance().SendActBuildMessage(58);
        }
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[18])
        {
            Core.GGameMsgProcess.GetInstance().SendActExclusiveExchangeMessage();
        }
    }

    /// <summary>
    /// Reads slots 3 and 5 through 9 of actChargeStateList, so the list must have at least 10
    /// entries. Each open slot sends its own recharge-detail request.
    /// </summary>
    public void SendAllRechargeActStateChild()
    {
        List<RechargeActivityItem> tempList = Singleton<DataPool>.Instance.mActiveManager.actChargeStateList;
        if (tempList[3].is_open)
        {
            Core.GGameMsgProcess.GetInstance().SendGetDailyRechargeStatePacket();
        }
        if (tempList[5].is_open)
        {
            Core.GGameMsgProcess.GetInstance().SendGetActSingleRecharge();
        }
        if (tempList[6].is_open)
        {
            Core.GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
        }
        if (tempList[7].is_open)
        {
            Core.GGameMsgProcess.GetInstance().SendRechargeGiftDiamondMessage();
        }
        if (tempList[8].is_open)
        {
            Core.GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();
        }
        if (tempList[9].is_open)
        {
            Core.GGameMsgProcess.GetInstance().SendGetDailyRechargeStateDiamondPacket();
        }
    }
    #endregion
}
