using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class FightTests
{
    // A unit of the attack reply as a plain server builds it from the soul's row: its stats and its
    // skills at level 1.
    static BattleUnit Unit(int soulId, int pos)
    {
        ConfigHeroVo soul = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(soulId);
        var unit = new BattleUnit { soulId = soulId, pos = pos, level = 1, hp = soul.hp, curHp = soul.hp, atk = soul.atk, defense = soul.def, fireRange = soul.fire_range, moveSpeed = soul.move_speed, atkSpeed = soul.atk_speed };
        unit.soulSkill.AddRange(soul.skill_ids.Split(',').Select(id => new SkillUnit { id = int.Parse(id), level = 1 }));
        return unit;
    }

    // The campaign's attack reply: the line-up's souls attack the stage's enemies of the asked
    // difficulty; both sides fly the role's ship with its first skill.
    static AtkEctypeResponse Attack(GameSession game, AtkEctypeRequest req)
    {
        StaticEctypeVo stage = Singleton<StaticDataPool>.Instance.staticEctypePool.GetVoData(req.ectypeId);
        string enemies = req.diff == (int)mlevel.easy ? stage.soul_diff1 : req.diff == (int)mlevel.normal ? stage.soul_diff2 : stage.soul_diff3;
        var battle = new Battle { type = BattleType.BATTLE_ECTYPE, seconds = 30, atker = new BattleRole(), defer = new BattleRole() };
        foreach (BattleRole side in new[] { battle.atker, battle.defer })
        {
            side.ship = new ShipUnit { id = game.server.role.ship.shipId, level = game.server.role.ship.level, morale = side == battle.atker ? 20 : 0 };
            side.ship.skill.Add(new SkillUnit { id = 10101, level = 1 });
        }
        string[] matrix = req.matrix.Split(',');
        for (int pos = 0; pos < matrix.Length; pos++)
            if (matrix[pos] != "0")
                battle.atker.unit.Add(Unit(game.server.role.souls.First(s => s.id == long.Parse(matrix[pos])).soulId, pos));
        battle.defer.unit.AddRange(Util.JsonLogic.parseSouls(enemies).Select(e => Unit(e.soulId, e.pos)));
        return new AtkEctypeResponse { battle = battle };
    }

    // The fight of the reply, below its panels: the loading screen's level and army managers
    // (its queued art loads left out), the fight scene's data pool, the managers that
    // CurLevelManager.mStart starts (its ready state shows SelectHeroPanel, a prefab), the battle as
    // SelectHeroPanel.Response_Atk_Handler takes it, and the scene that StartShipFight switches to.
    // Each army's hero model is a prefab carrying HeroControl: a blank object with it stands in,
    // placed as SpawnHeroControl places it and started as ArmyControlV2.Init starts it.
    static GlobalShareFightData StartFight(GameSession game, Battle battle)
    {
        new fightStart_loadRes_manager(new List<CallbackArg>(), new List<object[]>()).mStart();
        new GameObject("mDataPool").AddComponent<mDataPool>().battleBothHpModel = new BattleBothHpModel();
        Singleton<SkillManager>.Instance.Init();
        Singleton<SkillEffectMgr>.Instance.Init();
        Singleton<DebuffMgr>.Instance.Init();
        Singleton<BuffMgr>.Instance.Init();
        GlobalShareFightData data = game.pool.shareFightData;
        data.InitFightData(battle);
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.FightScene);
        foreach (SideControl side in ArmyManager.Current.sides)
        {
            bool left = side.sideType == SideType.Left;
            foreach (ArmyData armyData in left ? data.leftArmyData : data.rightArmyData)
            {
                ArmyControlV2 army = side.SpawnArmyControlV2(armyData.init_rowIndex, armyData.init_columnIndex);
                army.Init(side, armyData, false);
                var model = new GameObject(army.name + ":hero");
                model.transform.position = army.transform.position;
                new GameObject("graphic").transform.parent = model.transform;
                new GameObject("hpChangeSpawnPos").transform.parent = model.transform;
                HeroControl hero = model.AddComponent<HeroControl>();
                hero.armyControlV2 = army;
                army.heroControl = hero;
                army.nomalControlList.Add(hero);
                HeroData heroData = (left ? data.leftHeros : data.rightHeros)[armyData.index];
                hero.Init(army, heroData);
                heroData.owner = hero;
            }
        }
        ArmyManager.Current.SpawnShip(new[] { data.leftMotherShip, data.rightMotherShip });
        mDataPool.Instance.SwitchState(CurDataPoolState.fight);
        ArmyManager.Current.StartShipLogic();
        ArmyManager.Current.CanDirverArmy = true;
        // The level's ready and shipFight states show SelectHeroPanel and the fight panels (prefabs),
        // and its fight state spawns the armies from their models: the machine starts in a fight
        // state whose entry is the set-up above.
        var level = Singleton<CurLevelStateManagerV2>.Instance.fsm = new FsmMgr();
        level.AddInitState(new NoneState(CurLevelState.fight.ToString()));
        level.AddState(new CurLevelEndState { stateName = CurLevelState.end.ToString() });
        CurLevelManager.current.start = true;
        return data;
    }

    // Logs in, challenges the selected stage and starts the fight of the server's attack reply.
    static GlobalShareFightData FightOfTheAttackReply(GameSession game, mlevel diff)
    {
        game.Start().LogIn();
        game.EnterMainCity();
        game.server.Answer<AtkEctypeRequest>(Opcodes.Request_AtkEctype, req => ServerAnswer.Reply(Attack(game, req)));
        AtkEctypeResponse reply = null;
        GameMain.Instance.evt.AddListener(Opcodes.Response_AtkEctype, arg => reply = UnitySingleton<NetworkManager>.Instance.Parse<AtkEctypeResponse>(arg));
        CampaignTests.Challenge(game, diff);
        GameSession.RunFramesUntil(() => reply != null, "the attack reply");
        return StartFight(game, reply.battle);
    }

    // The server's result: the side with more hp left wins, and a win pays 100 gold.
    static ServerAnswer Finish(GameSession game, BattleFinishRequest req)
    {
        bool win = req.leftAtk.Sum(s => s.curHp) > req.leftDef.Sum(s => s.curHp);
        var reply = new BattleFinishResponse { type = req.type, win = win ? 1 : 0, reward = new BattleReward { gold = win ? 100 : 0 } };
        return ServerAnswer.Reply(reply).Cache(new CacheUnit { optType = 2, roler = new CacheRoler { gold = game.server.role.gold + reply.reward.gold } });
    }

    [Fact]
    public void TheAttackReplyBuildsBothSidesAndTheEnemyShipsSkillHurtsTheLineUp()
    {
        using var game = new GameSession();
        GlobalShareFightData fight = FightOfTheAttackReply(game, mlevel.normal);
        AtkEctypeRequest request = game.server.Received<AtkEctypeRequest>(Opcodes.Request_AtkEctype);

        Assert.Equal(game.server.role.souls.Where(s => request.matrix.Split(',').Contains(s.id.ToString())).Select(s => s.soulId), fight.leftHeros.Values.Select(h => h.heroId));
        Assert.Equal(game.pool.shareFightData.readyFightModel.enemyMatrix.Select(u => u.soulId), fight.rightHeros.Values.Select(h => h.heroId));
        // Each army gets as many soldiers as its hero's command skill names.
        Assert.All(fight.rightHeros, h => Assert.Equal(int.Parse(Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[h.Value.skills.Single(s => s.activeType == (int)ActiveType.tongyu).skillId].effects), fight.rightSoliders[h.Key].Count));
        Assert.Equal(30, fight.fightTimeLimit);

        // The enemy ship (auto) gathers morale for its skill, which hurts the line-up's heroes.
        MotherShipData ship = fight.rightMotherShip;
        GameSession.RunFramesUntil(() => fight.leftHeros.Values.All(h => h.curhp < h.hpLimit), "the enemy ship's skill");
        Assert.True(ship.skills[0].isCD);
        Assert.True(ship.curMorale < ship.skills[0].moralUse);
        Assert.All(fight.rightHeros.Values, h => Assert.Equal(h.hpLimit, h.curhp));
    }

    [Fact]
    public void TheFightsEndReportsTheSurvivorsAndAWinShowsTheServersReward()
    {
        using var game = new GameSession();
        GlobalShareFightData fight = FightOfTheAttackReply(game, mlevel.easy);
        game.server.Answer<BattleFinishRequest>(Opcodes.Request_BattleFinish, req => Finish(game, req));
        // The player taps the map with the ship's skill selected (BgControl): it hurts the enemy
        // before the enemy ship has the morale for its own.
        MotherShipControl ship = ArmyManager.Current.motherShips[0];
        ship.UseSkill(ship.motherShipData.skills[0], ArmyManager.Current.Get_DensestPos(SideType.Left, true).Value);
        GameSession.RunFramesUntil(() => fight.rightHeros.Values.All(h => h.curhp < h.hpLimit), "the ship's skill");

        // The end state's scene reports the fight 2 seconds later.
        Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.EndScene);
        var end = (EndScene)Singleton<SceneMgr>.Instance.current;
        GameSession.RunFramesUntil(() => end.vo != null, "the result reply");
        BattleFinishRequest request = game.server.Received<BattleFinishRequest>(Opcodes.Request_BattleFinish);
        Assert.Equal(BattleType.BATTLE_ECTYPE, request.type);
        Assert.Equal(fight.leftArmyData.Select(a => a.netPos), request.leftAtk.Select(s => s.pos));
        Assert.Equal(fight.rightHeros.Values.Select(h => (int)h.curhp), request.leftDef.Select(s => s.curHp));
        Assert.Equal(fight.fightTimeLimit, request.leftSeconds);

        Assert.True(end.isWin);
        Assert.Equal(100, ((WinPanel)end.panels[PANEL_ID.WinPanel]).reward.gold);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == game.server.role.gold + 100, "the reward's cache push");
    }

    [Fact]
    public void TheTimeLimitEndsTheFightAndALineUpWithLessHpLeftLoses()
    {
        using var game = new GameSession();
        GlobalShareFightData fight = FightOfTheAttackReply(game, mlevel.easy);
        game.server.Answer<BattleFinishRequest>(Opcodes.Request_BattleFinish, req => Finish(game, req));
        // The carrier result popup (CarrierBattleResultsPanel, a prefab) hands the fight on to the
        // fight panel's ShowPlayFight, which runs without the panel's prefab and starts the time limit.
        float start = Time.time;
        ((FightControlPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel]).ShowPlayFight();
        GameSession.RunFramesUntil(() => CurLevelManager.current.curLevelState == CurLevelState.end, "the fight's end");
        Assert.Equal(CurLevelManager.ToEndSource.timeOut, CurLevelManager.current.curToEndSource);
        Assert.True(Time.time - start >= fight.fightTimeLimit);
        Assert.All(fight.leftHeros.Values, h => Assert.True(h.curhp < h.hpLimit));

        // The end state's scene reports the fight, which the server decides.
        var end = (EndScene)Singleton<SceneMgr>.Instance.current;
        GameSession.RunFramesUntil(() => end.vo != null, "the result reply");
        Assert.False(end.isWin);
        Assert.Contains(end.panels[PANEL_ID.LosePanel], GameTools.listOpenPanels);
        Assert.DoesNotContain(end.panels[PANEL_ID.WinPanel], GameTools.listOpenPanels);
    }

    [Fact]
    public void AnAttackingHeroUsesItsFirstActiveSkillOnTheNearestEnemyAndPausesTheFightForItsPortrait()
    {
        using var game = new GameSession();
        GlobalShareFightData fight = FightOfTheAttackReply(game, mlevel.normal);
        var hero = (HeroControl)fight.leftHeros.Values.Single().owner;
        // An army's attack puts its units in their attack state (SkillManager.SetAttackFunc); the
        // attack sub-state comes from the map's attack nodes and the model's clips (prefabs), so the
        // hero's attack step is run here, on its first attack timer.
        hero.SwitchState(NormalControlStateID.attackState);
        var attack = (AttackHeroStateV4)hero.fsm.curState;
        attack.OnAttack();

        Assert.Equal(AttackSubState.useSkill, attack.curAttackSubState);
        Assert.Same(hero.heroData.skills.First(s => s.activeType == (int)ActiveType.active), attack.skillData);
        Assert.IsType<anim_Skill>(attack.curUseSkill);
        Assert.Same(fight.rightHeros.Values.Select(h => h.owner).OrderBy(u => Vector3.Distance(u.transform.position, hero.transform.position)).First(), attack.curUseSkill.mainGoal);
        // The skill waits for the hero's portrait (LiHuiSpawnMgr's prefab), whose end would start the
        // skill's clip and cooldown; meanwhile the fight is paused: the enemy ship holds its skill.
        EngineLoop.RunFrames(300);
        Assert.True(CurLevelManager.current.isStop);
        Assert.Equal(AttackSubState.useSkill, attack.curAttackSubState);
        Assert.False(attack.curUseSkill.IsFinish);
        Assert.False(attack.skillData.isCD);
        Assert.All(fight.leftHeros.Values, h => Assert.Equal(h.hpLimit, h.curhp));
    }

    [Fact]
    public void TheGuideFightLinesUpTheHeroesItsKillStepNamesUnderTheDefaultShip()
    {
        using var game = new GameSession().Start().LogIn();
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.newBattleGuidefightStart);

        GlobalShareFightData fight = game.pool.shareFightData;
        CfgNewBattleGuideVo kill = Singleton<StaticDataPool>.Instance.configNewBattleGuidePool._datapool.First(t => t.guideTaskType == (int)GuideTaskType.start_tirgger_skill_kill_all_soliders);
        Assert.Equal(new[] { int.Parse(kill.para1) }, fight.leftHeros.Values.Select(h => h.heroId));
        Assert.Equal(new[] { int.Parse(kill.para2) }, fight.rightHeros.Values.Select(h => h.heroId));
        Assert.True(Singleton<NewBatteGuideModel>.Instance.isLeft(int.Parse(kill.para1)));
        Assert.Equal(SystemDataContant.curMotherShipId, fight.leftMotherShip.shipId);
        Assert.Equal(GlobalFightConfig.curUseMotherShipSkills, fight.leftMotherShip.skills.Select(t => t.skillId));
    }
}
