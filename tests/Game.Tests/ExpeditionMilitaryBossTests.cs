/*
 * Drives whole client flows against a scripted server through GameSession, covering expeditions,
 * the forces-war (military) screens and the world boss. Each test starts and logs in a session,
 * registers server.Answer handlers per opcode that return a reply and optionally a CacheUnit that
 * updates client data, then sends through GGameMsgProcess or calls panel methods. RunFramesUntil
 * pumps frames until a model shows the reply was applied. The assertions read server.Received for
 * what the client sent, and game.pool, game.tips or game.log for what it did. A handler must be
 * registered before the message that needs it is sent.
 */
using System.Linq;
using System.Reflection;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;
using Xunit;

public class ExpeditionMilitaryBossTests
{
    [Fact]
    public void ExpeditionsGoOutUpToTheTeamsOfTheRolesLevelAndComeBack()
    {
        // The using declaration disposes the session when the test ends.
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var ship = game.server.role.ship;
        // Each start gets an optType 1 cache with a new expedition whose db id is 500 plus its
        // expedition id, so team 1 becomes 501, the id completed below.
        game.server.Answer<StartExpeditionRequest>(Opcodes.Request_StartExpedition, req => ServerAnswer.Reply(null).Cache(new CacheUnit
        {
            optType = 1,
            expedition = new CacheExpedition { expeditionDbId = 500 + req.expeditionId, expeditionId = req.expeditionId, shipDbId = req.shipDbId, soulDbId = { req.soulDbId1 } },
        }));
        // An optType 3 cache carrying only a db id removes that expedition from the client.
        game.server.Answer<CompleteExpeditionRequest>(Opcodes.Request_CompleteExpedition, req => ServerAnswer.Reply(new CompleteExpeditionResponse())
            .Cache(new CacheUnit { optType = 3, expedition = new CacheExpedition { expeditionDbId = req.expeditionDbId } }));

        // The ready panel's start, once for each team the role's level allows (cfg_expedition_max_team).
        int teams = Singleton<StaticDataPool>.Instance.staticExpeditionMaxTeamPool.GetStaticDataVo(game.pool.roleInfo.level).teamNum;
        for (int id = 1; id <= teams; id++)
        {
            GGameMsgProcess.GetInstance().SendMessageStartExpedition(id, ship.id, 101);
            // Waiting until the dictionary holds id entries makes sure each reply is applied
            // before the next start is sent.
            GameSession.RunFramesUntil(() => game.pool.expeditionDic.Count == id, "expedition " + id);
        }
        StartExpeditionRequest start = game.server.Received<StartExpeditionRequest>(Opcodes.Request_StartExpedition);
        // Received gives the last start sent, which is for team `teams`, with soul 101 and no
        // second soul.
        Assert.Equal((teams, ship.id, 101L, 0L), (start.expeditionId, start.shipDbId, start.soulDbId1, start.soulDbId2));
        Assert.Equal(ship.id, game.pool.expeditionModel.getExpedition(teams).shipDbId);

        // All teams are out: another row's start shows text 2045.
        var go = new GameObject("ExpeditionItem");
        // The object is inactive, so Unity runs none of the component's callbacks; the row's
        // config comes from expedition 1's static entry.
        go.SetActive(false);
        var item = go.AddComponent<ExpeditionItem>();
        item.expeditionInfo = new ExpeditionInfo { vo = Singleton<StaticDataPool>.Instance.staticExpeditionPool.GetStaticDataVo(1) };
        item.OpenExpeditionReadyPanel();
        // With every team out, the last tip must be error text 2045.
        Assert.Equal(GameTools.GetErrCodeText(2045), game.tips.Last());

        // The finish button of a returned team.
        GGameMsgProcess.GetInstance().SendMessageCompleteExpedition(501);
        // Completing 501 removes team 1 through the optType 3 cache.
        GameSession.RunFramesUntil(() => !game.pool.expeditionModel.hasExpedition(1), "the return");
        Assert.Equal(501, game.server.Received<CompleteExpeditionRequest>(Opcodes.Request_CompleteExpedition).expeditionDbId);
    }

    [Fact]
    public void AClearedReadyExpeditionIsNotRestoredOnTheNextStart()
    {
        using var game = new GameSession().Start().LogIn();
        var model = new GameObject("ready").AddComponent<ExpeditionReadyModel>();
        // A start choice for expedition 1 is saved and then removed on the same model.
        model.SetDicStartExpedition(1, new StartExpeditionRequest { expeditionId = 1, shipDbId = game.server.role.ship.id, soulDbId1 = 101 });
        model.RemoveDicStartExpedition(1);

        // The next start reads the saved choices afresh.
        var restarted = new GameObject("ready again").AddComponent<ExpeditionReadyModel>();
        // Init on a fresh model reloads the saved choices, and the removed entry must not come
        // back.
        restarted.Init();
        Assert.Null(restarted.GetDicStartExpedition(1));
    }

    [Fact]
    public void AnExpeditionOutIsRecalledFromItsGoBackPanelAndOneNotOutSendsNothing()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        game.server.Answer<StartExpeditionRequest>(Opcodes.Request_StartExpedition, req => ServerAnswer.Reply(null).Cache(new CacheUnit
            { optType = 1, expedition = new CacheExpedition { expeditionDbId = 501, expeditionId = req.expeditionId, shipDbId = req.shipDbId, soulDbId = { req.soulDbId1 } } }));
        game.server.Answer<CancelExpeditionRequest>(Opcodes.Request_CancelExpedition, req => ServerAnswer.Reply(null)
            .Cache(new CacheUnit { optType = 3, expedition = new CacheExpedition { expeditionDbId = req.expeditionDbId } }));
        // Row 1's button for a running team selects it and opens the go-back panel, whose script
        // takes the selection in OnEnable (then stops at its hero cells).
        var row = new GameObject("ExpeditionItem");
        row.SetActive(false);
        var item = row.AddComponent<ExpeditionItem>();
        item.expeditionInfo = new ExpeditionInfo { vo = Singleton<StaticDataPool>.Instance.staticExpeditionPool.GetStaticDataVo(1) };
        // GameSession.Call reaches BtnClick by name, and the sender's name, attackingBtn, is the
        // running-team button.
        GameSession.Call(item, "BtnClick", new GameObject("attackingBtn"));
        var goBack = new GameObject("expeditionGoBack").AddComponent<ExpeditionGoBackPanel>();

        // Team 1 is not out: the panel's OK sends nothing. Then it goes out, and the OK recalls it.
        goBack.BtnClick(new GameObject("btnOK"));
        GGameMsgProcess.GetInstance().SendMessageStartExpedition(1, game.server.role.ship.id, 101);
        GameSession.RunFramesUntil(() => game.pool.expeditionModel.hasExpedition(1), "the expedition");
        goBack.BtnClick(new GameObject("btnOK"));
        // The recall is detected by tip 2038 appearing.
        GameSession.RunFramesUntil(() => game.tips.Contains(GameTools.GetErrCodeText(2038)), "the recall");
        Assert.Equal(501, game.server.Received<CancelExpeditionRequest>(Opcodes.Request_CancelExpedition).expeditionDbId);
        // Exactly one cancel over both clicks proves the first OK sent nothing.
        Assert.Single(game.server.received, r => r.code == Opcodes.Request_CancelExpedition);
        // The optType 3 cache in the cancel reply removed team 1.
        Assert.False(game.pool.expeditionModel.hasExpedition(1));
    }

    [Fact]
    public void ForcesWarKeepsTheMainInfoAndAddingOrdersAsksForItAgain()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        // now is the client's idea of server time, and asked counts main-info replies.
        int now = GameTools.GetServerTimeToCliend(), asked = 0;
        game.server.Answer<GetForcesWarMainRequest>(Opcodes.REQUEST_GET_FORCES_WAR_MAIN, req =>
        {
            // military_num is 5 on the first reply and 6 on the second, which makes the second
            // fetch detectable. Team 1 is the player's team.
            var main = new GetForcesWarMainResponse { start_time = now - 600, end_time = now + 3000, team = 1, military_num = 5 + asked++, score = 30 };
            for (int s = 1; s <= 5; s++)
            {
                main.team_1_ships.Add(new ForcesWarShip { id = s, ship_id = s, team_id = 1, count = 60 });
                main.team_2_ships.Add(new ForcesWarShip { id = 10 + s, ship_id = s, team_id = 2, count = 60 });
            }
            return ServerAnswer.Reply(main);
        });
        game.server.Answer<AddMilitaryNumRequest>(Opcodes.REQUEST_ADD_MILITARY_NUM, req => ServerAnswer.Reply(new AddMilitaryNumResponse()));
        var data = game.pool.mMilitaryManager.mainData;

        GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
        // Five team-2 ships present means the reply has been applied.
        GameSession.RunFramesUntil(() => data.team_2_ships.Count == 5, "the forces war");
        // Team 1 maps to RED, and military_num, score and end_time are copied across as sent.
        Assert.Equal((MilitaryManager.EnumMilitaryGroup.RED, 5, 30, now + 3000), (data.team, data.military_num, data.score, data.end_time));
        // Ships from team_2_ships map to BLUE.
        Assert.Equal(MilitaryManager.EnumMilitaryGroup.BLUE, data.team_2_ships[4].team_id);

        // An order item used: the reply asks for the main info again.
        GGameMsgProcess.GetInstance().SendAddMilitaryNumMessage(2001);
        // Only the second main reply carries 6, so reaching it shows the add reply led to a fresh
        // main request.
        GameSession.RunFramesUntil(() => data.military_num == 6, "the main info again");
        Assert.Equal(2001, game.server.Received<AddMilitaryNumRequest>(Opcodes.REQUEST_ADD_MILITARY_NUM).item_id);
    }

    [Fact]
    public void ADamagedShipOfThePlayersSideStillShowsItsShield()
    {
        using var game = new GameSession().Start().LogIn();
        var data = game.pool.mMilitaryManager.mainData;
        for (int s = 1; s <= 5; s++)
            data.team_1_ships.Add(new MilitaryManager.ShipDat { id = s, ship_id = s, team_id = MilitaryManager.EnumMilitaryGroup.RED, count = 60 });
        var go = new GameObject("myMainShip");
        // The object is inactive, so its fields are wired by hand before setHp runs.
        go.SetActive(false);
        var ship = go.AddComponent<MilitaryShip>();
        (ship.goHp, ship.baozha, ship.yanwu, ship.baohuzhao) = (new GameObject("hp"), new GameObject("baozha"), new GameObject("yanwu"), new GameObject("baohuzhao"));
        ship.Ship = new GameObject("ship").AddComponent<UI2DSprite>();
        ship.slider = new GameObject("slider").AddComponent<UISlider>();
        ship.slider.foregroundWidget = new GameObject("fg").AddComponent<UIWidget>();

        // The player's main ship (5, behind ships 1-4, all still up) at 50 of its 100: shielded,
        // with its health bar.
        ship.ShipDat = new MilitaryManager.ShipDat { id = 5, ship_id = 5, team_id = MilitaryManager.EnumMilitaryGroup.RED, count = 50, bOpposite = false };
        // Ship 5 at 50, with ships 1–4 still up, gets both the shield and the hp bar.
        ship.setHp();
        Assert.True(ship.baohuzhao.activeSelf);
        Assert.True(ship.goHp.activeSelf);

        // Ships 1-4 down: the shield goes.
        for (int s = 0; s < 4; s++)
            data.team_1_ships[s].count = 0;
        // Once ships 1–4 are down to 0, the same call hides the shield.
        ship.setHp();
        Assert.False(ship.baohuzhao.activeSelf);
    }

    [Fact]
    public void ForcesWarOrdersAreBoughtTheRankingKeptAndAnAttacksEndReported()
    {
        using var game = new GameSession();
        var role = game.server.role;
        // The diamond count is set before LogIn, so the client's role starts with 30.
        role.diamond = 30;
        game.Start().LogIn();
        game.EnterMainCity();
        int price = GameTools.GetConstForClientValue(62);
        game.server.Answer<BuyMilitaryNumRequest>(Opcodes.REQUEST_BUY_MILITARY_NUM, req => ServerAnswer.Reply(new BuyMilitaryNumResponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { diamond = role.diamond -= price } }));
        game.server.Answer<ForcesWarScoreRankRequest>(Opcodes.REQUEST_FORCES_WAR_SCORE_RANK, req => ServerAnswer.Reply(
            new ForcesWarScoreRankResponse { rank_lst = { new RankRole { role_id = role.id, score = 90 }, new RankRole { role_id = 7, score = 60 } } }));
        game.server.Answer<ForcesWarBattleFinishRequest>(Opcodes.REQUEST_FORCES_WAR_BATTLE_FINISH, req => ServerAnswer.Reply(new ForcesWarBattleFinishResponse { win = 1 }));
        var panels = Singleton<SceneMgr>.Instance.current.panels;

        // The opponent panel's one-order button with no order held asks for its price; its OK buys,
        // and the reply shows the panel again.
        var go = new GameObject("MilitarySelectPkHeroPanel");
        go.SetActive(false);
        var select = go.AddComponent<MilitarySelectPkHeroPanel>();
        select.btnClick(new GameObject("useOneBtn"));
        // The last "confirm: " log line must carry error text 1087 filled in with the price.
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(1087, price.ToString()), game.log.Last(l => l.StartsWith("confirm: ")));
        GGameMsgProcess.GetInstance().SendBuyMilitaryMessage(MilitaryManager.MilitaryOne);
        GameSession.RunFramesUntil(() => panels[PANEL_ID.MilitarySelectPkHeroPanel].isVisable, "the opponent panel again");
        Assert.Equal(MilitaryManager.MilitaryOne, game.server.Received<BuyMilitaryNumRequest>(Opcodes.REQUEST_BUY_MILITARY_NUM).item_id);
        // The cache brings 30 − price into the client's roleInfo.
        Assert.Equal(30 - price, game.pool.roleInfo.diamond);
        select.btnClick(new GameObject("useOneBtn"));
        // Pressing the button again now shows tip 10.
        Assert.Equal(GameTools.GetErrCodeText(10), game.tips.Last());

        // The main panel's ranking button.
        var data = game.pool.mMilitaryManager.mainData;
        GGameMsgProcess.GetInstance().SendForcesWarScoreRankMessage();
        GameSession.RunFramesUntil(() => data.rank_lst.Count == 2, "the ranking");
        // The ranking is kept in reply order, as (role id, score) pairs.
        Assert.Equal(new[] { (role.id, 90), (7L, 60) }, data.rank_lst.Select(r => (r.role_id, r.score)));

        // A fight against the chosen ship ends (its armies left out): the end scene reports it and
        // shows the server's result.
        game.pool.mMilitaryManager.SetShipDat(new MilitaryManager.ShipDat { id = 12, ship_id = 2, team_id = MilitaryManager.EnumMilitaryGroup.BLUE, count = 60 });
        // A fresh ArmyManager with no armies is created before the end scene.
        new GameObject("battle").AddComponent<ArmyManager>();
        game.pool.shareFightData.readyFightModel = new ReadyFightModel { battleType = BattleType.BATTLE_MILITARY };
        game.pool.shareFightData.fightTimeLimit = 30;
        // Switching to EndScene sends the finish request, and the win panel appears once the reply
        // arrives.
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.EndScene);
        PanelUnit win = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MilitaryWinPanel];
        GameSession.RunFramesUntil(() => win.isVisable, "the win");
        var finish = game.server.Received<ForcesWarBattleFinishRequest>(Opcodes.REQUEST_FORCES_WAR_BATTLE_FINISH);
        // The limit of 30 is reported as leftSeconds, next to ship 2 and db id 12.
        Assert.Equal((2, 12L, 30), (finish.ship_id, finish.ship_pk, finish.leftSeconds));
    }

    [Fact]
    public void WorldBossChallengeGoesOutOnlyWhileTheServersStateIsPrepareOrBattle()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        // state is a local tuple captured by the handler, so reassigning it changes the next
        // reply.
        var state = (ActivityModel.BossActivityType.BossClose, 300);
        game.server.Answer<GetWBStateAndTimeRequest>(Opcodes.REQUEST_BOSS_STATEANDTIME, req => ServerAnswer.Reply(
            new GetWBStateAndTimeResponse { state = (int)state.Item1, leftSecs = state.Item2 }));
        game.server.Answer<PeekRequest>(Opcodes.REQUEST_BOSS_PEEK, req => ServerAnswer.Reply(new PeekResponse()));
        // The main UI's boss button and the boss scene's ready state: the line-up kept for the boss.
        var fight = game.pool.shareFightData;
        fight.readyFightModel = new ReadyFightModel();
        fight.readyFightModel.SetSelectMotherShipList();
        // The boss persistent data supplies the matrix that the peek request must carry.
        fight.persistentData = PersistentModel.getPersistInstance(false, PersistentModel.GetIdentity(PersistentModel.Kind._boss));
        game.pool.armyMgr.myPeekType = PeekType.PkBoss;
        var activity = Singleton<ActivityModel>.Instance;

        // Closed: the challenge sends nothing.
        GGameMsgProcess.GetInstance().SendBossStateAndTime();
        // nLeftSecs reaching 300 shows the closed reply was applied before the challenge.
        GameSession.RunFramesUntil(() => activity.nLeftSecs == 300, "the closed state");
        GGameMsgProcess.GetInstance().SendPKMessage();
        state = (ActivityModel.BossActivityType.BossBattle, 900);
        GGameMsgProcess.GetInstance().SendBossStateAndTime();
        GameSession.RunFramesUntil(() => activity.nLeftSecs == 900, "the battle state");
        Assert.Equal(ActivityModel.BossActivityType.BossBattle, activity.curType);
        // Even after the state became battle, no peek has arrived, so the closed-state challenge
        // was dropped rather than queued.
        Assert.Null(game.server.Received<PeekRequest>(Opcodes.REQUEST_BOSS_PEEK));

        GGameMsgProcess.GetInstance().SendPKMessage();
        PeekRequest peek = null;
        // The assignment inside the lambda keeps the request for the asserts that follow.
        GameSession.RunFramesUntil(() => (peek = game.server.Received<PeekRequest>(Opcodes.REQUEST_BOSS_PEEK)) != null, "the challenge");
        // The peek carries type PkBoss, the stored matrix and the role's ship as rsId.
        Assert.Equal(((int)PeekType.PkBoss, fight.persistentData.matrix, game.server.role.ship.id), (peek.type, peek.matrix, peek.rsId));
    }

    [Fact]
    public void WorldBossRevivesBuysMoraleDrawsItsLotteryAndExitsToTheMainCity()
    {
        using var game = new GameSession();
        var role = game.server.role;
        role.diamond = 30;
        game.Start().LogIn();
        game.EnterMainCity();
        var state = ActivityModel.BossActivityType.BossBattle;
        // The revive price is client constant 8, and the speed-up cost is constant 44.
        int revive = GameTools.GetConstForClientValue(8), speedUp = GameTools.GetConstForClientValue(44);
        game.server.Answer<GetWBStateAndTimeRequest>(Opcodes.REQUEST_BOSS_STATEANDTIME, req => ServerAnswer.Reply(new GetWBStateAndTimeResponse { state = (int)state, leftSecs = 300 }));
        // The speed-up reply carries role.GoldChange(−speedUp) as its cache.
        game.server.Answer<AccelerationReviveCdRequest>(Opcodes.REQUEST_BOSS_ACCELERATIONREVIVECD, req => ServerAnswer.Reply(new AccelerationReviveCdResponse { reviveCd = 20 }).Cache(role.GoldChange(-speedUp)));
        game.server.Answer<ClearReviveCdRequest>(Opcodes.REQUEST_BOSS_CLEARREVIVECD, req => ServerAnswer.Reply(new ClearReviveCdResponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { diamond = role.diamond -= revive } }));
        game.server.Answer<InspireRequest>(Opcodes.REQUEST_BOSS_INSPIRE, req => ServerAnswer.Reply(new InspireResponse { morale = 10 }));
        game.server.Answer<PickPrizeRequest>(Opcodes.REQUEST_BOSS_PICKPRIZE, req => ServerAnswer.Reply(new PickPrizeResponse { prizeId = { 1, 2, 3 } }));
        game.server.Answer<PickPrizeReceiveRequest>(Opcodes.REQUEST_BOSS_PICKPRIZERECEIVE, req => ServerAnswer.Reply(new PickPrizeReceiveResponse { prizeId = 2, killPoint = 20 }));
        game.server.Answer<ExitRequest>(Opcodes.REQUEST_BOSS_EXIT, req => ServerAnswer.Reply(new ExitResponse()));
        var boss = game.pool.armyMgr;
        var activity = Singleton<ActivityModel>.Instance;

        // The main UI's boss button; the boss scene's manager (a scene object, stood in) switches to
        // its panels' scene, and the event is in battle.
        ((MainUI)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2]).ClickBtn(new GameObject("boss"));
        EngineLoop.RunFrame();
        var manager = new GameObject("CurBossManager");
        manager.SetActive(false);
        // CurBossManager.current is assigned by hand on an inactive object before the scene
        // switch.
        CurBossManager.current = manager.AddComponent<CurBossManager>();
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.BossReadyFightScene);
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        GGameMsgProcess.GetInstance().SendBossStateAndTime();
        GameSession.RunFramesUntil(() => activity.curType == state, "the battle state");

        // The revive panel's speed-up (gold; its button reaches a widget first, so its sender) and its
        // at-once revive at the price OnMyEnable reads (cfg_const_client 8); each reply shows the fight panel.
        boss.myPeekType = PeekType.PkBoss;
        GGameMsgProcess.GetInstance().SendAccelerationReviveCd();
        GameSession.RunFramesUntil(() => panels[PANEL_ID.BossFightPanelV2].isVisable, "the speed-up");
        // The client's gold must match the server role's after the change.
        Assert.Equal(role.gold, game.pool.roleInfo.gold);
        // Closing the fight panel lets the next wait see it open again.
        GameTools.ClosePanelID(PANEL_ID.BossFightPanelV2);
        var reviveGo = new GameObject("BossRevivePanel");
        reviveGo.SetActive(false);
        var revivePanel = reviveGo.AddComponent<BossRevivePanel>();
        // The private nDiamond field is set by reflection because OnMyEnable does not run on the
        // inactive object; it must equal what the server charges.
        typeof(BossRevivePanel).GetField("nDiamond", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(revivePanel, revive);
        revivePanel.OnAtOnceButton();
        GameSession.RunFramesUntil(() => panels[PANEL_ID.BossFightPanelV2].isVisable, "the revive");
        // The revive leaves 30 − revive diamonds on the client.
        Assert.Equal(30 - revive, game.pool.roleInfo.diamond);
        Assert.NotNull(game.server.Received<AccelerationReviveCdRequest>(Opcodes.REQUEST_BOSS_ACCELERATIONREVIVECD));
        revivePanel.OnAtOnceButton();
        // A second at-once revive shows tip 10.
        Assert.Equal(GameTools.GetErrCodeText(10), game.tips.Last());

        // The line-up panel's morale button, then the morale panel's buy: the reply closes it.
        GameTools.OpenPanelID(PANEL_ID.BossBuyMoralePanel);
        var moraleGo = new GameObject("BossBuyMoralePanel");
        moraleGo.SetActive(false);
        moraleGo.AddComponent<BossBuyMoralePanel>().OnBuy();
        // The wait needs both the morale panel closed and the select-hero panel shown.
        GameSession.RunFramesUntil(() => !panels[PANEL_ID.BossBuyMoralePanel].isVisable && panels[PANEL_ID.BossSelectHeroPanelV2].isVisable, "the morale");

        // After the fight, with a draw's kill points (cfg_const_client 9): the lottery panel's draw,
        // then a card's pick.
        state = ActivityModel.BossActivityType.BossRetention;
        GGameMsgProcess.GetInstance().SendBossStateAndTime();
        GameSession.RunFramesUntil(() => activity.curType == state, "the retention state");
        // The kill points are set to constant 9 before the draw.
        boss.nKillPoint = GameTools.GetConstForClientValue(9);
        var lotteryGo = new GameObject("BossLotteryPanel");
        lotteryGo.SetActive(false);
        lotteryGo.AddComponent<global::Assets.Scripts.Boss.BossLotteryPanel>().OnLuckyButton();
        // A sum of 6 (1 + 2 + 3) shows the prizes arrived; their order isn't fixed, so the check
        // below sorts them.
        GameSession.RunFramesUntil(() => boss.arrAwardPool.Sum() == 6, "the draw");
        Assert.Equal(new[] { 1, 2, 3 }, boss.arrAwardPool.OrderBy(p => p));
        GGameMsgProcess.GetInstance().SendBossPickPrizeReceive();
        // The receive reply sets nKillPoint to 20.
        GameSession.RunFramesUntil(() => boss.nKillPoint == 20, "the prize");

        // The line-up panel's exit: back to the main city.
        var selectGo = new GameObject("BossSelectHeroPanelV2");
        selectGo.SetActive(false);
        selectGo.AddComponent<BossSelectHeroPanelV2>().OnBtnExit();
        // A game state of gamsStart means the client is back in the main city.
        GameSession.RunFramesUntil(() => GameSession.State() == GameStateManager.LevelState.gamsStart.ToString(), "the main city");
        Assert.NotNull(game.server.Received<ExitRequest>(Opcodes.REQUEST_BOSS_EXIT));
    }
}
