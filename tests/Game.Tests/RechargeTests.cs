using System;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class RechargeTests
{
    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    /// <summary>A screen's script on its panel's root, as its prefab has it: its fields are set before its Awake and OnEnable run.</summary>
    static T Script<T>(PanelUnit unit, Action<T> fields) where T : MonoBehaviour
    {
        unit.mRoot.SetActive(false);
        T script = unit.mRoot.AddComponent<T>();
        fields(script);
        unit.mRoot.SetActive(true);
        return script;
    }

    /// <summary>A tab of a tab group: its selected look and its time label.</summary>
    static SelectBtn Tab(SelectGroup group, int index)
    {
        var tab = Child(group.gameObject, "tab" + index).AddComponent<SelectBtn>();
        tab.index = index;
        tab.select = Child(tab.gameObject, "select");
        Child(tab.gameObject, "timeLab").AddComponent<UILabel>();
        return tab;
    }

    /// <summary>The reward popups shown (CreateCommandPanel's placeholder prefab).</summary>
    static int Popups()
    {
        return SceneMgr.Instance.current.transform.Cast<Transform>().Count(t => t.name == UI.RewardPanel + "(Clone)");
    }

    [Fact]
    public void ExchangeCodeGoesOutOnlyWithSixteenCharacters()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        int refused = 0;
        GameMain.Instance.evt.AddListener(5000, e => refused = (int)e);
        game.server.Answer<UseCdkeyRequest>(Opcodes.REQUEST_USECDKEY, req => ServerAnswer.Refuse((int)Errcode.CDKEY_NOT_VALID));
        // The dialog's script with what its handler reads: the two buttons and the code's label.
        var go = new GameObject("DuihuanmaPanel");
        var panel = go.AddComponent<ExchangePanel>();
        panel.okBtn = new GameObject("okBtn");
        panel.cancelBtn = new GameObject("cancelBtn");
        panel.passTxt = go.AddComponent<UILabel>();
        EngineLoop.RunFrame();

        panel.passTxt.text = "ABCDEFGHJKLMNPQ";
        UIEventListener.Get(panel.okBtn).onClick(panel.okBtn);
        Assert.Equal(GameTools.GetErrCodeText(62), game.tips.Last());

        panel.passTxt.text = "ABCDEFGHJKLMNPQR";
        UIEventListener.Get(panel.okBtn).onClick(panel.okBtn);
        GameSession.RunFramesUntil(() => refused != 0, "the code's refusal");
        var request = game.server.Received<UseCdkeyRequest>(Opcodes.REQUEST_USECDKEY);
        Assert.Equal(("ABCDEFGHJKLMNPQR", (int)PlatformManager.platform_type), (request.cdkey, request.platform));
        Assert.Single(game.server.received, r => r.code == Opcodes.REQUEST_USECDKEY);
        Assert.Equal((int)Errcode.CDKEY_NOT_VALID, refused);
        Assert.True(go);
    }

    [Fact]
    public void RechargeEndsUnpaidAndTheVipGiftIsRefusedBelowItsLevel()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        int refused = 0;
        GameMain.Instance.evt.AddListener(5000, e => refused = (int)e);
        // The role is VIP 0: a plain server refuses the gift of VIP 1.
        game.server.Answer<BuyVipGiftRequest>(Opcodes.REQUEST_BUYVIPSTORE, req => ServerAnswer.Refuse((int)Errcode.ROLE_VIP_LV_NOT_ENOUGH));
        // It grants no purchase: an order or the after-payment refresh would be refused too.
        game.server.Answer<BuyRechargeRequest>(Opcodes.REQUEST_BUYRECHARGE, req => ServerAnswer.Refuse((int)Errcode.UNKNOWN_ERR));
        game.server.Answer<GetVIPFirstRequest>(Opcodes.REQUEST_VIPFIRST, req => ServerAnswer.Refuse((int)Errcode.UNKNOWN_ERR));

        // The store's first pack, clicked: the build's platform pays through its SDK, which answers nothing.
        var store = new GameObject("VipStore");
        store.SetActive(false);
        var pack = store.AddComponent<VipItem>();
        pack.panel = store.AddComponent<VipStoreSubPanel>();
        pack.storeVo = StaticDataPool.Instance.configRechargeStorePool.GetCfgRechargeStoreList()[0];
        pack.desc = store.AddComponent<UILabel>();
        pack.desc.text = pack.storeVo.desc_common;
        pack.SendMessage("OnClick");
        var pay = PlatformManager.pay_info;
        Assert.Equal((PAY_TYPE.PAY_NORMAL, pack.storeVo.id, pack.storeVo.cost, pool.acountInfo.rolerId, pack.storeVo.name.Split(' ')[0]),
            (pay.type, pay.rechargeId, pay.amount, pay.roleId, pay.productName));
        Assert.Same(pack, pack.panel.buyItem);

        // The VIP page of level 1, its buy button: the diamonds cover the price, so the request goes out.
        var vip = store.AddComponent<VipSubPanel>();
        vip.curVipId = 1;
        vip.OnBtnClick(new GameObject("goumaiB"));
        Assert.Equal(GameTools.GetErrCodeText(3073), game.tips.Last());
        GameSession.RunFramesUntil(() => refused != 0, "the gift's refusal");
        Assert.Equal(1, game.server.Received<BuyVipGiftRequest>(Opcodes.REQUEST_BUYVIPSTORE).vipLv);
        Assert.Equal((int)Errcode.ROLE_VIP_LV_NOT_ENOUGH, refused);
        Assert.DoesNotContain(game.server.received, r => r.code == Opcodes.REQUEST_BUYRECHARGE || r.code == Opcodes.REQUEST_VIPFIRST);
        Assert.Equal((game.server.role.diamond, 0, false), (pool.roleInfo.diamond, pool.roleInfo.vipLv, pool.acountInfo.is_first_recharge));
    }

    [Fact]
    public void VipGiftAsksFirstWhenTheDiamondsFallShort()
    {
        using var game = new GameSession();
        game.server.role.diamond = 50;
        game.Start().LogIn();
        game.EnterMainCity();
        var vipObject = new GameObject("VipSubPanel");
        vipObject.SetActive(false);
        var vip = vipObject.AddComponent<VipSubPanel>();
        vip.curVipId = 1;
        vip.OnBtnClick(new GameObject("goumaiB"));
        // The gift's price is asked about; only the confirm's OK would send the request.
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(8136, new[] { vip.vo.vip_gift_price.ToString() }), game.log.Last(l => l.StartsWith("confirm: ")));
        Assert.DoesNotContain(game.log, l => l.StartsWith("tip: "));
    }

    [Fact]
    public void VipRechargeGiftSendsNothingForATierAboveTheRolesVipAndGivesItOnceReached()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var tiers = StaticDataPool.Instance.configActVip;
        var bought = new List<int>();
        server.Answer<GetVIPRechargeGiftStatusRequest>(Opcodes.REQUEST_GET_VIP_RECHARGEACT_GIFT_STATES, req =>
        {
            var state = new GetVIPRechargeGiftStatusResponse();
            state.role_buy.AddRange(tiers.GetList().Select(t => new RoleBuy { entry_id = t.id, buy = bought.Contains(t.id) }));
            return ServerAnswer.Reply(state);
        });
        server.Answer<VipRechargeGiftRequest>(Opcodes.REQUEST_GET_VIP_RECHARGEACT_GIFT, req =>
        {
            bought.Add(req.entry_id);
            return ServerAnswer.Reply(new VipRechargeGiftResponse()).Cache(server.role.GoldChange(tiers.GetStaticDataVo(req.entry_id).gold));
        });
        // The charge screen's prefab: its script with what Awake and Start reach, and its hidden VIP
        // gift page with the widgets InitView fills.
        var screen = GameSession.Prefab<ChargeActPanel>(PANEL_ID.ChargeActivityPanel);
        (screen.btnClose, screen.rudy, screen.group) = (new GameObject("btnClose"), new GameObject[11], screen.gameObject.AddComponent<SelectGroup>());
        screen.group.selects = new SelectBtn[0];
        screen.vipRewardPanel = new GameObject("vipRewardPanel");
        screen.vipRewardPanel.SetActive(false);
        screen.vipRewardPanel.transform.SetParent(screen.transform, false);
        var page = screen.vipRewardPanel.AddComponent<VipReward>();
        (page.bg, page.box, page.getBtn, page.tipLab, page.buttonLab) = (new GameObject("bg"), new GameObject[0],
            new GameObject("getBtn").AddComponent<UIButton>(), new GameObject("tipLab").AddComponent<UILabel>(), new GameObject("buttonLab").AddComponent<UILabel>());
        (page.rewardId, page.rewardNum) = (new List<int>(), new List<int>());
        // The screen from MainUI's button, then its VIP gift page shown, which asks for the gifts' state (313).
        ((MainUI)SceneMgr.Instance.current.panels[PANEL_ID.MainUI2]).ClickBtn(new GameObject("chargeActivity"));
        var vip = SceneMgr.Instance.current.panels[PANEL_ID.ChargeActivityPanel].mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.GetComponent<VipReward>();
        vip.gameObject.SetActive(true);
        void Claim() => UIEventListener.Get(vip.getBtn.gameObject).onClick(vip.getBtn.gameObject);

        // At VIP 0 the first tier (VIP 1) is above the role's: the page offers a recharge, its button sends nothing.
        GameSession.RunFramesUntil(() => vip.currentActVipVo != null, "the gifts' state");
        Assert.Equal((1, GameTools.GetErrCodeText(2010)), (vip.currentActVipVo.id, vip.buttonLab.text));
        Claim();

        // A recharge's cache push makes the role VIP 1 and the VIP screen asks again (VIPPanel.cs:185):
        // the tier is given (314), with its gold, and the state asked again shows the next tier.
        game.pool.roleInfo.vipLv = game.pool.roleModel.vipLv = 1;
        Core.GGameMsgProcess.GetInstance().SendGetVIPRechargeGiftStatesPacket();
        GameSession.RunFramesUntil(() => vip.buttonLab.text == GameTools.GetErrCodeText(2008), "the reached tier");
        int gold = server.role.gold + tiers.GetStaticDataVo(1).gold;
        Claim();
        GameSession.RunFramesUntil(() => vip.currentActVipVo.id == 2, "the next tier");
        Assert.Equal(1, ((VipRechargeGiftRequest)Assert.Single(server.received, r => r.code == Opcodes.REQUEST_GET_VIP_RECHARGEACT_GIFT).request).entry_id);
        Assert.Equal(gold, game.pool.roleModel.gold);

        // The page hidden and shown again asks for the state again and shows it.
        vip.gameObject.SetActive(false);
        vip.gameObject.SetActive(true);
        Assert.False(vip.bg.activeSelf);
        GameSession.RunFramesUntil(() => vip.bg.activeSelf, "the state asked again");
    }

    [Fact]
    public void ChargeScreenOpensItsTabsClaimsTheMonthCardAndALuckGiftPackageButNotALockedOne()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var role = server.role;
        var panels = SceneMgr.Instance.current.panels;
        // Of the screen's ten tabs the cards (1, open for good) and the luck gift (3) are open.
        var tabs = new GetRechargeActStateResponse();
        for (int i = 1; i <= 10; i++) tabs.entrys.Add(new RechargeActivityItem { is_open = i == 1 || i == 3, start_time = i == 1 ? -1 : 0 });
        server.Answer<GetRechargeActStateRequest>(Opcodes.REQUEST_GET_ALL_CHARGEACT, req => ServerAnswer.Reply(tabs));
        // The month card (store row 1) is held for 20 more days; the week card (row 9) is not, 10 of its 25 paid.
        server.Answer<GetWeekMonthStatusRequest>(Opcodes.REQUEST_GET_WEEK_MONTH_CARD_STATE, req => ServerAnswer.Reply(new GetWeekMonthStatusResponse
            { recharge_rmb = 10, entrys = { new WeekMonthItem { entry_id = 1, day = 20 }, new WeekMonthItem { entry_id = 9 } } }));
        server.Answer<WeekMonthRequest>(Opcodes.REQUEST_GET_WEEK_MONTH_CARD_REWARD, req => ServerAnswer.Reply(new WeekMonthResponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { diamond = role.diamond += 100 } }));
        // The luck gift's day 3: package 1 (day 1) claimed, package 2 (day 3) not yet, packages 3 and 4 locked.
        server.Answer<GetLuckPackageStatusRequest>(Opcodes.REQUEST_GET_LUCK_GIFT_STATE, req => ServerAnswer.Reply(new GetLuckPackageStatusResponse
            { days = 3, role_buy = { new RoleBuy { entry_id = 1, buy = true }, new RoleBuy { entry_id = 2 } } }));
        server.Answer<LuckPackageRequest>(Opcodes.REQUEST_GET_LUCK_GIFT_PACKAGE, req => ServerAnswer.Reply(new LuckPackageResponse()).Cache(role.GoldChange(20000)));

        // The screen asks for its tabs, shows the open ones and opens the first.
        var charge = Script<ChargeActPanel>(GameTools.OpenPanelIDManage(PANEL_ID.ChargeActivityPanel), s =>
        {
            s.btnClose = Child(s.gameObject, "btnClose");
            s.rudy = new GameObject[11];
            s.group = Child(s.gameObject, "group").AddComponent<SelectGroup>();
            s.group.selects = Enumerable.Range(1, 10).Select(i => Tab(s.group, i)).ToArray();
        });
        GameSession.RunFramesUntil(() => panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable, "the first open tab");
        Assert.Equal(new[] { 1, 3 }, charge.group.selects.Where(t => t.gameObject.activeSelf).Select(t => t.index));
        Assert.Equal(GameTools.GetErrCodeText(2031), charge.group.selects[0].transform.Find("timeLab").GetComponent<UILabel>().text);

        // The cards' state from store rows 9 and 1 (it stops at the month card's days label); the month card's claim.
        var card = Script<WeekMonthCard>(panels[PANEL_ID.ChargeAct_Week_Month_card], s =>
        {
            Child(s.gameObject, "BG");
            s.weekBtn = Child(s.gameObject, "weekBtn");
            s.monthBtn = Child(s.gameObject, "monthBtn");
            var texts = Child(s.gameObject, "texts");
            s.labHKShowOnly = texts.AddComponent<UILabel>();
            s.weekCardDayGetLab = texts.AddComponent<UILabel>();
            s.monthCardDayGetLab = texts.AddComponent<UILabel>();
            s.weekCardActivateLab = texts.AddComponent<UILabel>();
        });
        GameSession.RunFramesUntil(() => card.unit != null, "the cards' state");
        Assert.Equal((GameTools.GetErrCodeText(2005, "15"), GameTools.GetErrCodeText(2006, "100")), (card.weekCardActivateLab.text, card.monthCardDayGetLab.text));
        UIEventListener.Get(card.monthBtn).onClick(card.monthBtn);
        GameSession.RunFramesUntil(() => server.received.Count(r => r.code == Opcodes.REQUEST_GET_WEEK_MONTH_CARD_STATE) == 2, "the cards' state again");
        Assert.Equal(1, server.Received<WeekMonthRequest>(Opcodes.REQUEST_GET_WEEK_MONTH_CARD_REWARD).entry_id);
        Assert.Equal((1, 1, role.diamond), (card.currentGetVo.id, Popups(), game.pool.roleInfo.diamond));

        // The luck gift's tab: its packages by day, package 2 claimed; locked package 4 shows its day and sends nothing.
        UIEventListener.Get(charge.group.selects[2].gameObject).onClick(charge.group.selects[2].gameObject);
        var luck = Script<LuckGiftPanel>(panels[PANEL_ID.ChargeAct_Luck_Gift], s =>
        {
            Child(s.gameObject, "BG");
            s.rewardTipView = Child(s.gameObject, "rewardTipView");
            s.rewardTipTatleLa = s.rewardTipView.AddComponent<UILabel>();
            s.rewardTipSureBtn = Child(s.gameObject, "qurenB");
            s.buyBtn = Child(s.gameObject, "buyBtn").AddComponent<UIButton>();
            s.slider = Child(s.gameObject, "slider").AddComponent<UISlider>();
            s.package = Enumerable.Range(1, 4).Select(i => Child(s.gameObject, "giftPackage" + i)).ToArray();
        });
        Assert.False(panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable);
        GameSession.RunFramesUntil(() => luck.unit != null, "the luck gift's packages");
        Assert.Equal(2 / 6f, luck.slider.value, 3); // day 3 of the last package's day 7
        UIEventListener.Get(luck.package[1]).onClick(luck.package[1]);
        GameSession.RunFramesUntil(() => server.received.Count(r => r.code == Opcodes.REQUEST_GET_LUCK_GIFT_STATE) == 2, "the packages again");
        Assert.Equal(2, server.Received<LuckPackageRequest>(Opcodes.REQUEST_GET_LUCK_GIFT_PACKAGE).entry_id);
        Assert.Equal((2, role.gold), (Popups(), game.pool.roleModel.gold));
        Record.Exception(() => UIEventListener.Get(luck.package[3]).onClick(luck.package[3]));
        Assert.Equal((true, GameTools.GetErrCodeText(2107, "7")), (luck.rewardTipView.activeSelf, luck.rewardTipTatleLa.text));
        Assert.Single(server.received, r => r.code == Opcodes.REQUEST_GET_LUCK_GIFT_PACKAGE);
    }

    [Fact]
    public void AccumulatedDailySingleAndContinuousRechargeGiveAReachedTierAndNothingForOneNotReached()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var role = server.role;
        var panels = SceneMgr.Instance.current.panels;
        // 50 recharged: each kind's tier 1 (30) is reached and not claimed, and gives 100 gold.
        server.Answer<GetRechargeGiftRequest>(Opcodes.REQUEST_GET_RECHARGE_GIFT, req => ServerAnswer.Reply(new GetRechargeGiftResponse
            { recharge_rmb = 50, entrys = { new RechargeGiftItem { id = 1, cost = 30, gold = 100 } }, role_buy = { new RoleBuy { entry_id = 1 } } }));
        server.Answer<RechargeGiftItemRequest>(Opcodes.REQUEST_GET_RECHARGE_GIFT_ITEM, req => ServerAnswer.Reply(new RechargeGiftItemResponse()).Cache(role.GoldChange(100)));
        server.Answer<GetDailyTotalRechargeGiftRequest>(Opcodes.REQUEST_GET_DIALY_RECHARGE_STATE, req => ServerAnswer.Reply(new GetDailyTotalRechargeGiftResponse
            { recharge_rmb = 50, entrys = { new DailyTotalRechargeItem { id = 1, rmb_cost = 30, gold = 100 } }, role_buy = { new RoleBuy { entry_id = 1 } } }));
        server.Answer<DailyRechargeGiftRequest>(Opcodes.REQUEST_GET_DAILY_RECHARGE_REWARD, req => ServerAnswer.Reply(new DailyRechargeGiftResponse()).Cache(role.GoldChange(100)));
        // The single recharge's tier 2 (300) is not reached.
        var single = new GetActSingleRechargeResponse { entries = { new ActSingleRechargeEntry { id = 2, rmb = 300, gold = 1000 }, new ActSingleRechargeEntry { id = 1, rmb = 30, gold = 100 } }, can_reward = { 1 } };
        server.Answer<GetActSingleRechargeRequest>(Opcodes.REQUEST_GET_ACT_SINGLE_RECHARGE, req => ServerAnswer.Reply(single));
        server.Answer<GetActSingleRechargeRewardRequest>(Opcodes.REQUEST_GET_ACT_SINGLE_RECHARGE_REWARD, req => ServerAnswer.Reply(new GetActSingleRechargeRewardResponse()).Cache(role.GoldChange(100)));
        server.Answer<GetActContinuousRechargeRequest>(Opcodes.REQUEST_GET_ACT_CONTINUOUS_RECHARGE, req => ServerAnswer.Reply(new GetActContinuousRechargeResponse
            { cur_day = 1, entries = { new ActContinuousRechargeEntry { id = 1, days = 1, gold = 100 } }, can_reward = { 1 } }));
        server.Answer<GetActContinuousRechargeRwdRequest>(Opcodes.REQUEST_GET_ACT_CONTINUOUS_RECHARGE_REWARD, req => ServerAnswer.Reply(new GetActContinuousRechargeRwdResponse()).Cache(role.GoldChange(100)));
        // Each claim shows its reward and asks for the state again.
        void Claimed(int state, int claims)
        {
            GameSession.RunFramesUntil(() => server.received.Count(r => r.code == state) == 2, "the state after claim " + claims);
            Assert.Equal((claims, 15000 + 100 * claims), (Popups(), game.pool.roleModel.gold));
        }
        var rows = new GameObject("rows");
        rows.SetActive(false);

        // Accumulated recharge: the screen's tiers, a reached row's claim (179).
        var limit = Script<LimitRewardPanel>(GameTools.OpenPanelIDManage(PANEL_ID.LimitRecharge), s => s.btnMark = Child(s.gameObject, "btnMark"));
        GameSession.RunFramesUntil(() => limit.unit != null, "the accumulated recharge's tiers");
        var tier = rows.AddComponent<accumulativeRechargeItem>();
        tier.model = new accumulativeRechargeInfo { unit = limit.unit.entrys[0], alreadyCharge = 50, state = accumulativeRechargeInfo.AccumulativeRechargeState.CAN_GET_NO_GET };
        tier.BtnClick(new GameObject("getBtn"));
        Claimed(Opcodes.REQUEST_GET_RECHARGE_GIFT, 1);
        Assert.Equal(1, server.Received<RechargeGiftItemRequest>(Opcodes.REQUEST_GET_RECHARGE_GIFT_ITEM).entry_id);

        // Daily recharge (the charge screen's tab 4): the same with 320 and 321.
        var daily = Script<DailyRechargePanel>(GameTools.OpenPanelIDManage(PANEL_ID.ChargeAct_Daily_Recharge), s => { });
        GameSession.RunFramesUntil(() => daily.unit != null, "the daily recharge's tiers");
        var day = rows.AddComponent<DailyRechargeItemPanel>();
        day.model = new dailyRechargeInfo { unit = daily.unit.entrys[0], alreadyCharge = 50, state = dailyRechargeInfo.DailyRechargeState.CAN_GET_NO_GET };
        day.BtnClick(new GameObject("getBtn"));
        Claimed(Opcodes.REQUEST_GET_DIALY_RECHARGE_STATE, 2);
        Assert.Equal(1, server.Received<DailyRechargeGiftRequest>(Opcodes.REQUEST_GET_DAILY_RECHARGE_REWARD).entry_id);

        // Single recharge (tab 6): the reply spawns its rows (the first stops at its missing script); of the rows
        // as InitModel gets them, the one not reached asks nothing, the reached one claims (366).
        var singles = Script<SingelRechargePanel>(GameTools.OpenPanelIDManage(PANEL_ID.SingelRechargePanel), s => s.grid = Child(s.gameObject, "grid").AddComponent<UIGrid>());
        GameSession.RunFramesUntil(() => singles.grid.transform.childCount == 1, "the single recharge's rows");
        foreach (var entry in single.entries)
        {
            var row = rows.AddComponent<SingelRechargeItem>();
            Record.Exception(() => row.InitModel(new SingleRechargeItemInfo { entry = entry, can_reward = single.can_reward.Contains(entry.id), parent = singles }));
            GameSession.Call(row, "BtnOnClick", row.gameObject);
        }
        Claimed(Opcodes.REQUEST_GET_ACT_SINGLE_RECHARGE, 3);
        Assert.Equal(1, server.Received<GetActSingleRechargeRewardRequest>(Opcodes.REQUEST_GET_ACT_SINGLE_RECHARGE_REWARD).entry_id);
        Assert.Single(server.received, r => r.code == Opcodes.REQUEST_GET_ACT_SINGLE_RECHARGE_REWARD);

        // Continuous recharge (tab 7): day 1's gift lights, its button claims it.
        var days = Script<ContinuousRechargePanel>(GameTools.OpenPanelIDManage(PANEL_ID.ContinuousRechargePanel), s =>
        {
            s.goGiftPackageNumOn = new[] { Child(s.gameObject, "num1") };
            s.goGiftPackageSprite = new[] { Child(s.gameObject, "giftPackage1").AddComponent<UISprite>() };
            s.btnRechargeItem = Child(s.gameObject, "rechargeBtn");
        });
        GameSession.RunFramesUntil(() => days.goGiftPackageNumOn[0].activeSelf, "day 1's gift");
        UIEventListener.Get(days.btnRechargeItem).onClick(days.btnRechargeItem);
        Claimed(Opcodes.REQUEST_GET_ACT_CONTINUOUS_RECHARGE, 4);
        Assert.Equal(1, server.Received<GetActContinuousRechargeRwdRequest>(Opcodes.REQUEST_GET_ACT_CONTINUOUS_RECHARGE_REWARD).entry_id);
    }

    [Fact]
    public void PaymentGiftsGiveTheFirstRechargeGiftOnlyAfterARechargeThenSellTheOverflowGiftsToTheLast()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var role = server.role;
        var account = game.pool.acountInfo;
        var panels = SceneMgr.Instance.current.panels;
        var gifts = StaticDataPool.Instance.configActPaymentFirstAndOverRechargeGift;
        // The overflow gift's rows 2 and 3 are for sale, then none (0) and its tab closes.
        int entry = 2;
        server.Answer<GetPaymentActStateRequest>(Opcodes.REQUEST_GET_ALL_PAYMENTACT_STATE, req => ServerAnswer.Reply(new GetPaymentActStateResponse { overflow_gift = entry != 0 }));
        // A payment's end asks for the VIP first gift (151); the first recharge's red dot comes with it.
        server.Answer<GetVIPFirstRequest>(Opcodes.REQUEST_VIPFIRST, req => ServerAnswer.Reply(null)
            .Cache(new CacheUnit { optType = 1, reddot = new CacheReddot { type = 1L << ((int)RubyType.FIRST_RECHARGE - 1) } }));
        server.Answer<FirstRechargeGiftRequest>(Opcodes.REQUEST_ACTPAYMENT_GET_FIRST_RECHARGE_GIFT, req => ServerAnswer.Reply(new FirstRechargeGiftResponse()).Cache(role.GoldChange(20000)));
        server.Answer<GetOverflowGiftStatusRequest>(Opcodes.REQUEST_ACTPAYMENT_GET_OVER_RECHARGE_GIFT, req => ServerAnswer.Reply(new GetOverflowGiftStatusResponse { entry_id = entry }));
        server.Answer<OverflowGiftRequest>(Opcodes.REQUEST_ACTPAYMENT_GET_OVER_RECHARGE_GIFT_STATE, req =>
        {
            int gold = gifts.GetStaticDataVo(entry).gold;
            entry = entry == 2 ? 3 : 0;
            return ServerAnswer.Reply(new OverflowGiftResponse()).Cache(role.GoldChange(gold));
        });

        // The screen asks for its tabs: both open, the first recharge gift's opens.
        var screen = Script<ActivityGiftBagPanel>(GameTools.OpenPanelIDManage(PANEL_ID.Activity_Payment_Panel), s =>
        {
            s.btnClose = Child(s.gameObject, "btnClose");
            s.rubys = new GameObject[1];
            s.group = Child(s.gameObject, "group").AddComponent<SelectGroup>();
            s.group.selects = new[] { Tab(s.group, 1), Tab(s.group, 2) };
        });
        GameSession.RunFramesUntil(() => panels[PANEL_ID.Actpayment_First_Recharge_Gift].isVisable, "the first recharge gift's tab");
        Assert.True(screen.group.selects[1].gameObject.activeSelf);

        // The first recharge gift: act package row 1 (it stops at the reward grid's prefab). Not recharged, its
        // button opens the store and asks nothing.
        var first = Script<ActPaymentFirstRechargeGiftPanel>(panels[PANEL_ID.Actpayment_First_Recharge_Gift], s =>
        {
            s.btn = Child(s.gameObject, "btn").AddComponent<UIButton>();
            var texts = Child(s.gameObject, "texts");
            s.labTitle = texts.AddComponent<UILabel>();
            s.desc = texts.AddComponent<UILabel>();
            s.labValue = texts.AddComponent<UILabel>();
            s.btnName_C = texts.AddComponent<UILabel>();
            s.btnName_E = texts.AddComponent<UILabel>();
            s.grid = Child(s.gameObject, "grid").AddComponent<UIGrid>();
        });
        GameSession.RunFramesUntil(() => first.labValue.text != "", "the gift's row");
        Assert.Equal(GameTools.GetErrCodeText(3004, "6"), first.labValue.text);
        Record.Exception(() => UIEventListener.Get(first.btn.gameObject).onClick(first.btn.gameObject));
        Assert.NotNull(panels[PANEL_ID.MainScene_VIPPanel].mRoot);
        Assert.DoesNotContain(server.received, r => r.code == Opcodes.REQUEST_ACTPAYMENT_GET_FIRST_RECHARGE_GIFT);

        // The payment's end; the gift's button then claims it, and the screen moves to the overflow gift.
        new GameObject("sdk").AddComponent<PlatformSdkCallBack>().OnPayFinish();
        GameSession.RunFramesUntil(() => account.is_first_recharge, "the recharge's red dot");
        first.SetBtnState();
        UIEventListener.Get(first.btn.gameObject).onClick(first.btn.gameObject);
        GameSession.RunFramesUntil(() => panels[PANEL_ID.Actpayment_Over_Recharge_Gift].isVisable, "the overflow gift's tab");
        Assert.Equal((true, false, 1, role.gold), (account.first_recharge_gift, first.btn.isEnabled, Popups(), game.pool.roleModel.gold));
        Assert.False(screen.group.selects[0].gameObject.activeSelf);

        // The overflow gift: its state (305) shows row 2, a buy (306) brings row 3; after that one none is left.
        BoxCollider buy = null;
        var over = Script<ActPaymentOverRechargeGiftPanel>(panels[PANEL_ID.Actpayment_Over_Recharge_Gift], s =>
        {
            s.btn = Child(s.gameObject, "btn");
            buy = s.btn.AddComponent<BoxCollider>();
            var texts = Child(s.gameObject, "texts");
            s.labTitle = texts.AddComponent<UILabel>();
            s.desc = texts.AddComponent<UILabel>();
            s.labValue = texts.AddComponent<UILabel>();
            s.grid = Child(s.gameObject, "grid").AddComponent<UIGrid>();
        });
        GameSession.RunFramesUntil(() => over.labValue.text == "100", "row 2");
        UIEventListener.Get(over.btn).onClick(over.btn);
        GameSession.RunFramesUntil(() => over.labValue.text == "300", "row 3");
        UIEventListener.Get(over.btn).onClick(over.btn);
        GameSession.RunFramesUntil(() => !panels[PANEL_ID.Activity_Payment_Panel].isVisable, "the screen closed with nothing left");
        Assert.False(buy.enabled);
        Assert.Equal((3, role.gold), (Popups(), game.pool.roleModel.gold));
        Assert.Equal((3, 2), (server.received.Count(r => r.code == Opcodes.REQUEST_ACTPAYMENT_GET_OVER_RECHARGE_GIFT), server.received.Count(r => r.code == Opcodes.REQUEST_ACTPAYMENT_GET_OVER_RECHARGE_GIFT_STATE)));
    }
}
