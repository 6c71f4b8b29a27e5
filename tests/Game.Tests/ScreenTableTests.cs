using System;
using System.Linq;
using com.torlebex.xxjn.proto;
using Xunit;

/// <summary>The rows that the screens' lookups ask for, in the tables the game loads.</summary>
public class ScreenTableTests
{
    static StaticDataPool Tables(GameSession game)
    {
        game.Start().FinishUpdate();
        return Singleton<StaticDataPool>.Instance;
    }

    [Fact]
    public void EnergyRowsCoverEveryVipQuotaAndGuideStepsRunOnWithATaskEach()
    {
        using var game = new GameSession();
        var t = Tables(game);
        // GameTools.BuyEnergyByDiamond reads row quota - left + 1, also with none left.
        foreach (CfgVipVo vip in t.configVipPool._datapool)
            for (int left = 0; left <= vip.energy_buy_num; left++)
                Assert.NotNull(t.configBuyEnergyPool.GetCfgBuyEnergyVo(vip.energy_buy_num - left + 1));
        // The guide goes on at step + 1 from step 1, each step a task of its trigger and type.
        var steps = t.staticStaticGuideVoPool._datapool;
        Assert.Equal(Enumerable.Range(1, steps.Count), steps.Select(s => s.id));
        foreach (StaticGuideVo step in steps)
            Assert.NotNull(SystemGuideTaskMgr.GetBaseTask((SystemGuideTriggerCondition)step.OpenType, (SystemGuideType)step.GuideType, step.id));
        // The expedition screens read the team count at every level the level rewards reach.
        for (int level = 1; level <= t.config_Level_Up_pool._datapool.Max(r => r.level); level++)
            Assert.NotNull(t.staticExpeditionMaxTeamPool.GetStaticDataVo(level));
    }

    [Fact]
    public void BonusAndCarnivalTablesHaveTheRowsTheirScreensIndex()
    {
        using var game = new GameSession();
        var t = Tables(game);
        // ActLoginRewardPanel's days; its rewards are of types 1-4.
        foreach (int day in new[] { 2, 3, 4, 5, 6, 7, 9, 12, 15 })
        {
            Cfg_Login_Reward row = t.configLoginRewardPool.GetLoginRewardVoByDay(day);
            Assert.All(new[] { row.item1_type, row.item2_type, row.item3_type }, type => Assert.InRange(type, 1, 4));
        }
        // The handlers mark row id N at list index N - 1; the online gift counts tiers from 1.
        Assert.Equal(Enumerable.Range(1, t.config_Seven_Days_pool._datapool.Count), t.config_Seven_Days_pool._datapool.Select(r => r.id));
        Assert.Equal(Enumerable.Range(1, t.config_Level_Up_pool._datapool.Count), t.config_Level_Up_pool._datapool.Select(r => r.id));
        Assert.Equal(Enumerable.Range(1, t.config_Online_Gift_pool._datapool.Count), t.config_Online_Gift_pool._datapool.Select(r => r.id));
        // A tab for carnival ids 1 to Length - 1, each with titles carnivalId * 10 + n of the panel's types.
        for (int id = 1; id < t.configCarnivalActivity_1.Length; id++)
        {
            Assert.NotNull(t.configCarnivalActivity_1.GetStaticDataVo(id));
            var titles = t.configCarnivalActivity_2.GetStaticDataVoByCarnivalId(id);
            Assert.NotEmpty(titles);
            for (int n = 1; n <= titles.Count; n++)
                Assert.True(Enum.IsDefined(typeof(ActCarnivalItemPanel.CarnivalTitleType), id * 10 + n));
        }
        Assert.NotEmpty(t.config_carnival_role_level_Pool._datapool);
        // Rows are taken flags 1 << id of an int; the final rewards are read by id 1 to Count.
        Assert.All(t.config_carnival_role_level_Pool._datapool, r => Assert.InRange(r.id, 1, 30));
        for (int id = 1; id <= t.config_carnival_final._datapool.Count; id++)
            Assert.NotNull(t.config_carnival_final.GetStaticDataVoById(id));
    }

    [Fact]
    public void BossForcesWarAndMorraTablesHaveTheRowsTheirScreensIndex()
    {
        using var game = new GameSession();
        var t = Tables(game);
        // BossArmyManager.Init and CreateBoss: the boss of each weekday (1-7).
        for (int day = 1; day <= 7; day++)
        {
            Assert.NotNull(t.staticWorldBossDetailVoPool.GetVoData(day));
            Assert.NotNull(t.staticWorldBossClientVoPool.GetVoData(day));
        }
        // The kill message's reward (LoginNetLogicHandler: type 11).
        Assert.NotNull(t.staticWorldBossHpPool.GetStaticDataVo(0));
        // Each team's 5 ships by ship id, and the ships shielding one are of ids 1-5.
        var ships = t.staticCfgMilitaryForcesWarShipVoPool;
        for (int ship = 1; ship <= 5; ship++)
        {
            Assert.NotNull(ships.GetStaticDataVo(ship));
            foreach (var team in new[] { MilitaryManager.EnumMilitaryGroup.RED, MilitaryManager.EnumMilitaryGroup.BLUE })
                Assert.All(ships.GetRelyOnShip(team, ship), s => Assert.InRange(s.ship_id, 1, 5));
        }
        Assert.NotEmpty(ships.GetRelyOnShip(MilitaryManager.EnumMilitaryGroup.BLUE, 5));
        // The rank reward buttons (levels 1-7) and the win rewards read by id 1 to Count.
        for (int level = 1; level <= 7; level++)
            Assert.NotEmpty(t.staticCfgWarRankVoPool.GetDataVoByLevel(level));
        for (int id = 1; id <= t.staticCfgWarWinVoPool._datapool.Count; id++)
            Assert.NotNull(t.staticCfgWarWinVoPool.GetStaticDataVo(id));
        // A new role's morra title.
        Assert.NotNull(t.configFistTitlePool.GetFistTitleVo(0));
    }

    [Fact]
    public void TheTextsTheCodeShowsHaveRows()
    {
        using var game = new GameSession();
        Tables(game);
        // The tips, confirms and login failures' ids, written or built at their call sites.
        int[] ids = { 505, 508, 601, 1005, 1006, 1008, 1010, 1026, 1028, 1033, 1039, 1045, 1046, 1047, 1053, 1054, 1066, 1067, 1068, 1073,
            1074, 1078, 1080, 1081, 1082, 1083, 1086, 1087, 2003, 2011, 2012, 2013, 2014, 2015, 2016, 2017, 2022, 2023, 2026, 2040,
            2042, 2043, 2046, 2047, 2058, 2059, 2061, 2063, 2064, 2071, 2072, 2073, 2074, 2082, 2096, 2097, 2098, 2099, 2100, 2101,
            2108, 2109, 2114, 2115, 2116, 2121, 2122, 2135, 2137, 2138, 2139, 2140, 2142, 2143, 2164, 2165, 2166, 2168, 2169, 2181,
            2182, 2196, 2203, 2205, 2206, 2210, 3029, 3034, 3035, 3036, 3037, 3038, 3039, 3042, 3043, 3044, 3045, 3048, 3068, 3073,
            3074, 3075, 3076, 3077, 3082, 3084, 3090, 3092, 3093, 3111, 3112, 3113, 3114, 3115, 3119, 3120, 3128, 3129, 3138, 3183,
            3184, 3189, 3190, 3191, 3192, 3193, 3194, 3195, 3196, 3197, 3198, 3206, 3207, 3210, 3211, 3212, 3213, 3222, 3224, 3225,
            3226, 3227, 3228, 3232, 3236, 4001, 4002, 4003, 4004, 4013, 4023, 5000, 7001, 8010, 8011, 8014, 8016, 8019, 8020, 8021,
            8022, 8023, 8030, 8031, 8034, 8038, 8054, 8055, 8056, 8057, 8058, 8059, 8060, 8061, 8084, 8085, 8086, 8091, 8092, 8094,
            8095, 8099, 8100, 8101, 8104, 8119, 8128, 8131, 8134, 8135, 8136, 8141, 8142, 8147, 8150, 8151, 8152, 8155, 8161, 8162,
            8163, 8164, 8170, 8173, 8181, CODE.FASHION_OPENTIPS, CODE.FASHION_CHANFGE_SUCCESS,
            (int)ERR_CODE.WAR_INT_RANK_TIP, (int)EtShow.Morra_Time, (int)CommandId.REQUIRE_LEVEL_OUT };
        // The server's refusals, shown by their code (GGameMsgProcess.3.cs).
        var named = Enum.GetValues<KXSGErrorCode>().Cast<int>().Concat(Enum.GetValues<Error_code>().Cast<int>())
            .Concat(Enum.GetValues<Errcode>().Where(code => code != Errcode.SUCCESS).Cast<int>());
        Assert.All(ids.Concat(named), id => Assert.NotEqual(string.Empty, GameTools.GetErrCodeText(id)));
    }
}
