using System.Linq;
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
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var ship = game.server.role.ship;
        game.server.Answer<StartExpeditionRequest>(Opcodes.Request_StartExpedition, req => ServerAnswer.Reply(null).Cache(new CacheUnit
        {
            optType = 1,
            expedition = new CacheExpedition { expeditionDbId = 500 + req.expeditionId, expeditionId = req.expeditionId, shipDbId = req.shipDbId, soulDbId = { req.soulDbId1 } },
        }));
        game.server.Answer<CompleteExpeditionRequest>(Opcodes.Request_CompleteExpedition, req => ServerAnswer.Reply(new CompleteExpeditionResponse())
            .Cache(new CacheUnit { optType = 3, expedition = new CacheExpedition { expeditionDbId = req.expeditionDbId } }));

        // The ready panel's start, once for each team the role's level allows (cfg_expedition_max_team).
        int teams = Singleton<StaticDataPool>.Instance.staticExpeditionMaxTeamPool.GetStaticDataVo(game.pool.roleInfo.level).teamNum;
        for (int id = 1; id <= teams; id++)
        {
            GGameMsgProcess.GetInstance().SendMessageStartExpedition(id, ship.id, 101);
            GameSession.RunFramesUntil(() => game.pool.expeditionDic.Count == id, "expedition " + id);
        }
        StartExpeditionRequest start = game.server.Received<StartExpeditionRequest>(Opcodes.Request_StartExpedition);
        Assert.Equal((teams, ship.id, 101L, 0L), (start.expeditionId, start.shipDbId, start.soulDbId1, start.soulDbId2));
        Assert.Equal(ship.id, game.pool.expeditionModel.getExpedition(teams).shipDbId);

        // All teams are out: another row's start shows text 2045.
        var go = new GameObject("ExpeditionItem");
        go.SetActive(false);
        var item = go.AddComponent<ExpeditionItem>();
        item.expeditionInfo = new ExpeditionInfo { vo = Singleton<StaticDataPool>.Instance.staticExpeditionPool.GetStaticDataVo(1) };
        item.OpenExpeditionReadyPanel();
        Assert.Equal(GameTools.GetErrCodeText(2045), game.tips.Last());

        // The finish button of a returned team.
        GGameMsgProcess.GetInstance().SendMessageCompleteExpedition(501);
        GameSession.RunFramesUntil(() => !game.pool.expeditionModel.hasExpedition(1), "the return");
        Assert.Equal(501, game.server.Received<CompleteExpeditionRequest>(Opcodes.Request_CompleteExpedition).expeditionDbId);
    }

    [Fact]
    public void ForcesWarKeepsTheMainInfoAndAddingOrdersAsksForItAgain()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        int now = GameTools.GetServerTimeToCliend(), asked = 0;
        game.server.Answer<GetForcesWarMainRequest>(Opcodes.REQUEST_GET_FORCES_WAR_MAIN, req =>
        {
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
        GameSession.RunFramesUntil(() => data.team_2_ships.Count == 5, "the forces war");
        Assert.Equal((MilitaryManager.EnumMilitaryGroup.RED, 5, 30, now + 3000), (data.team, data.military_num, data.score, data.end_time));
        Assert.Equal(MilitaryManager.EnumMilitaryGroup.BLUE, data.team_2_ships[4].team_id);

        // An order item used: the reply asks for the main info again.
        GGameMsgProcess.GetInstance().SendAddMilitaryNumMessage(2001);
        GameSession.RunFramesUntil(() => data.military_num == 6, "the main info again");
        Assert.Equal(2001, game.server.Received<AddMilitaryNumRequest>(Opcodes.REQUEST_ADD_MILITARY_NUM).item_id);
    }

    [Fact]
    public void WorldBossChallengeGoesOutOnlyWhileTheServersStateIsPrepareOrBattle()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var state = (ActivityModel.BossActivityType.BossClose, 300);
        game.server.Answer<GetWBStateAndTimeRequest>(Opcodes.REQUEST_BOSS_STATEANDTIME, req => ServerAnswer.Reply(
            new GetWBStateAndTimeResponse { state = (int)state.Item1, leftSecs = state.Item2 }));
        game.server.Answer<PeekRequest>(Opcodes.REQUEST_BOSS_PEEK, req => ServerAnswer.Reply(new PeekResponse()));
        // The main UI's boss button and the boss scene's ready state: the line-up kept for the boss.
        var fight = game.pool.shareFightData;
        fight.readyFightModel = new ReadyFightModel();
        fight.readyFightModel.SetSelectMotherShipList();
        fight.persistentData = PersistentModel.getPersistInstance(false, PersistentModel.GetIdentity(PersistentModel.Kind._boss));
        game.pool.armyMgr.myPeekType = PeekType.PkBoss;
        var activity = Singleton<ActivityModel>.Instance;

        // Closed: the challenge sends nothing.
        GGameMsgProcess.GetInstance().SendBossStateAndTime();
        GameSession.RunFramesUntil(() => activity.nLeftSecs == 300, "the closed state");
        GGameMsgProcess.GetInstance().SendPKMessage();
        state = (ActivityModel.BossActivityType.BossBattle, 900);
        GGameMsgProcess.GetInstance().SendBossStateAndTime();
        GameSession.RunFramesUntil(() => activity.nLeftSecs == 900, "the battle state");
        Assert.Equal(ActivityModel.BossActivityType.BossBattle, activity.curType);
        Assert.Null(game.server.Received<PeekRequest>(Opcodes.REQUEST_BOSS_PEEK));

        GGameMsgProcess.GetInstance().SendPKMessage();
        PeekRequest peek = null;
        GameSession.RunFramesUntil(() => (peek = game.server.Received<PeekRequest>(Opcodes.REQUEST_BOSS_PEEK)) != null, "the challenge");
        Assert.Equal(((int)PeekType.PkBoss, fight.persistentData.matrix, game.server.role.ship.id), (peek.type, peek.matrix, peek.rsId));
    }
}
