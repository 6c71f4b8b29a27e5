using System.Linq;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;
using Xunit;

public class ActivityTests
{
    [Fact]
    public void OnlineGiftSevenDaysAndLoginRewardAreTakenFromTheServersState()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        var tables = Singleton<StaticDataPool>.Instance;
        int tier = 1;
        game.server.Answer<RecOnlineGiftRequest>(Opcodes.REQUEST_ONLINE_GIFT, req => ServerAnswer.Reply(new RecOnlineGiftResponse())
            .Cache(role.GoldChange(tables.config_Online_Gift_pool.GetStateDataVoById(tier++).gold),
                new CacheUnit { optType = 2, roler = new CacheRoler { onlineId = tier, onlineLeftSecs = 600 } }));
        game.server.Answer<GetSevenLandRewardRequest>(Opcodes.REQUEST_GETSEVENLANDREWARD, req => ServerAnswer.Reply(
            new GetSevenLandRewardResponse { land_days = 2, role_buy = { new RoleBuy { entry_id = 2 }, new RoleBuy { entry_id = 1 } } }));
        game.server.Answer<SevenLandRewardRequest>(Opcodes.REQUEST_SEVENLANDREWARD, req => ServerAnswer.Reply(new SevenLandRewardResponse())
            .Cache(role.GoldChange(tables.config_Seven_Days_pool.GetStateDataVoById((int)req.entry_id).gold)));
        game.server.Answer<GetLoginRewardInfoRequest>(Opcodes.REQUEST_GET_LOGIN_REWARD_INFO, req => ServerAnswer.Reply(
            new GetLoginRewardInfoResponse { received_ids = "[]", state = 1, login_day = 2 }));
        game.server.Answer<ReceiveLoginRewardRequest>(Opcodes.REQUEST_RECEIVE_LOGIN_REWARD, req =>
            ServerAnswer.Reply(new ReceiveLoginRewardResponse { reward_id = req.reward_id }).Cache(role.GoldChange(2000)));
        GGameMsgProcess msg = GGameMsgProcess.GetInstance();

        // Online gift: the tier's gold, then the next tier and its wait.
        msg.SendOnlineGift();
        GameSession.RunFramesUntil(() => game.pool.roleModel.onlineId == 2, "the next online tier");
        Assert.Equal(600, game.pool.roleModel.onlineLeftSecs);
        Assert.Equal(role.gold, game.pool.roleModel.gold);

        // Seven days: the bought list by entry id and the days; day 1's row is taken.
        msg.SendGetSevenLandReward();
        GameSession.RunFramesUntil(() => game.pool.sevenLandRewardModel.landDays == 2, "the seven days");
        Assert.Equal(new long[] { 1, 2 }, game.pool.sevenLandRewardModel.listSevenLandReward.Select(b => b.entry_id));
        int gold = role.gold + tables.config_Seven_Days_pool.GetStateDataVoById(1).gold;
        msg.SendSevenLandReward(1);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == gold, "day 1's gold");
        Assert.Equal(1, game.server.Received<SevenLandRewardRequest>(Opcodes.REQUEST_SEVENLANDREWARD).entry_id);

        // Login reward: the screen asks for the row of the day shown (day 2).
        msg.SendGetLoginRewardInfo();
        var model = Singleton<ActivityGameModel>.Instance;
        GameSession.RunFramesUntil(() => model.loginDaysLoginReward == 2, "the login reward info");
        int id = tables.configLoginRewardPool.GetLoginRewardVoByDay(2).id;
        gold = role.gold + 2000;
        msg.SendReceiveLoginReward(id);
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
        long dot = 1L << ((int)RubyType.CARNIVAL_ROLE_LEVEL - 1);
        game.server.Answer<CarnivalRoleLevelRequest>(Opcodes.REQUEST_GET_CARNIVAL_ROLE_LEVEL, req => ServerAnswer.Reply(
            new CarnivalRoleLevelResponse { role_lv = role.level }).Cache(new CacheUnit { optType = 2, reddot = new CacheReddot { type = dot } }));
        game.server.Answer<CarnivalRoleLevelRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_ROLE_LEVEL_REWARD, req => ServerAnswer.Reply(
            new CarnivalRoleLevelRewardResponse()).Cache(role.GoldChange(rows.GetStaticDataVoById(req.id).gold),
                new CacheUnit { optType = 2, reddot = new CacheReddot { type = 0 } }));

        // The title "role level" (carnival 1, title 1) asks for its state.
        GGameMsgProcess.GetInstance().SendCarnivalAll(ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_RoleLevel);
        GameSession.RunFramesUntil(() => GameTools.GetRubyView(RubyType.CARNIVAL_ROLE_LEVEL), "the title's red dot");

        // A row's button sends its table id.
        int gold = role.gold + rows._datapool[0].gold;
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Role_Level_Reward_Packet(rows._datapool[0].id);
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
        const int score = 60;
        game.server.Answer<CarnivalFinalRequest>(Opcodes.REQUEST_GET_CARNIVAL_FINAL, req => ServerAnswer.Reply(new CarnivalFinalResponse { score = score }));
        // A final tier is given once the score reaches it, and refused (1) before.
        game.server.Answer<CarnivalFinalRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_FINAL_REWARD, req =>
        {
            Cfg_carnival_final tier = tables.config_carnival_final.GetStaticDataVoById(req.id);
            return tier.score > score ? ServerAnswer.Reply(new CarnivalFinalRewardResponse { result = 1 })
                : ServerAnswer.Reply(new CarnivalFinalRewardResponse()).Cache(role.GoldChange(tier.gold));
        });
        game.server.Answer<CarnivalTowerWinRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_TOWER_WIN_REWARD, req => ServerAnswer.Reply(
            new CarnivalTowerWinRewardResponse()).Cache(role.GoldChange(tables.config_carnival_tower_win_Pool.GetStaticDataVoById(req.id).gold)));

        // The creation time comes with the role at login; made today, the role is on day 1: MainUI
        // keeps its carnival button (hidden from day 8), the final reward keeps its day lock (to day 5).
        Assert.Equal(role.createTime, game.pool.roleCreateTime);
        GameSession.Call(SceneMgr.Instance.current.panels[PANEL_ID.MainUI2], "closeCarnivalBtn");
        Assert.Contains("-- silent -- main ui open day = 1", game.log);
        var screen = new GameObject("CarnivalAct_finalreward");
        screen.SetActive(false);
        var final = screen.AddComponent<ActCarnivalFinalRewardPanel>();
        Assert.Equal(1, final.getOpenDay());

        // The final reward screen asks for the score (352); a tier the server gives brings the score
        // asked again, one it refuses (above the score, a locked tier) sends nothing more.
        GameSession.Call(final, "Start");
        int gold = role.gold + tables.config_carnival_final.GetStaticDataVoById(1).gold;
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_Reward_packet(1);
        GameSession.RunFramesUntil(() => game.server.received.Count(r => r.code == Opcodes.REQUEST_GET_CARNIVAL_FINAL) == 2, "the score asked again");
        Assert.Equal(gold, game.pool.roleModel.gold);
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_Reward_packet(2);

        // A tower tier's row, with its data as ActCarnivalItemPanel gives it, claims its table id.
        var row = screen.AddComponent<ActCarnivalRewardItem>();
        Record.Exception(() => row.InitModel(new ActCarnivalRewardItemInfo { actCarnivalParent = screen.AddComponent<ActCarnivalItemPanel>(),
            carnivalTitleType = ActCarnivalItemPanel.CarnivalTitleType.CarnivalTitle_TowerWin, btnState = ActCarnivalRewardItem.BtnState.Btn_get, tableIndex = 2, condition1 = 10 }));
        gold += tables.config_carnival_tower_win_Pool.GetStaticDataVoById(2).gold;
        GameSession.Call(row, "btnClickGet", (GameObject)null);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == gold, "the tower tier's gold");
        Assert.Equal(2, game.server.Received<CarnivalTowerWinRewardRequest>(Opcodes.REQUEST_GET_CARNIVAL_TOWER_WIN_REWARD).id);
        Assert.Equal(new[] { 1, 2 }, game.server.received.Where(r => r.code == Opcodes.REQUEST_GET_CARNIVAL_FINAL_REWARD).Select(r => ((CarnivalFinalRewardRequest)r.request).id));
        Assert.Equal(2, game.server.received.Count(r => r.code == Opcodes.REQUEST_GET_CARNIVAL_FINAL));
    }

    [Fact]
    public void LuckyDialShowsItsStateAndASpinsPrizeAndWithNoSpinsLeftOnlyATip()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        int spins = 1;
        game.server.Answer<GetDialRequest>(Opcodes.REQUEST_GET_DIAL_INFO, req => ServerAnswer.Reply(
            new GetDialResponse { nums = spins, login = true, dialId = { 1, 2, 3, 4, 5, 6, 7, 8 } }));
        // The spin lands on dial id 2, 5 of item 2001 (the role's item 2).
        game.server.Answer<DialRequest>(Opcodes.REQUEST_DIAL, req =>
        {
            spins--;
            var item = role.items.Find(i => i.id == 2);
            item.num += 5;
            return ServerAnswer.Reply(new DialResponse { dialId = 2 }).Cache(new CacheUnit { optType = 2, item = new CacheItem { id = item.id, num = item.num } });
        });
        var dial = Singleton<DataPool>.Instance.mActiveManager.mDialData;
        // The dial screen with its prefab's script; its Start stops at its widgets before it asks for the state.
        PanelUnit unit = SceneMgr.Instance.current.panels[PANEL_ID.Activity_Dialpanel];
        unit.Show();
        var panel = unit.mRoot.AddComponent<DialPanel>();
        GGameMsgProcess.GetInstance().SendGetDialPacket(0);
        GameSession.RunFramesUntil(() => dial.nums == 1, "the dial's state");
        Assert.Equal(0, game.server.Received<GetDialRequest>(Opcodes.REQUEST_GET_DIAL_INFO).type);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, dial.listDialId);
        Assert.True(dial.login);

        // The lever pulled with a spin left (its press handler sends); when the wheel stops, the prize of the row shows.
        GGameMsgProcess.GetInstance().SendDialPacket();
        GameSession.RunFramesUntil(() => dial.nDialId == 2, "the spin");
        GameSession.RunFramesUntil(() => game.pool.itemsDic[2].num == 10, "the prize's cache push");
        panel.Invoke("ShowCommandPanel", 0);
        Transform prize = null;
        GameSession.RunFramesUntil(() => (prize = SceneMgr.Instance.current.transform.Find(UI.RewardPanel + "(Clone)")) != null, "the prize");
        // Closing it asks for the state again (type 2): no spin is left.
        UIEventListener.Get(prize.gameObject).onClick(prize.gameObject);
        GameSession.RunFramesUntil(() => dial.nums == 0, "the state after the spin");
        Assert.Equal(2, game.server.Received<GetDialRequest>(Opcodes.REQUEST_GET_DIAL_INFO).type);

        // The refresh button with no spin left: its tip, and no refresh (type 1) is asked for.
        GameSession.Call(panel, "ClickBtn", new GameObject("btnFlash"));
        Assert.Equal(GameTools.GetErrCodeText(3037), game.tips.Single());
        Assert.DoesNotContain(game.server.received, r => r.code == Opcodes.REQUEST_GET_DIAL_INFO && ((GetDialRequest)r.request).type == 1);
    }
}
