using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using CurLevelManager = com.lorlatra.battlemodule.CurLevelManager;
using JingjiWinPanel = com.lorlatra.battlemodule.JingjiWinPanel;
using NoneState = com.lorlatra.battlemodule.NoneState;
using PersistentModel = com.lorlatra.battlemodule.PersistentModel;
using SelectHeroPanel = com.lorlatra.battlemodule.SelectHeroPanel;

public class ArenaAndTowerTests
{
    static T Panel<T>(PANEL_ID id) where T : PanelUnit
    {
        return (T)Singleton<SceneMgr>.Instance.current.panels[id];
    }

    [Fact]
    public void ArenaListChallengeAndResult()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var rival = new ArenaUnit { id = 501, name = "Rival", rankNo = 7, unit = { new MatrixUnit { soulId = 101, pos = 2 } } };
        server.Answer<GetArenaMainRequest>(Opcodes.Request_GetArenaMain, req =>
        {
            var main = new GetArenaMainResponse { type = req.type, rankNo = 20, title = SystemDataContant.maxArenaTitle + 4 };
            main.unit.Add(rival);
            return ServerAnswer.Reply(main);
        });
        server.Answer<AtkArenaRequest>(Opcodes.Request_AtkArena, req => ServerAnswer.Reply(new AtkArenaResponse()));
        server.Answer<BattleFinishRequest>(Opcodes.Request_BattleFinish, req =>
            ServerAnswer.Reply(new BattleFinishResponse { type = req.type, win = 1, reward = new BattleReward { arenaScore = 15 } }));

        // The arena screen's refresh asks for new rivals (type 1) and keeps the rank and title (capped) for its rules page.
        var arena = Panel<MainScene_ArenaInitShowPanel>(PANEL_ID.MainScene_ArenaPanel);
        GameSession.Call(arena, "OnAddListener");
        arena.OnFreshBtnClick(null);
        GameSession.RunFramesUntil(() => arena.rankNoValue == 20, "the arena's reply");
        Assert.Equal(1, server.Received<GetArenaMainRequest>(Opcodes.Request_GetArenaMain).type);
        Assert.Equal(SystemDataContant.maxArenaTitle, arena.titleValue);
        // What hiding the screen does (its VIP listener is on the role, which outlives this run).
        GameSession.Call(arena, "OnRemoveListener");

        // A rival's challenge button sets up an arena fight against its line-up.
        var row = new GameObject("rival");
        row.SetActive(false);
        var unit = row.AddComponent<ArenaScene_ArenaUnit>();
        unit.arenaUnit = rival;
        arena.OnChallengeBtnClick(unit);
        var fight = game.pool.shareFightData.readyFightModel;
        Assert.Equal(GameStateManager.LevelState.fightStart.ToString(), GameSession.State());
        Assert.Equal((BattleType.BATTLE_ARENA, 501L, 7), (fight.battleType, fight.arena_atkId, fight.arena_rankNo));
        Assert.Equal((101, 2), (fight.enemyMatrix.Single().soulId, fight.enemyMatrix.Single().pos));

        // The fight level's ready state shows the ready scene (CurLevelReadyState); its start button attacks that rival with the role's ship.
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.ReadyFightScene);
        Singleton<SceneMgr>.Instance.current.panels.Values.OfType<SelectHeroPanel>().Single().SendAtkRequest();
        GameSession.RunFramesUntil(() => server.received.Any(r => r.code == Opcodes.Request_AtkArena), "the attack");
        var atk = server.Received<AtkArenaRequest>(Opcodes.Request_AtkArena);
        Assert.Equal((501L, 7, 0, server.role.ship.id), (atk.id, atk.defRank, atk.forceAtk, atk.rsId));

        // The end scene reports the fight (its report needs the battle's armies, so a bare one is sent here) and the arena's result screen takes the reply.
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.EndScene);
        GameMain.Instance.Send(new BattleFinishRequestPacket { data = new BattleFinishRequest { type = fight.battleType } });
        var result = Panel<JingjiWinPanel>(PANEL_ID.ArenaWinPanel);
        GameSession.RunFramesUntil(() => result.reward != null, "the arena's result");
        Assert.True(result.isWin);
        Assert.Equal(15, result.reward.arenaScore);
    }

    [Fact]
    public void TowerDifficultyResetAndClimb()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        // What the main city's start does after its scene: the tower's replies go to TowerCtrl.
        Singleton<TowerCtrl>.Instance.Init();
        var server = game.server;
        int difficulty = 0;
        server.Answer<GetTowerMainRequest>(Opcodes.Request_GetTowerMain, req =>
        {
            var floors = new CacheRoler();
            for (int i = 1; i <= 3; i++) floors.tower.Add(new ArenaUnit { id = 600 + i, name = "floor" + i, unit = { new MatrixUnit { soulId = 102, pos = i } } });
            return ServerAnswer.Reply(new GetTowerMainResponse { towerId = 2, passed = 0, towerResetNum = 1, difficulty = difficulty, canCodifyDifficulty = 1, battled = "{}" })
                .Cache(new CacheUnit { optType = 2, roler = floors });
        });
        server.Answer<ModifyDifficultyRequest>(Opcodes.Request_ModifyDifficulty, req => ServerAnswer.Reply(new ModifyDifficultyResponse { difficulty = difficulty = 1, canCodifyDifficulty = 0 }));
        server.Answer<ResetTowerRequest>(Opcodes.Request_ResetTower, req => ServerAnswer.Reply(new ResetTowerResponse()));
        server.Answer<AtkTowerRequest>(Opcodes.Request_AtkTower, req => ServerAnswer.Reply(new AtkTowerResponse()));
        var tower = Panel<TowerInitPanel>(PANEL_ID.TowerInitShowPanel);
        var model = Singleton<TowerModel>.Instance;

        // The tower screen asks for its state: the floors below the current one are passed, those above locked.
        var nodes = model.nodes;
        GameSession.Call(tower, "OnAddListener");
        tower.RreshMainViewRequest();
        GameSession.RunFramesUntil(() => model.nodes != nodes && game.pool.roleInfo.tower.Count == 3, "the tower's state");
        Assert.Equal((1, TowerModel.Cur_Difficulty.simple, true), (model.leftResetNum, model.cur_Difficulty, model.canResetDiff));
        Assert.Equal(new[] { TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent, TowerNodeModel.CurState.isUnlock_NoPass, TowerNodeModel.CurState.islock },
            model.nodes.Select(n => n.curState));
        Assert.True(model.nodes[1].isInProgress);

        // The difficulty dialog's and the reset dialog's confirm buttons.
        Singleton<TowerCtrl>.Instance.AskResetDifficulty();
        GameSession.RunFramesUntil(() => model.cur_Difficulty == TowerModel.Cur_Difficulty.nightmare, "the new difficulty");
        Assert.False(model.canResetDiff);
        Singleton<TowerCtrl>.Instance.AskReset(model.cur_Difficulty);
        GameSession.RunFramesUntil(() => server.received.Any(r => r.code == Opcodes.Request_ResetTower), "the reset");
        Assert.Equal(1, server.Received<ResetTowerRequest>(Opcodes.Request_ResetTower).difficulty);

        // The current floor's report dialog starts a tower fight against that floor's line-up; the ready scene's start button attacks.
        var report = Panel<BatteleScene_AreanUnitReport>(PANEL_ID.BatteleScene_AreanUnitReport);
        report.nodeModel = model.nodes[1];
        GameSession.Call(tower, "OnTowerChanllengClick", report);
        var fight = game.pool.shareFightData.readyFightModel;
        Assert.Equal((BattleType.BATTLE_TOWER, "floor2"), (fight.battleType, fight.enemyName));
        Assert.Equal((102, 2), (fight.enemyMatrix.Single().soulId, fight.enemyMatrix.Single().pos));
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.ReadyFightScene);
        Singleton<SceneMgr>.Instance.current.panels.Values.OfType<SelectHeroPanel>().Single().SendAtkRequest();
        GameSession.RunFramesUntil(() => server.received.Any(r => r.code == Opcodes.Request_AtkTower), "the attack");
        var atk = server.Received<AtkTowerRequest>(Opcodes.Request_AtkTower);
        Assert.Equal((server.role.ship.id, 0L), (atk.rsId, atk.cheerRid));
    }

    [Fact]
    public void TowerStateGivesBoxEventsAndHeroesHealthAndHardModeNeedsItsLevel()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        // Floor 2 passed, its box open with events 1 and 2; hero 101 fell, 102 has 50 left and lost 7 of a property.
        game.server.Answer<GetTowerMainRequest>(Opcodes.Request_GetTowerMain, req => ServerAnswer.Reply(new GetTowerMainResponse
            { towerId = 2, passed = 2, treasureEvent = "1,2", battled = "{\"101\":0,\"102\":50}", downPropertyValue = "{\"102\":7}" }));
        var tower = Panel<TowerInitPanel>(PANEL_ID.TowerInitShowPanel);
        var model = Singleton<TowerModel>.Instance;

        var nodes = model.nodes;
        GameSession.Call(tower, "OnAddListener");
        tower.RreshMainViewRequest();
        GameSession.RunFramesUntil(() => model.nodes != nodes, "the tower's state");
        Assert.Equal(TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent, model.nodes[1].curState);
        Assert.Equal(new[] { 1, 2 }, model.nodes[1].eventId);
        Assert.True(model.isJoinTower_ThenDead(101));
        Assert.False(model.isJoinTower_ThenDead(102));
        // Hero 10 has not fought: its id is only part of 101's and 102's.
        Assert.False(model.isJoinTower(10));
        Assert.Equal(50f, model.tower_getCurHpFromJson(102));
        Assert.Equal(7, model.downValue(102));

        // The hard mode button below constant 43's level shows that constant's text.
        tower.OnBtnClick(new GameObject("UpDidffBtn"));
        Assert.Equal(Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_DIF_OPEN_LEVEL).desc, game.tips.Single());
    }

    [Fact]
    public void ArenaDefenceLineUpIsSavedFromTheReadySceneAndAnEmptyOneShowsItsTip()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        server.Answer<SaveDefMatrixRequest>(Opcodes.Request_SaveDefMatrix, req => ServerAnswer.Reply(null));
        // The arena screen's line-up button, with the defence its main reply gave (kept by FreshView): none placed.
        var arena = Panel<MainScene_ArenaInitShowPanel>(PANEL_ID.MainScene_ArenaPanel);
        arena.curSaveDefendMatrix = new SaveDefMatrixRequest { matrix = "0,0,0,0,0,0,0,0,0", rsId = server.role.ship.id };
        arena.OnAdjustFomationBtnClick(null);
        EngineLoop.RunFrame();
        // The fight level's manager with its end states (its ready state shows panels), then the ready scene.
        new GameObject("CurLevelManagerV2").AddComponent<CurLevelManager>();
        var level = Singleton<CurLevelStateManagerV2>.Instance.fsm = new FsmMgr();
        level.AddInitState(new NoneState(CurLevelState.ready.ToString()));
        level.AddState(new CurLevelEndState { stateName = CurLevelState.end.ToString() });
        level.AddState(new CurLevelReallyEndState { stateName = CurLevelState.reallyEnd.ToString() });
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.ReadyFightScene);
        var select = Singleton<SceneMgr>.Instance.current.panels.Values.OfType<SelectHeroPanel>().Single();

        // Its save button: refused while empty; with a soul placed (before the panel's listeners,
        // whose power label is a widget), saved, and the reply goes back to the arena.
        select.OnSaveMatrixBtnClick(null);
        Assert.Equal(GameTools.GetErrCodeText(1074, new string[0]), game.tips.Last());
        PersistentModel defence = game.pool.shareFightData.persistentData;
        defence.SetMatrixUnit(1, 2, 101, game.pool.herosDic[101].soulId);
        GameSession.Call(select, "OnAddListener");
        select.OnSaveMatrixBtnClick(null);
        GameSession.RunFramesUntil(() => GameSession.State() == GameStateManager.LevelState.gamsStart.ToString(), "the main city");
        var saved = server.Received<SaveDefMatrixRequest>(Opcodes.Request_SaveDefMatrix);
        Assert.Equal((defence.matrix, server.role.ship.id), (saved.matrix, saved.rsId));
        Assert.Contains("101", saved.matrix.Split(','));
        Assert.Equal(MainScene_gamsStartState.ResumeMoudle._arena, ((MainScene_gamsStartState)Singleton<GameStateManager>.Instance.fsm.curState).resumeModule);
    }
}
