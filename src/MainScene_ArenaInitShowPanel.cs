/*
 * Runs the arena main panel. When enabled, it hides its left and right halves and asks the server
 * for the arena state. The response handler deserializes the protobuf reply, keeps the rank and
 * the capped title for the rules panel, shows the halves again and hands the message to FreshView.
 * FreshView fills the labels, the reward preview, the attack counts, both countdowns, the opponent
 * grid and the defensive lineup. Button clicks are routed by GameObject name through OnBtnClick to
 * handlers that either send packets or fill the shared ReadyFightModel and switch to the fight
 * state. Timer completion, buying attacks, clearing the cooldown and VIP changes each send a new
 * state request, so the view is redrawn through that same response path.
 */
using System;
using System.IO;
using System.Collections;
using com.lorlatra.battlemodule;
using CyraNia.Resource;
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using Core;
using CyraNia;
using ProtoBuf;
using com.torlebex.xxjn;
using System.Linq;
using JNDebugger;

public class MainScene_ArenaInitShowPanel : PanelUnit
{
    public GameObject back_btn;
    public GameObject recover_btn;
    public GameObject fresh_btn;
    public GameObject reset_btn;
    public GameObject adjust_btn;

    public UILabel battlePower;
    public UILabel rankNo;
    public UILabel highestNo;
    public UILabel rankReward;
    public UILabel noRankReward;
    public UILabel leftAtkNumLabel;
    public UILabel recoverLabel;
    public UILabel challengeVolumeLabel;
    public UILabel labRankRewarditem;
    public UILabel atkCdLabel;

    public UIGrid challengUnitsList;
    /// <summary>
    /// Handle for the attack cooldown countdown. It is created once and reused by vp_Timer.In.
    /// While it is Active, OnUpdate redraws atkCdLabel from its DurationLeft, and OnDisable or the
    /// clear-cooldown response cancels it.
    /// </summary>
    private vp_Timer.Handle updateChallengeCdTimer = new vp_Timer.Handle();
    /// <summary>
    /// Handle for the attack recovery countdown. It is started in FreshView only when attacks are
    /// below the VIP total and the server reports a positive recovery time, and it is cancelled
    /// when attacks are full or the panel is disabled.
    /// </summary>
    private vp_Timer.Handle updateRecoveryTimer = new vp_Timer.Handle();
    /// <summary>
    /// Each opponent unit bound in ShowAreanUnits is added here, and each unit's destorySignal
    /// removes it again.
    /// </summary>
    public List<ArenaScene_ArenaUnit> challeng_unit_list = new List<ArenaScene_ArenaUnit>();

    public UILabel rankingUpNum;
    public UILabel rewardAddNum;
    public UILabel labRewardAddItemNum;
    public UISprite rankCrow;
    public GameObject rankFirst;
    public UI2DSprite spr2dRewardAddItemIcon;
    public UI2DSprite spr2dRewardItemIcon;

    /// <summary>
    /// Last message passed to FreshView.
    /// </summary>
    public GetArenaMainResponse response;
    //当前防守阵容 等待调整
    public SaveDefMatrixRequest curSaveDefendMatrix;


    /// <summary>
    /// These three values are copied into Arena_Rule_Panel when the rules button is clicked. The
    /// response handler sets rankNoValue and titleValue.
    /// </summary>
    public int rankNoValue;
    public int titleValue;
    public int curAddFrameValue;

    /// <summary>
    /// Every button in basePanel.btns is hooked first, then five named buttons are found and
    /// hooked, all to OnBtnClick. OnBtnClick dispatches on the GameObject name, so renaming a node
    /// in the prefab silently drops its action. If a path is wrong, Find returns null and the
    /// following .gameObject access throws. The four reward labels come from basePanel.label by
    /// index 0 to 3, so that array's order must match.
    /// </summary>
    public override void InitWidget()
    {
        foreach (GameObject obj in basePanel.btns)
        {
            UIEventListener.Get(obj).onClick += OnBtnClick;
        }

        back_btn = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        fresh_btn = mRoot.transform.Find("Right/fresh_btn").gameObject;
        reset_btn = mRoot.transform.Find("Right/Sprite/reset_btn").gameObject;
        recover_btn = mRoot.transform.Find("Right/Sprite/recover_btn").gameObject;
        adjust_btn = mRoot.transform.Find("Left/fangshoudui/tiaozhengB").gameObject;

        UIEventListener.Get(back_btn).onClick += OnBtnClick;
        UIEventListener.Get(fresh_btn).onClick += OnBtnClick;
        UIEventListener.Get(reset_btn).onClick += OnBtnClick;
        UIEventListener.Get(recover_btn).onClick += OnBtnClick;
        UIEventListener.Get(adjust_btn).onClick += OnBtnClick;

        battlePower = mRoot.transform.Find("Left/Sprite/zhandouliText").gameObject.GetComponent<UILabel>();
        rankNo = mRoot.transform.Find("Left/rank/paimingText").gameObject.GetComponent<UILabel>();
        highestNo = mRoot.transform.Find("Left/rank/lishizuigaoText").gameObject.GetComponent<UILabel>();
        leftAtkNumLabel = mRoot.transform.Find("Right/Sprite/shengyuText").gameObject.GetComponent<UILabel>();
        recoverLabel = mRoot.transform.Find("Right/Sprite/recover_lab").gameObject.GetComponent<UILabel>();
        challengeVolumeLabel = mRoot.transform.Find("Right/Sprite/recover_btn/challengeVolume_lab").gameObject.GetComponent<UILabel>();
        rankReward = basePanel.label[0];
        noRankReward = basePanel.label[1];
        labRankRewarditem = basePanel.label[2];
        labRewardAddItemNum = basePanel.label[3];
        atkCdLabel = mRoot.transform.Find("Right/Sprite/CDText").gameObject.GetComponent<UILabel>();

        challengUnitsList = mRoot.transform.Find("Right/duishouL").gameObject.GetComponent<UIGrid>();

        rankingUpNum = mRoot.transform.Find("Left/rank/rankingUpNum").gameObject.GetComponent<UILabel>();
        rewardAddNum = mRoot.transform.Find("Left/rank/rewardAddNum").gameObject.GetComponent<UILabel>();
        rankCrow = mRoot.transform.Find("Left/rank/lishizuigaoText/crownIcon").gameObject.GetComponent<UISprite>();
        rankFirst = mRoot.transform.Find("Left/rank/paimingText/1stCup").gameObject;
        spr2dRewardItemIcon = mRoot.transform.Find("Left/Sprite/itemicon").gameObject.GetComponent<UI2DSprite>();
        spr2dRewardAddItemIcon = mRoot.transform.Find("Left/rank/rewardAddNum/itemicon").gameObject.GetComponent<UI2DSprite>();
    }

    public override void OnEnable()
    {
        // Both halves stay hidden until Response_GetArenaMain_Handler shows them, so stale values
        // from a previous visit are not seen while the request is in flight.
        setPanelState(false);
        // The packet is sent with its data type left as constructed, unlike the refresh button,
        // which sets type to 1.
        GetArenaMainPacket packet = new GetArenaMainPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// Cancelling both handles stops their OnTimerComplete callbacks from sending state requests
    /// while the panel is hidden.
    /// </summary>
    public override void OnDisable()
    {
        if (updateChallengeCdTimer.Active)
        {
            updateChallengeCdTimer.Cancel();
        }
        if (updateRecoveryTimer.Active)
        {
            updateRecoveryTimer.Cancel();
        }
    }

    /// <summary>
    /// 添加全局事件
    /// </summary>
    protected override void OnAddListener()
    {
        // The network handlers receive the raw message bytes. Only the GetArenaMain handler
        // decodes them; the other two just request a new state.
        GameMain.Instance.evt.AddListener(Opcodes.Response_GetArenaMain, Response_GetArenaMain_Handler);
        GameMain.Instance.evt.AddListener(Opcodes.Response_BuyArenaAtkNum, Response_BuyArenaAtkNum_Handler);
        GameMain.Instance.evt.AddListener(Opcodes.Response_ClearArenaAtkCd, Response_ClearArenaAtkCd_Handler);
        // A VIP level change requests the state again, because the total attack count shown in
        // FreshView comes from the VIP config row.
        GameMain.Instance.dataPool.roleModel.vipLevelChangeSignal += OnVipChanged;
    }

    /// <summary>
    /// 全局移除事件
    /// </summary>
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_GetArenaMain, Response_GetArenaMain_Handler);
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_BuyArenaAtkNum, Response_BuyArenaAtkNum_Handler);
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_ClearArenaAtkCd, Response_ClearArenaAtkCd_Handler);
        GameMain.Instance.dataPool.roleModel.vipLevelChangeSignal -= OnVipChanged;
    }

    /// <summary>
    /// Redraws the countdown labels every frame, but only for handles that are running.
    /// </summary>
    public override void OnUpdate()
    {
        if (updateChallengeCdTimer.Active)
        {
            UpdateChallengeCdTimer();
        }
        if (updateRecoveryTimer.Active)
        {
            UpdateRecoveryTimer();
        }
    }

    public void setPanelState(bool isShow)
    {
        mRoot.transform.Find("Right").gameObject.SetActive(isShow);
        mRoot.transform.Find("Left").gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Cases are matched on btn.name, and any name not listed is ignored. The rank-panel case
    /// returns early when the level gate fails.
    /// </summary>
    public void OnBtnClick(GameObject btn)
    {
        Arena_Rule_Panel arena_Rule_Panel;
        CfgConstVo cfg;
        switch (btn.name)
        {
            case "fanghuiB":
                {
                    GameTools.ClosePanelIDManage(panelId); ;
                }
                break;
            case "fresh_btn":
                {
                    OnFreshBtnClick(btn);
                }
                break;
            case "reset_btn":
                {
                    OnRestBtnClick(btn);
                }
                break;

            case "recover_btn":
                {
                    OnRecoverClick(btn);
                }
                break;
            case "tiaozhengB":
                {
                    OnAdjustFomationBtnClick(btn);
                }
                break;

            case "guizheshuomingB":
                {
                    // The rules panel is fetched from sceneObj.panels and filled before Show, so
                    // it opens with the current rank, title and frame values.
                    arena_Rule_Panel = sceneObj.panels[PANEL_ID.Arena_Rule_Panel] as Arena_Rule_Panel;
                    arena_Rule_Panel.rankNo = this.rankNoValue;
                    arena_Rule_Panel.title = this.titleValue;
                    arena_Rule_Panel.curAddFrame = this.curAddFrameValue;
                    arena_Rule_Panel.Show();
                }
                break;
            case "paihangbangB":
                {
                    // The rank panel is gated by role level against the config value. For example,
                    // level 9 against a value of 10 shows cfg.desc as a tip and returns without
                    // opening the panel.
                    cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RANK_IN);
                    if (Singleton<DataPool>.Instance.roleInfo.level < cfg.value)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(cfg.desc);
                        return;
                    }
                    GameTools.OpenPanelIDManage(PANEL_ID.RankPanel, null);
                }
                break;
            case "BoxCollider":
                {
                    // A node named BoxCollider sends the arena title reward request.
                    Core.GGameMsgProcess.GetInstance().SendMessageGetArenaTitleRewardPacket();

                }
                break;
        }
    }

    public void showReward()
    {

    }

    /// <summary>
    /// 刷新匹配对手
    /// </summary>
    /// <param name="freshBtn">Fresh button.</param>
    public void OnFreshBtnClick(GameObject freshBtn)
    {
        // Setting type to 1 asks the server to refresh the opponents. FreshView returns before the
        // lineup section when the response's type is 1.
        GetArenaMainPacket packet = new GetArenaMainPacket();
        packet.data.type = 1;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 清除挑战CD
    /// </summary>
    /// <param name="resetBtn">Reset button.</param>
    public void OnRestBtnClick(GameObject resetBtn)
    {
        // The action only runs while the cooldown timer is active; otherwise a notice with text
        // 8059 is shown. cost only feeds the confirmation text, while resetBtnCost drives both
        // diamond checks.
        int cost = 10;
        if (updateChallengeCdTimer.Active)
        {

            int resetBtnCost = 10;


            // First check, before the dialog opens. For example, 8 diamonds against a cost of 10
            // opens the buy-diamond confirmation instead.
            if (Singleton<DataPool>.Instance.roleInfo.diamond < resetBtnCost)
            {
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2043), new string[] { resetBtnCost.ToString() }), GameTools.buyDiamond);
                return;
            }
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8057, cost.ToString()), param =>
            {
                Debugger.Log("GameMain.instance.dataPool.roleInfo.diamond" + GameMain.Instance.dataPool.roleInfo.diamond);
                // The balance is checked again inside the callback, because it can change while
                // the confirmation dialog is open.
                if (GameMain.Instance.dataPool.roleInfo.diamond < resetBtnCost)
                {
                    Debugger.Log("钻石不足");
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8058, GameMain.Instance.dataPool.roleInfo.diamond.ToString()));
                    return;
                }
                // Sent without a payload. Response_ClearArenaAtkCd_Handler cancels the local timer
                // and requests a new state.
                ClearArenaAtkCdPacket packet = new ClearArenaAtkCdPacket();
                GameMain.Instance.Send(packet);
            });
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8059));
        }
    }

    /// <summary>
    /// 恢复挑战次数
    /// </summary>
    /// <param name="recoverbtn">Recoverbtn.</param>
    public void OnRecoverClick(GameObject recoverbtn)
    {
        // The price comes from the CHALLENGE_VOLUME_NUM config value, and the item that pays it
        // comes from CHALLENGE_VOLUME_ID. Both the confirmation text and the shortage tip use the
        // item's configured name.
        CfgConstVo buyArenaAtkCfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.CHALLENGE_VOLUME_NUM);
        int cost = buyArenaAtkCfg.value;
        CfgConstVo cfgchallenge = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.CHALLENGE_VOLUME_ID);
        ConfigItemVo itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(cfgchallenge.value);
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8060, cost.ToString(), itemVo.name), param =>
        {
            CacheItem itemByItemId = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cfgchallenge.value);
            // A missing package entry counts as owning none. For example, with a cost of 1, a null
            // entry or a count of 0 shows text 8061, and only a count of 1 or more sends the
            // purchase.
            if (itemByItemId == null || itemByItemId.num < cost)
            {
                Debugger.Log("若钻石不足 提示钻石不足");
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8061, itemVo.name));
                return;
            }
            // The response handler does not decode the reply. It requests the arena state again,
            // which redraws the counts.
            BuyArenaAtkNumPacket packet = new BuyArenaAtkNumPacket();
            GameMain.Instance.Send(packet);
        
        });
    }

    public void Onzhanbao_btnClick(GameObject zhanbao_btn)
    {

    }

    public void Onduihuan_btnClick(GameObject duihuan_btn)
    {

    }

    public void Onguizeshuoming_btnClick(GameObject guizeshuoming_btn)
    {

    }

    /// <summary>
    /// 调整阵型
    /// </summary>
    /// <param name="adjust_btn">Adjust button.</param>
    public void OnAdjustFomationBtnClick(GameObject adjust_btn)
    {
        // A new ReadyFightModel replaces the shared one so that settings from an earlier fight do
        // not carry over. The isToSaveJJCMatrix flag set to true and curDefendMatrix mark this as
        // editing the defense, and the persistent data is seeded from the saved matrix.
        // SwitchState comes last, after the model is complete. This method is also the click
        // handler for every tujianK slot.
        Debugger.Log(" 点击 调整阵型按钮 : ");
        GameMain.Instance.dataPool.shareFightData.readyFightModel = new ReadyFightModel();
        GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal = false;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = true;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.curDefendMatrix = this.curSaveDefendMatrix;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = 51;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList(Util.getAllSoulType());
        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
        GameMain.Instance.dataPool.shareFightData.persistentData = new PersistentModel(this.curSaveDefendMatrix.rsId, string.Empty, curSaveDefendMatrix.matrix);
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);
    }

    //挑战
    public void OnChallengeBtnClick(ArenaScene_ArenaUnit challengeBtn)
    {
        // Fills a fresh shared ReadyFightModel from the clicked unit's ArenaUnit: its name, id and
        // rankNo, plus each MatrixUnit copied as a soulId and pos pair into enemyMatrix.
        // Persistent data comes from the arena identity key, and SwitchState runs only after the
        // model is filled. This is bound to a unit's challengeSignal only when the view allowed
        // challenging.
        Debugger.Log(" 点击挑战 : " + challengeBtn.arenaUnit.name);
        GameMain.Instance.dataPool.shareFightData.readyFightModel = new ReadyFightModel();
        GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal = false;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName = challengeBtn.arenaUnit.name;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType = BattleType.BATTLE_ARENA;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = new List<ReadyFightModel.MatrixUnit>();
        foreach (com.torlebex.xxjn.proto.MatrixUnit item in challengeBtn.arenaUnit.unit)
        {
            Debugger.Log(" item.pos " + item.pos);
            GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix.Add(new ReadyFightModel.MatrixUnit() { soulId = item.soulId, pos = item.pos });
        }
        GameMain.Instance.dataPool.shareFightData.readyFightModel.arena_atkId = challengeBtn.arenaUnit.id;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.arena_rankNo = challengeBtn.arenaUnit.rankNo;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = 51;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList(Util.getAllSoulType());
        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectMotherShipList();

        string key = PersistentModel.GetIdentity(PersistentModel.Kind._arena);
        GameMain.Instance.dataPool.shareFightData.persistentData = PersistentModel.getPersistInstance(false, key);

        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);
    }


    /// <summary>
    /// 第一次进入的界面
    /// </summary>
    /// <param name="response">Response.</param>
    public void FreshView(GetArenaMainResponse response)
    {
        // Refreshes every section from one response. The order matters because the attack section
        // sets canChallengeBool for the opponent grid, and the lineup section is skipped when type
        // is 1.
        battlePower.text = response.battlePower.ToString();
        rankNo.text = string.Empty + response.rankNo;
        mRoot.transform.Find("Right/top").gameObject.SetActive(false);
        mRoot.transform.Find("Right/Sprite").gameObject.SetActive(true);
        fresh_btn.SetActive(true);
        reset_btn.SetActive(true);
        int nextCanGetPrizeIndex = response.rankNo;
        // Both reward rows are looked up by the current rank: getCurRankReward gives the current
        // tier and getNextRankReward gives the tier shown as the upgrade.
        CfgArenaRankRewardVo nextCanGetPrizeCfgVo = GameMain.Instance.staticDataPool.arenaRankRewardConfigPool.getCurRankReward(nextCanGetPrizeIndex);
        CfgArenaRankRewardVo nextCanGetPrizeNewCfgVo = GameMain.Instance.staticDataPool.arenaRankRewardConfigPool.getNextRankReward(nextCanGetPrizeIndex);

        rankReward.text = nextCanGetPrizeCfgVo.diamond.ToString();
        rankReward.gameObject.SetActive(true);

        // A diamond reward of 0 is treated as no reward, which hides the item count and icon and
        // shows text 2144 instead. The item icon also needs a nonzero item_id.
        if (nextCanGetPrizeCfgVo.diamond > 0)
        {
            noRankReward.gameObject.SetActive(false);
            labRankRewarditem.text = nextCanGetPrizeCfgVo.item_num.ToString();
            labRankRewarditem.gameObject.SetActive(true);
            if (nextCanGetPrizeCfgVo.item_id != 0)
            {
                string currenticonName10 = GameTools.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, nextCanGetPrizeCfgVo.item_id.ToString() });
                spr2dRewardItemIcon.sprite2D = GameTools.LoadAssetIconByType(currenticonName10, CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                spr2dRewardItemIcon.gameObject.SetActive(true);
            }
            else
            {
                spr2dRewardItemIcon.gameObject.SetActive(false);
            }
        }
        else
        {
            noRankReward.text = GameTools.GetErrCodeText(2144);
            noRankReward.gameObject.SetActive(true);
            labRankRewarditem.gameObject.SetActive(false);
            spr2dRewardItemIcon.gameObject.SetActive(false);
        }

        // When the current tier's id is 1, the upgrade preview is hidden.
        if (nextCanGetPrizeCfgVo.id == 1)
        {
            rankingUpNum.gameObject.SetActive(false);
            rewardAddNum.gameObject.SetActive(false);
            labRewardAddItemNum.gameObject.SetActive(false);
            spr2dRewardAddItemIcon.gameObject.SetActive(false);
        }
        else
        {
            // Rank steps to climb equal the rank minus the next tier's id, and the extra diamonds
            // equal the next tier's diamonds minus the current tier's. For example, rank 120, next
            // id 100, and 50 against 30 diamonds show 20 and 20.
            rankingUpNum.text = (nextCanGetPrizeIndex - nextCanGetPrizeNewCfgVo.id).ToString();
            rewardAddNum.text = (nextCanGetPrizeNewCfgVo.diamond - nextCanGetPrizeCfgVo.diamond).ToString();
            labRewardAddItemNum.text = nextCanGetPrizeNewCfgVo.item_num.ToString();
            rankingUpNum.gameObject.SetActive(true);
            rewardAddNum.gameObject.SetActive(true);
            labRewardAddItemNum.gameObject.SetActive(true);
            if (nextCanGetPrizeNewCfgVo.item_id != 0)
            {
                string currenticonName10 = GameTools.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, nextCanGetPrizeNewCfgVo.item_id.ToString() });
                spr2dRewardAddItemIcon.sprite2D = GameTools.LoadAssetIconByType(currenticonName10, CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                spr2dRewardAddItemIcon.gameObject.SetActive(true);
            }
            else
            {
                spr2dRewardAddItemIcon.gameObject.SetActive(false);
            }
        }
        // The first-place cup shows only when both the best rank and the current rank are 1.
        rankFirst.SetActive(response.highestNo == 1 && response.rankNo == 1);
        GameTools.ShowCrowOfTopThree(rankCrow, response.highestNo);
        CfgConstVo cfgchallenge = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.CHALLENGE_VOLUME_ID);
        // The challenge item count comes from the local package, and a missing entry shows 0.
        CacheItem itemByItemId = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cfgchallenge.value);
        if (itemByItemId == null)
        {
            challengeVolumeLabel.text = "0";
        }
        else
        {
            challengeVolumeLabel.text = itemByItemId.num.ToString();
        }

        int localTitle = response.title <= SystemDataContant.maxArenaTitle ? response.title : SystemDataContant.maxArenaTitle;

        highestNo.text = string.Empty + response.highestNo;
        int activeNumOfRoleByLast = response.atkNum;
        int vipLv = GameMain.Instance.dataPool.roleModel.vipLv;

        # region 挑战总次数
        // The total comes from arena_atk_num in the VIP row whose id equals the role's vipLv. The
        // label shows remaining over total, for example 3/5.
        CfgVipVo vipVo = GameMain.Instance.staticDataPool.configVipPool._datapool.Find(t => t.id == vipLv);
        int ativeNumOfDefined = vipVo.arena_atk_num;
        leftAtkNumLabel.text = activeNumOfRoleByLast + "/" + ativeNumOfDefined;
        # endregion

        this.response = response;
        this.curSaveDefendMatrix = response.defMatrix;

        int atkCd = response.atkCd;
        var canChallengeBool = false;
        // Full attacks cancel the recovery countdown and show text 8062. Otherwise the recovery
        // timer starts only when recoveryTime is positive, and a recoveryTime of 0 starts nothing.
        if (activeNumOfRoleByLast == ativeNumOfDefined)
        {
            if (updateRecoveryTimer.Active)
            {
                updateRecoveryTimer.Cancel();
            }
            this.recoverLabel.text = GameTools.GetErrCodeText(8062);
        }
        else if (response.recoveryTime > 0)
        {
            vp_Timer.In(response.recoveryTime, OnTimerComplete, updateRecoveryTimer);
        }
        // Challenging is allowed only with attacks left and no cooldown. Any positive atkCd shows
        // the CD label, sets the reset button state to true and starts the cooldown timer,
        // whatever the attack count. For example, atkNum 2 with atkCd 0 allows challenges, while
        // atkNum 0 never does.
        if (activeNumOfRoleByLast > 0)
        {
            if (atkCd > 0)
            {
                canChallengeBool = false;
                atkCdLabel.gameObject.SetActive(true);
                reset_btn.GetComponent<SetButtonAtate>().SetState(true);
                vp_Timer.In(atkCd, OnTimerComplete, updateChallengeCdTimer);
            }
            else
            {
                canChallengeBool = true;
                reset_btn.GetComponent<SetButtonAtate>().SetState(false);
                atkCdLabel.gameObject.SetActive(false);
            }
        }
        else
        {
            canChallengeBool = false;
            if (atkCd > 0)
            {
                atkCdLabel.gameObject.SetActive(true);
                reset_btn.GetComponent<SetButtonAtate>().SetState(true);
                vp_Timer.In(atkCd, OnTimerComplete, updateChallengeCdTimer);
            }
            else
            {
                reset_btn.GetComponent<SetButtonAtate>().SetState(false);
                atkCdLabel.gameObject.SetActive(false);
            }
        }
        //显示滑动关卡      
        List<ArenaUnit> challengeUnits = new List<ArenaUnit>();
        // The units are copied from the response into a separate list for ShowAreanUnits.
        for (int j = 0; j < response.unit.Count; j++)
        {
            challengeUnits.Add(response.unit[j]);
        }
        ShowAreanUnits(challengeUnits, canChallengeBool);

        if (response.type == 1)
        {  // 最高排名刷新对手 玩家未上阵
            return;
        }
        //关卡显示
        List<string> pos = response.defMatrix.matrix.Split(',').Where(t => t != "0").ToList();
        for (int i = 0; i < 6; i++)
        {
            GameObject obj = mRoot.transform.Find("Left/fangshoudui/HeroIconPos" + i.ToString()).gameObject;
            obj.SetActive(false);
            if (i < pos.Count)
            {
                obj.SetActive(true);
                CacheSoul cacheSoul = GameMain.Instance.dataPool.herosDic[long.Parse(pos[i])];
                ConfigHeroVo configHeroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(cacheSoul.soulId);
                SoulModel model = new SoulModel(configHeroVo, cacheSoul, SoulModel.State.has, SoulListType.NORMAL);
                obj.transform.Find("ArenaScene_Fomation_LevelUnit").GetComponent<HalfBodySoulGrid>().InitModel(model);
            }
        }
        //show 图鉴上阵数量
        ShowLabelAndOftujianK(pos.Count);
        AddClickOftujianK();
    }


    /// <summary>
    /// Shows the label and oftujian k.
    /// </summary>
    /// <param name="soulDefendNum">Soul defend number.</param>
    private void ShowLabelAndOftujianK(int soulDefendNum)
    {
        // The lab_can_use hint of a slot shows, with its TweenAlpha restarted, only when the slot
        // index is at or above the defender count and below the number of owned heroes. For
        // example, with 3 defenders, 5 heroes and 6 slots, slots 3 and 4 show the hint and the
        // others hide it.
        for (int tujian_k_index = 0; tujian_k_index < SystemDataContant.maxSoulDefendNumOfArena; tujian_k_index++)
        {
            Transform tujian_k_label = mRoot.transform.Find(GameTools.GetArrStringToString(new string[] { "Left/fangshoudui/tujianK", tujian_k_index.ToString(), "/lab_can_use" }));
            if (!tujian_k_label)
            {
                Debugger.LogError(GameTools.GetArrStringToString(new string[] { "Left/fangshoudui/tujianK", tujian_k_index.ToString(), "/lab_can_use", "is not exist !!!" }));
            }
            int curHeroCount = GameMain.Instance.dataPool.herosDic.Count;
            if ((tujian_k_index < soulDefendNum) || tujian_k_index >= curHeroCount)
            {
                tujian_k_label.gameObject.SetActive(false);
            }
            else
            {
                tujian_k_label.gameObject.SetActive(true);
                TweenAlpha alpha = tujian_k_label.GetComponent<TweenAlpha>();
                if (!alpha)
                {
                    Debugger.LogError(GameTools.GetArrStringToString(new string[] { "Left/fangshoudui/tujianK", tujian_k_index.ToString(), "/lab_can_use component TweenAlpha", "is not exist !!!" }));
                }
                alpha.ResetToBeginning();
                alpha.PlayForward();
            }
        }
    }


    /// <summary>
    /// Adds the click offujian k.
    /// </summary>
    private void AddClickOftujianK()
    {
        // The handler is assigned with = rather than +=, so repeated FreshView calls leave one
        // click handler per slot.
        for (int index = 0; index < SystemDataContant.maxSoulDefendNumOfArena; index++)
        {
            Transform fomationUnit = mRoot.transform.Find(GameTools.GetArrStringToString(new string[] { "Left/fangshoudui/tujianK", index.ToString() }));
            if (!fomationUnit)
            {
                Debugger.LogError(GameTools.GetArrStringToString(new string[] { "Left/fangshoudui/tujianK", index.ToString(), "is not exist !!!" }));
            }
            UIEventListener.Get(fomationUnit.gameObject).onClick = this.OnAdjustFomationBtnClick;
        }
    }


    /// <summary>
    /// Runs every frame from OnUpdate while the cooldown handle is active. It differs from
    /// UpdateRecoveryTimer only in the first TimeToString flag and in writing the raw string
    /// instead of text 8063.
    /// </summary>
    public void UpdateChallengeCdTimer()
    {
        // Get the local time for the timer
        float t = updateChallengeCdTimer.DurationLeft;
        // Pass this to the TimerToString() function, and display the result
        string str = vp_TimeUtility.TimeToString(t, false, true, true, false, false, false, ':');
        atkCdLabel.text = str + string.Empty;
    }

    public void UpdateRecoveryTimer()
    {
        float t = updateRecoveryTimer.DurationLeft;
        string str = vp_TimeUtility.TimeToString(t, true, true, true, false, false, false, ':');
        // The remaining recovery time is inserted into the text for code 8063.
        recoverLabel.text = GameTools.GetErrCodeText(8063, str);
    }

    /// <summary>
    /// Both timers share this callback. The response that follows rebuilds the view, and FreshView
    /// starts the timers again if the server still reports remaining time.
    /// </summary>
    public void OnTimerComplete()
    {
        GetArenaMainPacket packet = new GetArenaMainPacket();
        GameMain.Instance.Send(packet);
    }


    public void Response_GetArenaMain_Handler(object arg)
    {
        // The argument is the raw message body, and protobuf-net deserializes it from a
        // MemoryStream.
        var arenaMainBytes = (byte[])arg;
        Stream msStream = new MemoryStream(arenaMainBytes);
        GetArenaMainResponse msg = Serializer.Deserialize<GetArenaMainResponse>(msStream);
        //成就修改的时候用
        this.rankNoValue = msg.rankNo;
        // The title is capped at maxArenaTitle before the rules panel uses it. For example, title
        // 12 with a cap of 10 stores 10.
        this.titleValue = msg.title <= SystemDataContant.maxArenaTitle ? msg.title : SystemDataContant.maxArenaTitle;
        this.setPanelState(true);
        this.FreshView(msg);
    }

    /// <summary>
    /// The reply is not decoded; the panel requests the full state again instead.
    /// </summary>
    public void Response_BuyArenaAtkNum_Handler(object arg)
    {
        GetArenaMainPacket packet = new GetArenaMainPacket();
        GameMain.Instance.Send(packet);
    }

    public void Response_ClearArenaAtkCd_Handler(object arg)
    {
        // The cooldown handle is cancelled first so its label stops counting down. The
        // re-requested state restarts it if the server still reports a cooldown.
        if (updateChallengeCdTimer.Active)
        {
            updateChallengeCdTimer.Cancel();
        }
        GetArenaMainPacket packet = new GetArenaMainPacket();
        GameMain.Instance.Send(packet);
    }

    public void OnVipChanged(RoleModel curRoleModel)
    {
        GetArenaMainPacket packet = new GetArenaMainPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 显示玩家
    /// </summary>
    /// <param name="challengeUnits">Challenge units.</param>
    /// <param name="canChallenge">If set to <c>true</c> can challenge.</param>
    private void ShowAreanUnits(List<ArenaUnit> challengeUnits, bool canChallenge)
    {
        // Each model is an object array of the unit and the shared canChallenge flag, which
        // DragItemPanel.InitModel receives as one object.
        ArrayList models = new ArrayList();
        foreach (ArenaUnit tempData in challengeUnits)
        {
            models.Add(new object[] { tempData, canChallenge });
        }

        // models is indexed by child position, so only as many children as the response has
        // units are filled.
        for (int i = 0; challengUnitsList != null && i < challengUnitsList.transform.childCount && i < models.Count; i++)
        {
            Transform item = challengUnitsList.transform.GetChild(i);
            // The child index is appended to the node's existing name each time this runs.
            item.transform.name = item.transform.name + i;
            item.transform.localScale *= 1f;
            DragItemPanel dragItemPanel = item.GetComponent<DragItemPanel>();
            // TriggeriInitModelSignal runs after InitModel, so listeners on the unit see the new
            // model.
            dragItemPanel.InitModel(models[i]);
            dragItemPanel.TriggeriInitModelSignal();

            ArenaScene_ArenaUnit arenaScene_ArenaUnit = item.GetComponent<ArenaScene_ArenaUnit>();
            //绑定对象List
            challeng_unit_list.Add(arenaScene_ArenaUnit);
            if (canChallenge)
            {
                // challengeSignal is assigned only when challenging is allowed; otherwise it keeps
                // its current value. Clicks then reach OnChallengeBtnClick with the unit.
                arenaScene_ArenaUnit.challengeSignal = OnChallengeBtnClick;
            }
            //移除 对象List
            arenaScene_ArenaUnit.destorySignal += (dragItem) =>
            {
                challeng_unit_list.Remove(dragItem as ArenaScene_ArenaUnit);
                (dragItem as ArenaScene_ArenaUnit).challengeSignal = null;
            };
        }
    }
}
