/*
 * Unit tests for the fight rules: damage formulas, immunity and shield absorption, hp clamping and
 * death, the replace, cap and stack rules for buffs, stat buffs that stack and revert, debuff
 * parsing, level-end handlers and enemy choice. The formula tests call SkillManager statics
 * directly on PropertyMgr bags made by Props. The scene tests first call NewBattle, which resets
 * the engine loop and fills the shared singletons, scene managers and buff table, and then build
 * units with Army. Because every scene test leans on that shared state, NewBattle must run before
 * Army. Hit sends a bare damage number through a unit's normal-attack entry point.
 */
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class BattleTests
{
    // A fight scene without units: level manager, battle data, both sides, and a buff table where
    // add_move replaces (canAdd 0), zengfu is capped at 2 and duoduan_hurt stacks (canAdd -1).
    static void NewBattle()
    {
        // Reset comes first, so objects and components left by an earlier test do not leak into
        // this test's managers.
        EngineLoop.Reset();
        var tables = Singleton<StaticDataPool>.Instance;
        tables.configErrorCodePool = new ConfigErrorCodePool();
        tables.configBuffViewPoolV2 = new ConfigBuffViewPoolV2();
        tables.configBuffPoolV2 = new ConfigBuffPoolV2();
        // Rows are tab-separated under a header line, and the last column is canAdd; later tests
        // read it as replace, cap or stack.
        tables.configBuffPoolV2.AddData(new[]
        {
            "buffId\tbuffName\tbuffDescription\tbuffType\tcanAdd",
            "1040\t0\t0\t1\t0",
            "2037\t0\t0\t1\t2",
            "2039\t0\t0\t1\t-1",
        });
        // The buff and debuff managers are initialised only after the table is loaded.
        Singleton<BuffMgr>.Instance.Init();
        Singleton<DebuffMgr>.Instance.Init();
        new GameObject("level").AddComponent<CurLevelManager>();
        new GameObject("data").AddComponent<mDataPool>().battleBothHpModel = new BattleBothHpModel();
        mDataPool.Instance.cur_JinZhan_KengWei = CeHua_FightConfig.JinZhan_KengWei;
        new GameObject("battle").AddComponent<ArmyManager>();
        var game = new GameObject("GameMain");
        // The object is made inactive before AddComponent, so Unity does not run GameMain's Awake
        // or OnEnable; Instance and dataPool are assigned by hand instead.
        game.SetActive(false);
        GameMain.Instance = game.AddComponent<GameMain>();
        GameMain.Instance.dataPool = Singleton<DataPool>.Instance;
        Singleton<GlobalShareFightData>.Instance.readyFightModel = Singleton<ReadyFightModel>.Instance;
        // The arena battle type is set on the same ReadyFightModel singleton that the global share
        // data was just pointed at.
        Singleton<ReadyFightModel>.Instance.battleType = BattleType.BATTLE_ARENA;
    }

    // A melee army of one unit with 1000 hp standing at pos.
    static ArmyControlV2 Army(SideType side, Vector3 pos)
    {
        var go = new GameObject(side + " army");
        var army = go.AddComponent<ArmyControlV2>();
        army.armyData = new ArmyData(0, side, new zhaohuan(new[] { "1", "0", "", "", "gedou|JinZhang|10|5", "", "0|0|0|0|0|0|0|0|3", "", "" }));
        army.threatMagr = go.AddComponent<ThreatMgr>();
        army.threatMagr.Init(army);
        // The army joins its side's list in ArmyManager.Current, indexed by the SideType's integer
        // value, so the manager created in NewBattle must already exist.
        ArmyManager.Current.sides[(int)side].allArmyList.Add(army);

        var unitGo = new GameObject("unit");
        unitGo.transform.position = pos;
        new GameObject("graphic").transform.parent = unitGo.transform;
        new GameObject("hpChangeSpawnPos").transform.parent = unitGo.transform;
        var unit = unitGo.AddComponent<NormalControl>();
        unit.armyControlV2 = army;
        unit.fightData = new FightData { owner = unit };
        unit.fightData.AddProp(BaseFightProp.side_Type, side);
        // Both hp and hpLimit are 1000, so the unit starts full; huiFuAdd 0 means a heal counts as
        // given until a test raises curHuiFuAdd.
        unit.fightData.AddProp(FightProp.hp, 1000f);
        unit.fightData.AddProp(FightProp.hpLimit, 1000f);
        unit.fightData.AddProp(FightProp.huiFuAdd, 0f);
        unit.fsm = new FsmMgr();
        // The FSM has only the attack state, which is the initial one, and the dead state, which
        // is all the hp test reads from curStateID.
        unit.fsm.AddInitState(new NoneState(NormalControlStateID.attackState.ToString()));
        unit.fsm.AddState(new NoneState(NormalControlStateID.deadState.ToString()));
        army.nomalControlList.Add(unit);
        return army;
    }

    /// <summary>
    /// Builds a property bag with an element type, attack, defence and light resistance, where
    /// defence and light resistance default to 0.
    /// </summary>
    static PropertyMgr Props(ShuXingType shuXing, float atk, float def = 0, float lightResist = 0)
    {
        var props = new PropertyMgr();
        props.AddProp(BaseFightProp.shuXing_Type, shuXing);
        props.AddProp(FightProp.atk, atk);
        props.AddProp(FightProp.def, def);
        props.AddProp(FightProp.lightResist, lightResist);
        return props;
    }

    static float Hit(NormalControl unit, ShuXingType shuXing, float damage)
    {
        // The attacker is null and its props carry zero attack, so the damage argument is the
        // incoming hit; the tests read the return value as the amount that reached hp.
        return unit.BeNormalAttacked(null, Props(shuXing, 0), NormalControl.BeAttackedSource.normalAttackAnim, SkillManager.CurMultiplyState.Normal, damage);
    }

    [Fact]
    public void NormalAttackTakesDefenceOrLightResistOffAtkButKeepsATenth()
    {
        // The target has def 30 and lightResist 80. A shiti hitter loses defence, 100 − 30 = 70. A
        // guangshu hitter loses light resistance, 100 − 80 = 20. With atk 50, 50 − 80 falls below
        // a tenth of atk, so the tenth, 5, is kept.
        var target = Props(ShuXingType.none, 0, def: 30, lightResist: 80);
        Assert.Equal(70f, SkillManager.FomulaNormalAttackValue(Props(ShuXingType.shiti, 100), target));
        Assert.Equal(20f, SkillManager.FomulaNormalAttackValue(Props(ShuXingType.guangshu, 100), target));
        Assert.Equal(5f, SkillManager.FomulaNormalAttackValue(Props(ShuXingType.guangshu, 50), target));
    }

    [Fact]
    public void SkillDamageScalesTheFlooredHitOrTheAttackersMissingHp()
    {
        var target = Props(ShuXingType.none, 0, def: 120, lightResist: 50);
        var skill = new SkillHurtEffectParamtersV2 { calType = CalType.formula, shuxingType = ShuXingType.guangshu, hurtRate = 1.5f, baseNum = 20 };
        // The skill's type, not the attacker's, picks what is taken off. Here guangshu uses
        // lightResist: (200 − 50) × 1.5 + 20 = 245.
        Assert.Equal(245f, SkillManager.PlayerCalSkillHurtValue(Props(ShuXingType.shiti, 200), target, skill));
        skill.shuxingType = ShuXingType.shiti;
        // Switching the skill to shiti uses def instead, (200 − 120) × 1.5 + 20 = 140, even though
        // the attacker is guangshu.
        Assert.Equal(140f, SkillManager.PlayerCalSkillHurtValue(Props(ShuXingType.guangshu, 200), target, skill));

        var wounded = Props(ShuXingType.shiti, 200);
        wounded.AddProp(FightProp.hp, 1000f);
        wounded.AddProp(FightProp.hpLimit, 1000f);
        // Hp is lowered after AddProp, so the attacker is missing 600 of its 1000.
        wounded.GetProp<float>(FightProp.hp).Value = 400;
        var percentage = new SkillHurtEffectParamtersV2 { calType = CalType.percentage, attribute = Attribute.loseHp, rate = 0.2f };
        // The percentage form is rate × missing hp, 0.2 × 600 = 120, and the target's defences
        // play no part; a precision of 3 absorbs float rounding.
        Assert.Equal(120f, SkillManager.PlayerCalSkillHurtValue(wounded, target, percentage), 3);
    }

    [Fact]
    public void ImmunityCancelsItsAttributeAndAShieldTakesOnlyHitsItCanCover()
    {
        NewBattle();
        var unit = Army(SideType.Left, Vector3.zero).nomalControlList[0];
        // Under mianyi_1 the test expects shiti hits to be cancelled with a shanghaiMianyi pop
        // entry, and guangshu hits to pass through.
        unit.AddBuff(new SkillBuffEffectParamters { buffType = BuffType.mianyi_1, continueTime = 10 });

        Assert.Equal(0f, Hit(unit, ShuXingType.shiti, 100));
        Assert.Equal(PopEntryType.shanghaiMianyi, mPopEntryManagerV2.Instance.entries.Last().type);
        Assert.Equal(100f, Hit(unit, ShuXingType.guangshu, 100));
        // Only the guangshu hit landed: 1000 − 100 = 900.
        Assert.Equal(900f, unit.fightData.curhp);

        // The shield is put in place by hand: its BeforeUse loads a HUD prefab (art) that is not here.
        var hud = new GameObject("topHUD_bg");
        hud.SetActive(false);
        hud.transform.parent = unit.transform;
        hud.AddComponent<Hero_HeadHUD>().owner = unit;
        new GameObject("text").transform.parent = hud.transform;
        var bar = new GameObject("2016_HUD");
        bar.transform.parent = hud.transform;
        new GameObject("text").transform.parent = bar.transform;
        // The shield's remaining value is set straight to 150, and hudDunHud points at the bar
        // built above. Adding it to BuffMgr's buffUnits is what puts it in play for the hits
        // below.
        var shield = new Buff_2016_Unit(unit, new SkillBuffEffectParamters { buffType = BuffType.hudun }) { _curValue = 150, hudDunHud = bar.transform };
        Singleton<BuffMgr>.Instance.buffUnits.Add(shield);

        // 100 fits within 150, so the shield absorbs the whole hit, keeps 50, and hp stays at 900.
        Assert.Equal(0f, Hit(unit, ShuXingType.guangshu, 100));
        Assert.Equal(50f, shield.curValue);
        // 80 is more than the 50 left, so the whole 80 reaches hp (900 − 80 = 820) and the shield
        // drops to 0.
        Assert.Equal(80f, Hit(unit, ShuXingType.guangshu, 80));
        Assert.Equal(0f, shield.curValue);
        Assert.Equal(820f, unit.fightData.curhp);
    }

    [Fact]
    public void HpStaysWithinZeroAndItsLimitAndReachingZeroKills()
    {
        NewBattle();
        var army = Army(SideType.Right, Vector3.zero);
        var unit = army.nomalControlList[0];

        // With isFangZhu set on the army, the write is ignored and hp stays at 1000.
        army.isFangZhu = true;
        unit.fightData.curhp = 10;
        Assert.Equal(1000f, unit.fightData.curhp);
        army.isFangZhu = false;

        unit.fightData.curhp = 400;
        // A heal from 400 to 5000 stops at hpLimit 1000, and the pop entry records the 600
        // actually gained, as a beSkillTreat.
        unit.fightData.curhp = 5000;
        Assert.Equal(1000f, unit.fightData.curhp);
        var heal = mPopEntryManagerV2.Instance.entries.Last();
        Assert.Equal(PopEntryType.beSkillTreat, heal.type);
        Assert.Equal(600, heal.value);
        // The unit is still in its initial attack state after the heal.
        Assert.Equal(NormalControlStateID.attackState, unit.curStateID);

        // A recovery bonus that lifts a heal past the limit still stops at the limit.
        unit.fightData.curhp = 400;
        unit.fightData.curHuiFuAdd = 0.5f;
        // With huiFuAdd 0.5, the 500 heal becomes 750 (400 + 750 = 1150), which clamps to 1000, so
        // the pop again reports 600.
        unit.fightData.curhp = 900;
        Assert.Equal(1000f, unit.fightData.curhp);
        Assert.Equal(600, mPopEntryManagerV2.Instance.entries.Last().value);

        // A value below zero clamps to 0 and moves the unit's FSM to deadState.
        unit.fightData.curhp = -50;
        Assert.Equal(0f, unit.fightData.curhp);
        Assert.Equal(NormalControlStateID.deadState, unit.curStateID);
    }

    [Fact]
    public void AddBuffReplacesCapsOrStacksByTheBuffsCanAdd()
    {
        NewBattle();
        var unit = Army(SideType.Left, Vector3.zero).nomalControlList[0];
        // The local helper adds the buff times times, each lasting 10, then returns every unit of
        // that type BuffMgr still holds, finished or not.
        List<BuffUnit> Add(BuffType type, int times)
        {
            for (int i = 0; i < times; i++)
                unit.AddBuff(new SkillBuffEffectParamters { buffType = type, continueTime = 10 });
            Singleton<BuffMgr>.Instance.DetectBuff(unit, type, out List<BuffUnit> list);
            return list;
        }

        var replaced = Add(BuffType.add_move, 2);
        // add_move has canAdd 0, so the second add replaces the first, which ends with cause
        // conflict.
        Assert.Equal(new[] { true, false }, replaced.Select(t => t.isFinish));
        Assert.Equal(BaseUnit.FinishCause.conflict, replaced[0].finishCause);
        // zengfu has canAdd 2, so one of the three ends; the test expects it to be the second in
        // DetectBuff's list.
        Assert.Equal(new[] { false, true, false }, Add(BuffType.zengfu, 3).Select(t => t.isFinish));
        // duoduan_hurt has canAdd −1, so all three stay active.
        Assert.Equal(new[] { false, false, false }, Add(BuffType.duoduan_hurt, 3).Select(t => t.isFinish));

        // Update drops the two finished units, leaving 2 + 3 + 3 − 2 = 6.
        Singleton<BuffMgr>.Instance.Update();
        Assert.Equal(6, Singleton<BuffMgr>.Instance.buffUnits.Count);
    }

    [Fact]
    public void StackingBuffsStackUpToTheirCapAndTakeOffOnlyWhatTheyAdded()
    {
        NewBattle();
        var unit = Army(SideType.Left, Vector3.zero).nomalControlList[0];
        unit.fightData.AddProp(FightProp.def, 50f);
        unit.fightData.AddProp(FightProp.lightResist, 20f);
        unit.fightData.AddProp(FightProp.atk_speed, 2f);

        // add_def_4: each hp change adds a tenth of defence, up to a quarter in all (three stacks).
        var defence = new Buff_1025_Unit(unit, new SkillBuffEffectParamters { buffType = BuffType.add_def_4, paramters = new List<string> { "0.1", "0.25" } });
        defence.BeforeUse();
        // Five hp-change signals arrive, but stacking halts once the total passes the 0.25 cap.
        // Two stacks (0.2) still allow a third, making 0.3, so 50 × 1.3 = 65.
        for (int i = 0; i < 5; i++)
            unit.addHpSignal(1000f, 900f);
        Assert.Equal(65f, unit.fightData.curDefense, 3);

        // add_atk_speed_2: each miss adds a tenth of attack speed; its end takes off the two stacks.
        var speed = new Buff_1037_Unit(unit, new SkillBuffEffectParamters { buffType = BuffType.add_atk_speed_2, paramters = new List<string> { "0.1", "0.25" } });
        speed.BeforeUse();
        unit.whenBeNoramlAttackYouMiSS();
        unit.whenBeNoramlAttackYouMiSS();
        // Two misses give two tenths: the rate is 0.2, and speed is 2 × 1.2 = 2.4.
        Assert.Equal(0.2f, unit.AttackSpeedRate, 3);
        Assert.Equal(2.4f, unit.fightData.curAtkSpeed, 3);
        // AfterUse removes exactly the 0.2 this buff added, returning the rate to 0 and the speed
        // to 2.
        speed.AfterUse();
        Assert.Equal(0f, unit.AttackSpeedRate, 3);
        Assert.Equal(2f, unit.fightData.curAtkSpeed, 3);
    }

    [Fact]
    public void ABurnAppendsItsExtraStacksUpToTheBuffsCanAdd()
    {
        NewBattle();
        // A row for 2033 with canAdd 3 is appended to NewBattle's table before the unit is built.
        Singleton<StaticDataPool>.Instance.configBuffPoolV2.AddData(new[] { "buffId\tbuffName\tbuffDescription\tbuffType\tcanAdd", "2033\t0\t0\t2\t3" });
        var unit = Army(SideType.Left, Vector3.zero).nomalControlList[0];

        // A burn with 2 extra stacks: the appended two, then the burn itself.
        unit.AddDeBuff(new SkillDebuffEffectParamters { deBuffType = DeBuffType.ranshao, continueTime = 10, paramters = new List<string> { "0.02", "2" } });
        Singleton<DebuffMgr>.Instance.DetectDeBuff(unit, DeBuffType.ranshao, out List<DeBuffUnit> burns);
        Assert.Equal(3, burns.Count);
    }

    [Fact]
    public void ADebuffReadsItsRatioAlikeWhereTheDecimalSeparatorIsAComma()
    {
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // de-DE uses a comma as its decimal separator, so culture-sensitive parsing would misread
        // "0.1". The finally block restores the old culture for later tests.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            NewBattle();
            var unit = Army(SideType.Left, Vector3.zero).nomalControlList[0];
            unit.fightData.AddProp(FightProp.def, 200f);
            unit.AddDeBuff(new SkillDebuffEffectParamters { deBuffType = DeBuffType.reduce_def_1, continueTime = 10, paramters = new List<string> { "0.1" } });
            // Read correctly, 0.1 lowers def 200 by a tenth, to 180.
            Assert.Equal(180f, unit.fightData.GetProp<float>(FightProp.def).Value);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void TheMoveSpeedDebuffLowersMoveSpeedOnlyAndGivesItBackAtItsEnd()
    {
        NewBattle();
        var unit = Army(SideType.Left, Vector3.zero).nomalControlList[0];
        unit.fightData.AddProp(FightProp.move_speed, 4f);
        unit.fightData.AddProp(FightProp.atk_speed, 2f);
        unit.AddDeBuff(new SkillDebuffEffectParamters { deBuffType = DeBuffType.reduce_move_speed, continueTime = 10, paramters = new List<string> { "0.25" } });
        // 4 × (1 − 0.25) = 3, while attack speed and its rate are left unchanged.
        Assert.Equal(3f, unit.fightData.curMoveSpeed, 3);
        Assert.Equal(2f, unit.fightData.curAtkSpeed, 3);
        Assert.Equal(0f, unit.AttackSpeedRate, 3);
        // Release ends the debuff and gives the lost 1 back to move speed.
        Singleton<DebuffMgr>.Instance.Release();
        Assert.Equal(4f, unit.fightData.curMoveSpeed, 3);
    }

    [Fact]
    public void EachUnitJoinsTheLevelsEndOnceBesideOtherHandlers()
    {
        NewBattle();
        var left = Army(SideType.Left, Vector3.zero);
        var right = Army(SideType.Right, Vector3.zero);
        // The armies' own handlers go in first, so the check is that the unit handlers join beside
        // them.
        CurLevelManager.current.levelToEndSignal += left.SwtichToGameOver;
        CurLevelManager.current.levelToEndSignal += right.SwtichToGameOver;

        // As NormalControl.InitView adds each unit, twice over for the second.
        var units = new[] { left.nomalControlList[0], right.nomalControlList[0], right.nomalControlList[0] };
        foreach (NormalControl unit in units)
            GameTools.AddDelegate(ref CurLevelManager.current.levelToEndSignal, unit.SwitchToFinishState, "SwitchToFinishState", unit.GetType());
        var targets = CurLevelManager.current.levelToEndSignal.GetInvocationList().Select(t => t.Target).ToList();
        // Each unit must appear as a target exactly once in the invocation list.
        Assert.Equal(1, targets.Count(t => ReferenceEquals(t, units[0])));
        Assert.Equal(1, targets.Count(t => ReferenceEquals(t, units[1])));
    }

    [Fact]
    public void AnArmyAttacksTheMostThreateningEnemyInSightAndTheNearestOfThose()
    {
        NewBattle();
        var self = Army(SideType.Left, Vector3.zero);
        var far = Army(SideType.Right, new Vector3(8, 0, 0));
        var near = Army(SideType.Right, new Vector3(4, 0, 0));
        var nearest = Army(SideType.Right, new Vector3(2, 0, 0));
        // far and near share the top threat of 100, while nearest, at distance 2, has only 60.
        self.threatMagr.threatTable.Add(new ThreatUnit { enemyArmy = far, threatValue = 100 });
        self.threatMagr.threatTable.Add(new ThreatUnit { enemyArmy = near, threatValue = 100 });
        self.threatMagr.threatTable.Add(new ThreatUnit { enemyArmy = nearest, threatValue = 60 });

        // The highest threat wins, and among the tied the nearer one, so near at 4 beats far at 8.
        Assert.Same(near, Util.SearchBestEnemy(self));
        // Making near invisible takes it out of the choice, which leaves far.
        near.isYinShen = true;
        Assert.Same(far, Util.SearchBestEnemy(self));

        // Nobody in sight: threat is not asked, the nearest army that can be attacked is taken.
        self.armyData.searching_Area = 1;
        // A search area of 1 leaves all three, at 2, 4 and 8, out of sight, so the army at 2 is
        // picked by distance alone.
        Assert.Same(nearest, Util.SearchBestEnemy(self));
    }
}
