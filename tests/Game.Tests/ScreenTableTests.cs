using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
        // Every id src/ passes to GetErrCodeText as a number, read from the code.
        string src = Path.GetDirectoryName(UnityEngine.EngineLoop.ResourcesFolder.TrimEnd('/', '\\'));
        var written = Directory.EnumerateFiles(src, "*.cs", SearchOption.AllDirectories)
            .SelectMany(file => Regex.Matches(File.ReadAllText(file), @"GetErrCodeText\s*\(\s*(\d+)").Select(m => int.Parse(m.Groups[1].Value)));
        // The ids that reach it through a variable (CreateTip, confirms, login failures), a sum, a ternary or a name.
        int[] ids = { 1078, 1080, 1086, 1087, 2099, 2138, 2139, 2140, 2143, 2164, 2165, 2166, 2168, 2169, 2181, 2203, 2205, 2206, 3206,
            2126, 2127, 2128, 2129, 2130, 2131, 3021, 3022, 3023, 3024, 3025, 3063, 3064, 3140, 3141, 3150, 3151, 3152, 3153, 3154, 3155,
            3096, 3097, 3098, 3099, 3100, 3101,
            CODE.FASHION_OPENTIPS, CODE.FASHION_CHANFGE_SUCCESS,
            (int)ERR_CODE.WAR_INT_RANK_TIP, (int)EtShow.Morra_Time, (int)CommandId.REQUIRE_LEVEL_OUT };
        // The server's refusals, shown by their code (GGameMsgProcess.Handlers.cs).
        var named = Enum.GetValues<KXSGErrorCode>().Cast<int>().Concat(Enum.GetValues<Error_code>().Cast<int>())
            .Concat(Enum.GetValues<Errcode>().Where(code => code != Errcode.SUCCESS).Cast<int>());
        Assert.All(written.Concat(ids).Concat(named).Distinct().OrderBy(id => id), id => Assert.NotEqual(string.Empty, GameTools.GetErrCodeText(id)));
    }
}
