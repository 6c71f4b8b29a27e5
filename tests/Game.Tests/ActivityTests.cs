/*
 * Tests drive the client's activity features against a scripted fake server. Each test starts a
 * GameSession, logs in, enters the main city and registers canned answers per opcode on
 * game.server. It then sends requests through the GGameMsgProcess singleton or through a screen's
 * own script, and runs frames until the client's models show the reply. Answers often carry cache
 * units (gold, item, role or red-dot changes) that the client applies next to the reply, so
 * asserts compare the client's models with the server's role. Helpers at the end supply the
 * activity screen, tab and row scripts and bare widgets that the scripts expect to find wired.
 */
using System.Linq;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;
using Xunit;

/// <summary>
/// Each Fact builds its own session and fake server, so the answers registered in one test never
/// reach another.
/// </summary>
public class ActivityTests
{
    [Fact]
    public void OnlineGiftSevenDaysAndLoginRewardAreTakenFromTheServersState()
    {
        // The using declaration disposes the session when the test returns, and also when an
        // assert throws.
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        var tables = Singleton<StaticDataPool>.Instance;
        // The counter is shared by every online-gift answer and advances once per request, so
        // repeated claims walk up the tiers.
        int tier = 1;
        // Arguments are evaluated left to right, so GetStateDataVoById(tier++) reads tier 1's gold
        // before onlineId reads tier, which by then is 2. The first claim therefore pays tier 1
        // and points the client at tier 2 with 600 seconds to wait.
        game.server.Answer<RecOnlineGiftRequest>(Opcodes.REQUEST_ONLINE_GIFT, req => ServerAnswer.Reply(new RecOnlineGiftResponse())
            .Cache(role.GoldChange(tables.config_Online_Gift_pool.GetStateDataVoById(tier++).gold),
                new CacheUnit { optType = 2, roler = new CacheRoler { onlineId = tier, onlineLeftSecs = 600 } }));
        // The bought entries are listed as 2 then 1 on purpose, because the assert below expects
        // the client to hold them sorted by entry id.
        game.server.Answer<GetSevenLandRewardRequest>(Opcodes.REQUEST_GETSEVENLANDREWARD, req => ServerAnswer.Reply(
            new GetSevenLandRewardResponse { land_days = 2, role_buy = { new RoleBuy { entry_id = 2 }, new RoleBuy { entry_id = 1 } } }));
        // The gold paid comes from the seven-days row named by the request, so a wrong entry id
        // would pay a different amount.
        game.server.Answer<SevenLandRewardRequest>(Opcodes.REQUEST_SEVENLANDREWARD, req => ServerAnswer.Reply(new SevenLandRewardResponse())
            .Cache(role.GoldChange(tables.config_Seven_Days_pool.GetStateDataVoById((int)req.entry_id).gold)));
        // received_ids starts empty, so the one id in the client's list after the claim can only
        // come from the claim's reply.
        game.server.Answer<GetLoginRewardInfoRequest>(Opcodes.REQUEST_GET_LOGIN_REWARD_INFO, req => ServerAnswer.Reply(
            new GetLoginRewardInfoResponse { received_ids = "[]", state = 1, login_day = 2 }));
        // The reply echoes the requested reward id, and the gold is a fixed 2000 whichever row is
        // asked for.
        game.server.Answer<ReceiveLoginRewardRequest>(Opcodes.REQUEST_RECEIVE_LOGIN_REWARD, req =>
            ServerAnswer.Reply(new ReceiveLoginRewardResponse { reward_id = req.reward_id }).Cache(role.GoldChange(2000)));
        GGameMsgProcess msg = GGameMsgProcess.GetInstance();

        // Online gift: the tier's gold, then the next tier and its wait.
        msg.SendOnlineGift();
        // onlineId 2 arrives through the cache unit and not through the response body, so this
        // wait proves the cache push was applied.
        GameSession.RunFramesUntil(() => game.pool.roleModel.onlineId == 2, "the next online tier");
        Assert.Equal(600, game.pool.roleModel.onlineLeftSecs);
        // The handler has already raised the server role's gold by tier 1's amount, so equal gold
        // means the client took the same change.
        Assert.Equal(role.gold, game.pool.roleModel.gold);

        // Seven days: the bought list by entry id and the days; day 1's row is taken.
        msg.SendGetSevenLandReward();
        GameSession.RunFramesUntil(() => game.pool.sevenLandRewardModel.landDays == 2, "the seven days");
        Assert.Equal(new long[] { 1, 2 }, game.pool.sevenLandRewardModel.listSevenLandReward.Select(b => b.entry_id));
        // The expected gold is worked out before sending, because the handler raises role.gold
        // while it answers.
        int gold = role.gold + tables.config_Seven_Days_pool.GetStateDataVoById(1).gold;
        msg.SendSevenLandReward(1);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == gold, "day 1's gold");
        // The check is on the request itself: entry id 1 had to travel from SendSevenLandReward(1)
        // to the server.
        Assert.Equal(1, game.server.Received<SevenLandRewardRequest>(Opcodes.REQUEST_SEVENLANDREWARD).entry_id);

        // Login reward: the screen asks for the row of the day shown (day 2).
        msg.SendGetLoginRewardInfo();
        // Login-reward state lives in the ActivityGameModel singleton, not in game.pool.
        var model = Singleton<ActivityGameModel>.Instance;
        GameSession.RunFramesUntil(() => model.loginDaysLoginReward == 2, "the login reward info");
        // The row is looked up by day 2 because the info reply says login_day = 2.
        int id = tables.configLoginRewardPool.GetLoginRewardVoByDay(2).id;
        // The 2000 matches the fixed amount the ReceiveLoginReward handler pays.
        gold = role.gold + 2000;
        msg.SendReceiveLoginReward(id);
        // The client appends the claimed id to its list once the reply arrives; the gold may come
        // a frame apart, so it gets its own wait below.
        GameSession.RunFramesUntil(() => model.listReceivedIdLoginReward.Count == 1, "the login reward");
        Assert.Equal(id, game.server.Received<ReceiveLoginRewardRequest>(Opcodes.REQUEST_RECEIVE_LOGIN_REWARD).reward_id);
        Assert.Equal(new[] { id }, model.listReceivedIdLoginReward);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == gold, "the login reward's gold");
    }

    [Fact]
    public void CarnivalAsksForTheTitlesStateAndTakesARowsRewardWhichClearsItsRedDot()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        var rows = Singleton<StaticDataPool>.Instance.config_carnival_role_level_Pool;
        // Red dots are bit flags: the mask has the single bit at index (RubyType value − 1). For
        // example, a type value of 3 gives 1 << 2 = 4.
        long dot = 1L << ((int)RubyType.CARNIVAL_ROLE_LEVEL - 1);
        // The state reply sets the red-dot mask to that title's bit, so the title's dot turns on.
        game.server.Answer<CarnivalRoleLevelRequest>(Opcodes.REQUEST_GET_CARNIVAL_ROLE_LEVEL, req => ServerAnswer.Reply(
            new CarnivalRoleLevelResponse { role_lv = role.level }).Cache(new CacheUnit { optType = 2, reddot = new CacheReddot { type = dot } }));
        // The reward reply sets the mask back to 0, which clears every red dot together with
        // paying the row's gold.
        game.server.Answer<CarnivalRoleLevelRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_ROLE_LEVEL_REWARD, req => ServerAnswer.Reply(
            new CarnivalRoleLevelRewardResponse()).Cache(role.GoldChange(rows.GetStaticDataVoById(req.id).gold),
                new CacheUnit { optType = 2, reddot = new CacheReddot { type = 0 } }));

        // The title "role level" (carnival 1, title 1) asks for its state.
        GGameMsgProcess.GetInstance().SendCarnivalAll(ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel);
        // GetRubyView reads the client's red-dot state, so this wait ends once the state reply's
        // cache push has set the bit.
        GameSession.RunFramesUntil(() => GameTools.GetRubyView(RubyType.CARNIVAL_ROLE_LEVEL), "the title's red dot");

        // A row's button sends its table id.
        int gold = role.gold + rows._datapool[0].gold;
        // The expected gold uses the pool's first row, and the handler looks up the same row by
        // the id sent here.
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Role_Level_Reward_Packet(rows._datapool[0].id);
        // The dot goes out only through the reward's cache unit with type 0.
        GameSession.RunFramesUntil(() => !GameTools.GetRubyView(RubyType.CARNIVAL_ROLE_LEVEL), "the reward");
        Assert.Equal(rows._datapool[0].id, game.server.Received<CarnivalRoleLevelRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_ROLE_LEVEL_REWARD).id);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == gold, "the row's gold");
    }

    [Fact]
    public void CarnivalCountsItsDaysFromTheRolesCreationAndGivesAFinalTierAndATowerTier()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        var tables = Singleton<StaticDataPool>.Instance;
        // With a score of 60, every final tier whose score is 60 or less is given.
        const int score = 60;
        game.server.Answer<CarnivalFinalRequest>(Opcodes.REQUEST_GET_CARNIVAL_FINAL, req => ServerAnswer.Reply(new CarnivalFinalResponse { score = score }));
        // A final tier is given once the score reaches it, and refused (1) before.
        game.server.Answer<CarnivalFinalRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_FINAL_REWARD, req =>
        {
            Cfg_carnival_final tier = tables.config_carnival_final.GetStaticDataVoById(req.id);
            // A refused tier gets no cache unit, so the role's gold stays as it was.
            return tier.score > score ? ServerAnswer.Reply(new CarnivalFinalRewardResponse { result = 1 })
                : ServerAnswer.Reply(new CarnivalFinalRewardResponse()).Cache(role.GoldChange(tier.gold));
        });
        // The tower-win handler pays the gold of the row named by the request id.
        game.server.Answer<CarnivalTowerWinRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_TOWER_WIN_REWARD, req => ServerAnswer.Reply(
            new CarnivalTowerWinRewardResponse()).Cache(role.GoldChange(tables.config_carnival_tower_win_Pool.GetStaticDataVoById(req.id).gold)));

        // The creation time comes with the role at login; made today, the role is on day 1: MainUI
        // keeps its carnival button (hidden from day 8), the final reward keeps its day lock (to day 5).
        Assert.Equal(role.createTime, game.pool.roleCreateTime);
        // The private closeCarnivalBtn is called by name, and the log line it writes is how the
        // test reads the open day it worked out.
        GameSession.Call(SceneMgr.Instance.current.panels[PANEL_ID.MainUI2], "closeCarnivalBtn");
        Assert.Contains("-- silent -- main ui open day = 1", game.log);
        // The object stays inactive, so Unity does not run the panel's Awake or Start when the
        // component is added; Start is called by hand below.
        var screen = new GameObject("CarnivalAct_finalreward");
        screen.SetActive(false);
        var final = screen.AddComponent<ActCarnivalFinalRewardPanel>();
        // A role created today is on day 1, which keeps the final reward behind its day lock.
        Assert.Equal(1, final.getOpenDay());

        // The final reward screen asks for the score (352); a tier the server gives brings the score
        // asked again, one it refuses (above the score, a locked tier) sends nothing more.
        GameSession.Call(final, "Start");
        // The test relies on tier 1 being reachable at score 60 and on tier 2 not being reachable.
        int gold = role.gold + tables.config_carnival_final.GetStaticDataVoById(1).gold;
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_Reward_packet(1);
        // Two score requests are expected: one from Start and one sent again after tier 1 is
        // given.
        GameSession.RunFramesUntil(() => game.server.received.Count(r => r.code == Opcodes.REQUEST_GET_CARNIVAL_FINAL) == 2, "the score asked again");
        Assert.Equal(gold, game.pool.roleModel.gold);
        // No wait follows this claim; the tower claim's wait below gives the refusal time to
        // arrive before the final counts are checked.
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_Reward_packet(2);

        // A tower tier's row, with its data as ActCarnivalItemPanel gives it, claims its table id.
        var row = screen.AddComponent<ActCarnivalRewardItem>();
        // Record.Exception catches whatever InitModel throws, so the test goes on with the state
        // InitModel set before it stopped; the result is ignored on purpose.
        Record.Exception(() => row.InitModel(new ActCarnivalRewardItemInfo { actCarnivalParent = screen.AddComponent<ActCarnivalItemPanel>(),
            carnivalTitleType = ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin, btnState = ActCarnivalRewardItem.BtnState.Btn_get, tableIndex = 2, condition1 = 10 }));
        gold += tables.config_carnival_tower_win_Pool.GetStaticDataVoById(2).gold;
        // The click handler is called with a null GameObject, and it must send the id taken from
        // tableIndex 2.
        GameSession.Call(row, "btnClickGet", (GameObject)null);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == gold, "the tower tier's gold");
        // Id 2 here comes from the row's tableIndex, not from condition1.
        Assert.Equal(2, game.server.Received<CarnivalTowerWinRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_TOWER_WIN_REWARD).id);
        // Both final claims reached the server, in the order sent.
        Assert.Equal(new[] { 1, 2 }, game.server.received.Where(r => r.code == Opcodes.REQUEST_GET_CARNIVAL_FINAL_REWARD).Select(r => ((CarnivalFinalRewardRequest)r.request).id));
        // The count is still 2, so the refused tier 2 did not cause the score to be asked for
        // again.
        Assert.Equal(2, game.server.received.Count(r => r.code == Opcodes.REQUEST_GET_CARNIVAL_FINAL));
    }

    [Fact]
    public void LuckyDialShowsItsStateAndASpinsPrizeAndWithNoSpinsLeftOnlyATip()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        // The spin count is captured by both closures, so the answer after a spin reports one
        // fewer.
        int spins = 1;
        game.server.Answer<GetDialRequest>(Opcodes.REQUEST_GET_DIAL_INFO, req => ServerAnswer.Reply(
            new GetDialResponse { nums = spins, login = true, dialId = { 1, 2, 3, 4, 5, 6, 7, 8 } }));
        // The spin lands on dial id 2, 5 of item 2001 (the role's item 2).
        game.server.Answer<DialRequest>(Opcodes.REQUEST_DIAL, req =>
        {
            // Decrementing here makes the next GetDial answer report 0 spins left.
            spins--;
            // This changes the server role's own item record in place, so later answers see the
            // new count.
            var item = role.items.Find(i => i.id == 2);
            // The item starts at 5 (the prize wait below expects 10), so the push carries 10.
            item.num += 5;
            // The cache unit sends the item's absolute count, not the +5.
            return ServerAnswer.Reply(new DialResponse { dialId = 2 }).Cache(new CacheUnit { optType = 2, item = new CacheItem { id = item.id, num = item.num } });
        });
        // The dial state is read from the DataPool singleton, which the replies update.
        var dial = Singleton<DataPool>.Instance.mActiveManager.mDialData;
        // The dial screen with its prefab's script; its Start stops at its widgets before it asks for the state.
        PanelUnit unit = SceneMgr.Instance.current.panels[PANEL_ID.Activity_Dialpanel];
        unit.Show();
        var panel = unit.mRoot.AddComponent<DialPanel>();
        // Type 0 is the first state request, as the screen's Start would send it.
        GGameMsgProcess.GetInstance().SendGetDialPacket(0);
        GameSession.RunFramesUntil(() => dial.nums == 1, "the dial's state");
        Assert.Equal(0, game.server.Received<GetDialRequest>(Opcodes.REQUEST_GET_DIAL_INFO).type);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, dial.listDialId);
        Assert.True(dial.login);

        // The lever pulled with a spin left (its press handler sends); when the wheel stops, the prize of the row shows.
        GGameMsgProcess.GetInstance().SendDialPacket();
        // nDialId is set from the spin reply's dialId.
        GameSession.RunFramesUntil(() => dial.nDialId == 2, "the spin");
        GameSession.RunFramesUntil(() => game.pool.itemsDic[2].num == 10, "the prize's cache push");
        // MonoBehaviour.Invoke with delay 0 runs ShowCommandPanel from Unity's update loop, not
        // right away, hence the wait for the reward panel.
        panel.Invoke("ShowCommandPanel", 0);
        Transform prize = null;
        // Unity names an instantiated prefab with the "(Clone)" suffix, which is how the reward
        // panel is found under the scene.
        GameSession.RunFramesUntil(() => (prize = SceneMgr.Instance.current.transform.Find(UI.RewardPanel + "(Clone)")) != null, "the prize");
        // Closing it asks for the state again (type 2): no spin is left.
        UIEventListener.Get(prize.gameObject).onClick(prize.gameObject);
        // nums drops to 0 only after the closing click's state request is answered, since the spin
        // handler already lowered the count.
        GameSession.RunFramesUntil(() => dial.nums == 0, "the state after the spin");
        Assert.Equal(2, game.server.Received<GetDialRequest>(Opcodes.REQUEST_GET_DIAL_INFO).type);

        // The refresh button with no spin left: its tip, and no refresh (type 1) is asked for.
        GameSession.Call(panel, "ClickBtn", new GameObject("btnFlash"));
        // game.tips must hold exactly one tip, error text 3037, shown on the client side with no
        // spins left.
        Assert.Equal(GameTools.GetErrCodeText(3037), game.tips.Single());
        // No type 1 request may appear at all, so the tip alone answered the click.
        Assert.DoesNotContain(game.server.received, r => r.code == Opcodes.REQUEST_GET_DIAL_INFO && ((GetDialRequest)r.request).type == 1);
    }

    // A tab's event dates (SetStartTime) for From-To.
    const int From = 1700049600, To = From + 7 * 86400;
    /// <summary>
    /// The label text expected for From to To, wrapped in the labels' color markup; To is 7 × 86400
    /// seconds after From.
    /// </summary>
    const string Dates = "[00ff2a]2023.11.15-2023.11.22[-]";

    [Fact]
    public void ActivityScreenStaysUnderItsTabsAndTheRechargeAndCostGiftsShowTheirDatesAndGiveATier()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        // recharge_rmb 100 equals tier 1's cost, so the tier is reachable, and role_buy marks
        // entry 1 as not yet bought.
        var recharge = new GetRechargeGiftResponse { start = From, end = To, recharge_rmb = 100, entrys = { new RechargeGiftItem { id = 1, cost = 100, gold = 500 } }, role_buy = { new RoleBuy { entry_id = 1 } } };
        // cost_diamond 50 equals the tier's cost, so this tier is reachable as well.
        var cost = new GetCostGiftResponse { start = From, end = To, cost_diamond = 50, entrys = { new CostGiftItem { id = 1, cost = 50, gold = 300 } }, role_buy = { new RoleBuy { entry_id = 1 } } };
        server.Answer<GetRechargeGiftRequest>(Opcodes.REQUEST_GET_RECHARGE_GIFT, req => ServerAnswer.Reply(recharge));
        server.Answer<RechargeGiftItemRequest>(Opcodes.REQUEST_GET_RECHARGE_GIFT_ITEM, req => ServerAnswer.Reply(new RechargeGiftItemResponse
            { role_buy = new RoleBuy { entry_id = req.entry_id, buy = true } }).Cache(server.role.GoldChange(recharge.entrys[0].gold)));
        server.Answer<GetCostGiftRequest>(Opcodes.REQUEST_GET_EXPENSE_GIFT, req => ServerAnswer.Reply(cost));
        server.Answer<CostGiftItemRequest>(Opcodes.REQUEST_GET_EXPENSE_GIFT_ITEM, req => ServerAnswer.Reply(new CostGiftItemResponse
            { role_buy = new RoleBuy { entry_id = req.entry_id, buy = true } }).Cache(server.role.GoldChange(cost.entrys[0].gold)));

        // The list (173) turns on slots 7 and 8, the tabs ChangeIndex opens as 8 and 9.
        ActivityPanel screen = OpenActivityScreen(game, new GetAllActStateResponse { RechargeGift = true, CostGift = true });
        // Only slots 0 to 18 are checked, and exactly slots 7 and 8 must be on.
        Assert.Equal(new[] { 7, 8 }, Enumerable.Range(0, 19).Where(i => game.pool.mActiveManager.actStateList[i]));

        // Recharge gift 1: its dates (178); a reached tier's claim (179) gives its gold and asks for the list again.
        GameSession.Call(screen, "ChangeIndex", 8);
        // Tab adds the tab's script to the root that the panel's prefab created when ChangeIndex
        // opened it.
        var gift = Tab<AcRechargeAndExpensePanel>(PANEL_ID.Activity_Recharge_To_Send_Gifts_1);
        // The label is wired before the reply lands, so the tab has somewhere to write the dates.
        gift.labStartTime = Widget<UILabel>();
        GameSession.RunFramesUntil(() => gift.labStartTime.text == Dates, "recharge gift 1's dates");
        // The row's widgets are assigned by hand on the line below, since a bare row object has
        // none.
        var tier = Row<ActRechargeGiftItemPanel>();
        (tier.btnBuy, tier.sprMask, tier.slider, tier.labProgress) = (Widget<UIButton>(), Widget<UISprite>(), Widget<UISlider>(), Widget<UILabel>());
        // currDiamondNum 100 against cost 100 puts the row in its claimable state before the
        // click.
        Record.Exception(() => tier.InitModel(new ActRechargeGiftItemInfo { item = recharge.entrys[0], roleBuy = recharge.role_buy[0], parentPanel = gift, currDiamondNum = recharge.recharge_rmb }));
        tier.OnBuyBtn();
        // After the claim the tab asks for its list again, so the request count reaches 2.
        GameSession.RunFramesUntil(() => server.received.Count(r => r.code == Opcodes.REQUEST_GET_RECHARGE_GIFT) == 2, "recharge gift 1 asked again");
        Assert.Equal(1, server.Received<RechargeGiftItemRequest>(Opcodes.REQUEST_GET_RECHARGE_GIFT_ITEM).entry_id);
        // After the claim the button is hidden, the progress reads 100/100, and the client's gold
        // equals the server's gold raised by 500.
        Assert.Equal((false, "100/100", server.role.gold), (tier.btnBuy.gameObject.activeSelf, tier.labProgress.text, game.pool.roleModel.gold));

        // The cost gift: its dates (300); a reached tier's claim (301) gives its gold.
        GameSession.Call(screen, "ChangeIndex", 9);
        var spent = Tab<AcExpenseGiftPanel>(PANEL_ID.Activity_Recharge_To_Send_Gifts_2);
        spent.labStartTime = Widget<UILabel>();
        GameSession.RunFramesUntil(() => spent.labStartTime.text == Dates, "the cost gift's dates");
        var step = Row<ActExpenseGiftItemPanel>();
        (step.btnBuy, step.sprMask, step.slider, step.labProgress) = (Widget<UIButton>(), Widget<UISprite>(), Widget<UISlider>(), Widget<UILabel>());
        // This row's InitModel takes an object array in a fixed order: entry, purchase record,
        // parent tab, amount spent.
        Record.Exception(() => step.InitModel(new object[] { cost.entrys[0], cost.role_buy[0], spent, cost.cost_diamond }));
        step.OnBuyBtn();
        // The hidden buy button marks the tier as taken.
        GameSession.RunFramesUntil(() => !step.btnBuy.gameObject.activeSelf, "the cost gift's tier");
        Assert.Equal(1, server.Received<CostGiftItemRequest>(Opcodes.REQUEST_GET_EXPENSE_GIFT_ITEM).entry_id);
        Assert.Equal(server.role.gold, game.pool.roleModel.gold);

        // The screen stayed open under its tabs: no second list.
        Assert.True(SceneMgr.Instance.current.panels[PANEL_ID.ActivityPanel].isVisable);
        // Exactly one list request means switching tabs never reopened the screen.
        Assert.Single(server.received, r => r.code == Opcodes.REQUEST_GET_ALL_ACT_STATE);
    }

    [Fact]
    public void LimitedTimeExchangeAndBuyExclusiveExchangeAndBuildTabsTakeTheirRowsAndABuyNeedsItsDiamonds()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var role = server.role;
        // max_num 2 with no exchanges used, so one exchange leaves the label at "1".
        var exchange = new GetTimeExchangeResponse { start = From, end = To, nums = { new RoleNum { entry_id = 1 } },
            entrys = { new TimeExchangeItem { id = 1, day = 1, cost1 = 2001, cost_num1 = 1, reward1 = 2002, reward_num1 = 1, max_num = 2 } } };
        // multi_num 5 is the row's cap, and the reply after a buy sets the count to 4, so 1 is
        // left.
        var buy = new GetTimeBuyResponse { start = From, end = To, role_num = { new RoleNum { entry_id = 1 } }, multi_num = { new MultiNum { entry_id = 1, num = 3 } },
            entrys = { new TimeBuyItem { id = 1, day = 1, cost = 200, single_num = -1, multi_num = 5, start_time = -1, end_time = -1 } } };
        var exclusive = new GetExclusiveExchangeResponse { start = From, end = To,
            entries = { new ExclusiveExchangeItem { id = 1, cost1 = 2001, cost_num1 = 1, reward1 = 2002, reward_num1 = 1, role_max_num = 3, server_max_num = -1 } } };
        // Each exchange costs one of the role's five 2001.
        CacheUnit Spend() => new CacheUnit { optType = 2, item = new CacheItem { id = 2, num = --role.items[1].num } };
        server.Answer<GetTimeExchangeRequest>(Opcodes.REQUEST_GET_TIME_EXCHANGE, req => ServerAnswer.Reply(exchange));
        server.Answer<TimeExchangeItemRequest>(Opcodes.REQUEST_GET_TIME_EXCHANGE_ITEM, req => ServerAnswer.Reply(new TimeExchangeItemResponse()).Cache(Spend()));
        server.Answer<GetTimeBuyRequest>(Opcodes.REQUEST_GET_TIME_BUY, req => ServerAnswer.Reply(buy));
        // role.diamond -= 200 inside the initializer lowers the server role's diamonds before the
        // push, taking 300 to 100.
        server.Answer<TimeBuyItemRequest>(Opcodes.REQUEST_GET_TIME_BUY_ITEM, req => ServerAnswer.Reply(new TimeBuyItemResponse { single_num = 1,
            multi_num = { new MultiNum { entry_id = req.entry_id, num = 4 } } }).Cache(new CacheUnit { optType = 2, roler = new CacheRoler { diamond = role.diamond -= 200 } }));
        server.Answer<GetExclusiveExchangeRequest>(Opcodes.REQUEST_GET_EXCLUSIVE_EXCHANGE, req => ServerAnswer.Reply(exclusive));
        server.Answer<ExclusiveExchangeItemRequest>(Opcodes.REQUEST_EXCLUSIVE_EXCHANGE_ITEM, req => ServerAnswer.Reply(new ExclusiveExchangeItemResponse()).Cache(Spend()));
        // The answer echoes the requested act_id on both the response and its unit, so one handler
        // serves any build activity.
        server.Answer<GetActBuildRequest>(Opcodes.REQUEST_GET_ACT_BUILD, req => ServerAnswer.Reply(new GetActBuildResponse { act_id = req.act_id,
            unit = { new ActBuildUnit { act_id = req.act_id, start = From, end = To, value = 8000, view_value = "8" } } }));
        // Only the four flagged activities get their list slots turned on.
        ActivityPanel screen = OpenActivityScreen(game, new GetAllActStateResponse { TimeExchange = true, TimeBuy = true, BuildGold = true, ExclusiveExchange = true });

        // Limited-time exchange: its dates (174); a row exchanged (175) has one of its two left.
        GameSession.Call(screen, "ChangeIndex", 4);
        var exchangeTab = Tab<LimitedTimeExchangePanel>(PANEL_ID.Activity_LimitedTime_Exchange);
        exchangeTab.labStartTime = Widget<UILabel>();
        GameSession.RunFramesUntil(() => exchangeTab.labStartTime.text == Dates, "the exchange's dates");
        var row = Row<TimeExchangePanel>();
        row.labExchangeNum = Widget<UILabel>();
        Record.Exception(() => row.InitModel(new TimeExchangeItemInfo { timeExchangeItem = exchange.entrys[0], roleNum = exchange.nums[0], timeExchangePanel = exchangeTab }));
        row.OnExchangeBtn(null);
        // Two allowed minus the one used gives "1".
        GameSession.RunFramesUntil(() => row.labExchangeNum.text == "1", "the exchange");
        Assert.Equal(1, server.Received<TimeExchangeItemRequest>(Opcodes.REQUEST_GET_TIME_EXCHANGE_ITEM).entry_id);

        // Limited-time buy: its dates (176); a row bought (177) for 200 of the role's 300 diamonds
        // has one of five left; at 100 diamonds the next buy shows its tip and sends nothing.
        GameSession.Call(screen, "ChangeIndex", 5);
        var buyTab = Tab<LimitedTimeBuyPanel>(PANEL_ID.Activity_LimitedTime_Buying);
        buyTab.labStartTime = Widget<UILabel>();
        GameSession.RunFramesUntil(() => buyTab.labStartTime.text == Dates, "the buy's dates");
        var offer = Row<LimitedTimeBuyItemPanel>();
        (offer.outcomeGrid, offer.labDiamondNum, offer.sprMoney, offer.labSurplusNum) = (Widget<UIGrid>(), Widget<UILabel>(), Widget<UISprite>(), Widget<UILabel>());
        Record.Exception(() => offer.InitModel(new LimitedTimeBuyItemInfo { item = buy.entrys[0], roleNum = buy.role_num[0], multiNum = buy.multi_num[0], timeBuyPanel = buyTab }));
        offer.OnBuyBtn(null);
        // The cap of 5 minus the new count of 4 gives "1".
        GameSession.RunFramesUntil(() => offer.labSurplusNum.text == "1", "the buy");
        // The tuple compares the sent entry id and the client's diamonds in one assert.
        Assert.Equal((1, 100), (server.Received<TimeBuyItemRequest>(Opcodes.REQUEST_GET_TIME_BUY_ITEM).entry_id, game.pool.roleInfo.diamond));
        // With 100 diamonds against a price of 200, this second buy is stopped on the client.
        offer.OnBuyBtn(null);
        // The tip is error text 8085 filled with "100"; the last assert of this test checks that
        // no second buy request went out.
        Assert.Equal(GameTools.GetErrCodeText(8085, "100"), game.tips.Last());

        // The gold build activity (367, act 55): its ten-draw discount and price, the single draw's from cfg_manu.
        GameSession.Call(screen, "ChangeIndex", 15);
        // The build tab's labels and timer are wired on the next line, before its reply lands.
        var build = Tab<ActBuildPanel>(PANEL_ID.Activity_Build_Gold);
        (build.timeWarch, build.offLabel, build.valueLabel10, build.valueLabel1, build.descLabel) = (Widget<TimeWarch>(), Widget<UILabel>(), Widget<UILabel>(), Widget<UILabel>(), Widget<UILabel>());
        // The timer's own text label is needed too, or it has nothing to write to.
        build.timeWarch.txt_time = Widget<UILabel>();
        // The description is error text 4028 filled with the reply's value, 8000.
        GameSession.RunFramesUntil(() => build.descLabel.text == GameTools.GetErrCodeText(4028, "8000"), "the build activity");
        // The gold tab asks with the GOLD act id, which the handler echoes back.
        Assert.Equal((int)ACT_TYPE.GOLD, server.Received<GetActBuildRequest>(Opcodes.REQUEST_GET_ACT_BUILD).act_id);
        // The discount label shows view_value "8", the ten-draw price shows value 8000, and the
        // single draw shows the cost of configManu row 1.
        Assert.Equal((GameTools.GetErrCodeText(4024, "8"), "8000", Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).cost.ToString()),
            (build.offLabel.text, build.valueLabel10.text, build.valueLabel1.text));

        // Exclusive exchange: its dates (371); a row exchanged (372) has one of its three used.
        GameSession.Call(screen, "ChangeIndex", 19);
        // Slot 19 is opened although the earlier test checked only slots 0 to 18.
        var exclusiveTab = Tab<ExclusiveExchangePanel>(PANEL_ID.Activity_Exclusive_Exchange);
        exclusiveTab.labStartTime = Widget<UILabel>();
        GameSession.RunFramesUntil(() => exclusiveTab.labStartTime.text == Dates, "the exclusive exchange's dates");
        var pick = Row<ExclusiveExchangePanelItem>();
        (pick.btnExchange, pick.labSurplusNumRole, pick.labSurplusNumServer) = (new GameObject("btnExchange"), Widget<UILabel>(), Widget<UILabel>());
        Record.Exception(() => pick.InitModel(new ExclusiveExchangeItemInfo { item = exclusive.entries[0], roleNum = new RoleNum { entry_id = 1 },
            multiNum = new MultiNum { entry_id = 1 }, exclusiveExchangePanel = exclusiveTab }));
        // UIEventListener.Get attaches or fetches the listener on the button, and calling its
        // onClick stands in for a tap.
        UIEventListener.Get(pick.btnExchange).onClick(pick.btnExchange);
        // role_max_num 3 with one used gives "1/3".
        GameSession.RunFramesUntil(() => pick.labSurplusNumRole.text == "1/3", "the exclusive exchange");
        Assert.Equal(1, server.Received<ExclusiveExchangeItemRequest>(Opcodes.REQUEST_EXCLUSIVE_EXCHANGE_ITEM).entry_id);
        // Two exchanges in this test spent two of the five, leaving 3.
        Assert.Equal(3, game.pool.itemsDic[2].num);
        // One buy request confirms the diamond check blocked the second buy before sending.
        Assert.Single(server.received, r => r.code == Opcodes.REQUEST_GET_TIME_BUY_ITEM);
    }

    [Fact]
    public void TheRateSoulBuildActivitysReplyReachesTheMainUi()
    {
        // The build handler is the same one used in the gold tab test, and it echoes the requested
        // act id.
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        game.server.Answer<GetActBuildRequest>(Opcodes.REQUEST_GET_ACT_BUILD, req => ServerAnswer.Reply(new GetActBuildResponse { act_id = req.act_id,
            unit = { new ActBuildUnit { act_id = req.act_id, start = From, end = To, value = 8000, view_value = "8" } } }));
        // The DataPool singleton outlives a session: an earlier reply goes first.
        game.pool.mainUiModel.actBuildRateSoulOld = null;
        // The main UI's Show stops at its prefab's widgets; it ends visible.
        SceneMgr.Instance.current.panels[PANEL_ID.MainUI2].isVisable = true;

        // The rate-soul (VIP) build activity (367, act 58), as MainUI's list asks for it: the main UI keeps its reply.
        GGameMsgProcess.GetInstance().SendActBuildMessage((int)ACT_TYPE.RATE_SOUL);
        // The wait ends only when the reply is stored in the main UI's model, which was cleared
        // just before.
        GameSession.RunFramesUntil(() => game.pool.mainUiModel.actBuildRateSoulOld != null, "the rate-soul build reply in the main UI");
    }

    /// <summary>
    /// The activity screen from MainUI's button, its prefab with its script and what its Awake and
    /// Start reach (no tab buttons: the list's reply stops at them), after its list (173).
    /// </summary>
    static ActivityPanel OpenActivityScreen(GameSession game, GetAllActStateResponse list)
    {
        // Each call registers its own list answer, so every test chooses which activity slots turn
        // on.
        game.server.Answer<GetAllActStateRequest>(Opcodes.REQUEST_GET_ALL_ACT_STATE, req => ServerAnswer.Reply(list));
        // The DataPool singleton outlives a session: the list of an earlier one goes first.
        game.pool.mActiveManager.actStateList.Clear();
        // Prefab supplies the screen's script, which the assignments below complete with a close
        // button, a two-slot budy array and an empty select group.
        var screen = GameSession.Prefab<ActivityPanel>(PANEL_ID.ActivityPanel);
        (screen.btnClose, screen.budy, screen.group) = (new GameObject("btnClose"), new GameObject[2], screen.gameObject.AddComponent<SelectGroup>());
        // An empty select array gives the screen no tab buttons for the list's reply to reach.
        screen.group.selects = new SelectBtn[0];
        ((MainUI)SceneMgr.Instance.current.panels[PANEL_ID.MainUI2]).ClickBtn(new GameObject("btnActivity"));
        // Because the list was cleared first, a count above zero can only come from this list's
        // reply.
        GameSession.RunFramesUntil(() => game.pool.mActiveManager.actStateList.Count > 0, "the activity list");
        // The script is read back from the opened panel's root, so callers get the instance that
        // panel holds.
        return SceneMgr.Instance.current.panels[PANEL_ID.ActivityPanel].mRoot.GetComponent<ActivityPanel>();
    }

    /// <summary>A tab's script on the root its prefab gave, as the real prefab has it.</summary>
    static T Tab<T>(PANEL_ID id) where T : Component => SceneMgr.Instance.current.panels[id].mRoot.AddComponent<T>();

    /// <summary>A row's script on an inactive object, as a tab's grid would spawn it.</summary>
    static T Row<T>() where T : Component
    {
        // The object is named after the script's type, which makes rows easy to tell apart in the
        // hierarchy.
        var go = new GameObject(typeof(T).Name);
        // Deactivating first keeps Unity from running the row's Awake and OnEnable when the
        // component is added.
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Widgets are created active, each on its own new object and not parented anywhere.
    /// </summary>
    static T Widget<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();
}
