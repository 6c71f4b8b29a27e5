/*
 * Tests the tab-separated config tables: a pool built from inline rows, every resource table
 * loaded the way start-up loads it, text and constant lookups, tables that end in a newline, and
 * decimal cells under a comma-decimal culture. LoadTables resets the engine loop, creates an
 * inactive GameMain, loads the login tables and then the rest into the StaticDataPool singleton,
 * and links that pool to GameMain. Every test but the first starts from it.
 */
using System.Globalization;
using System.Linq;
using com.lorlatra.battlemodule;
using UnityEngine;
using Xunit;

public class ConfigTableTests
{
    [Fact]
    public void EquipStrengthLevelIsTheLastRowWhoseSumCostIsPaid()
    {
        var pool = new CfgEquipStrenthPool();
        // The header line, the carriage return ending the first row and the empty last line all
        // add no row, as the lookups below show.
        pool.AddData(new[]
        {
            "id\tquality\ttype\tlv\tup\tcostId\tcostNum\tsingle\tsum\trate",
            "1\t2\t1\t1\t0.5\t10\t1\t100\t100\t100\r",
            "2\t2\t1\t2\t1.5\t10\t1\t200\t300\t90",
            "3\t2\t1\t3\t2.5\t10\t1\t300\t600\t80",
            "",
        });
        // The sum column runs 100, 300, 600: a cost of 99 pays no row and gives 0, while 599 pays
        // the 100 and 300 rows but not 600 and gives level 2.
        Assert.Equal(0, pool.GetLevelByCost(2, 1, 99));
        Assert.Equal(2, pool.GetLevelByCost(2, 1, 599));
        Assert.Equal(3, pool.GetEquipStrenthVo(2, 1, 3).strenthLv);
        // No row has quality 3, so the lookup returns null.
        Assert.Null(pool.GetEquipStrenthVo(3, 1, 1));
    }

    // The tables of src/Resources, loaded as GameMain.Awake (LoadLoginDataText) and
    // GameStateManager.OnUpdateComplete (mStart) load them.
    static StaticDataPool LoadTables()
    {
        EngineLoop.Reset();
        var game = new GameObject("GameMain");
        // The object is made inactive before the component is added, and the tables are then
        // loaded step by step below.
        game.SetActive(false);
        GameMain.Instance = game.AddComponent<GameMain>();
        var tables = Singleton<StaticDataPool>.Instance;
        // Login texts load before mStart loads the remaining tables, the same order GameMain.Awake
        // and OnUpdateComplete use.
        tables.LoadLoginDataText();
        tables.mStart();
        // Code that reaches the tables through GameMain.Instance.staticDataPool sees this same
        // pool.
        GameMain.Instance.staticDataPool = tables;
        return tables;
    }

    [Fact]
    public void TheStartLoadsEveryTableAndJobsFindTheirItemVipLevelShopEntryAndSkills()
    {
        var tables = LoadTables();

        ConfigItemVo chip = tables.configItemPool.GetConfigItemVo(2001);
        CfgJadeStoreVo entry = tables.configBlackMarketPool.GetConfigBlackMarketVo(1);
        // Black-market entry 1 must point at item 2001, which the item table must hold.
        Assert.Equal(chip.id, entry.item_id);

        // Every soul's skills resolve at level 1 (view id * 100 + level).
        foreach (ConfigHeroVo hero in tables.configHeroPool._datapool)
            foreach (string view in hero.skill_ids.Split(','))
                Assert.False(string.IsNullOrEmpty(new HeroSkillDataV2(int.Parse(view) % 10, int.Parse(view), 1).skillName));

        // The tables loaded on first use.
        Assert.InRange(StaticInitThreatDataPool.Instatnce.ReRandomThreat(BingZhongType.gedou, BingZhongType.juji), 10, 19);
        // Loading on first use must yield exactly one floating entry.
        Assert.Single(StaticFuYouPaoDataPool.Instatnce.fuYouPaos);
    }

    [Fact]
    public void TextsFillTheirArgumentsAndAMissingConstantGivesMinusOne()
    {
        var tables = LoadTables();
        // Text 8116 with the argument "100" yields exactly this string.
        Assert.Equal("改名需要100钻石", GameTools.GetErrCodeText(8116, "100"));
        // A constant id absent from the table gives -1.
        Assert.Equal(-1, GameTools.GetConstForClientValue(999));
        // The recharge list leaves out the week and month cards (constants 38 and 84).
        Assert.Equal(new[] { 2, 3 }, tables.configRechargeStorePool.GetCfgRechargeStoreList().Select(t => t.id));
    }

    // A table saved with a final newline splits into an empty last line, which loads as no row.
    static string[] EndingInANewline(StaticDataPool tables, string table)
    {
        // LoadData returns the table's lines; appending an empty string reproduces the split of a
        // file saved with a final newline.
        return tables.LoadData("Data/" + table).Append(string.Empty).ToArray();
    }

    [Fact]
    public void ActivityTablesEndingInANewlineLoadTheirRowsOnly()
    {
        var tables = LoadTables();
        var activity = new StaticActivityPool();
        activity.AddData(EndingInANewline(tables, "cfg_activity"));
        // Equal counts show the extra empty line added no row to the pool.
        Assert.Equal(tables.staticActivityPool._datapool.Count, activity._datapool.Count);
        var dialDrop = new StaticDialDropPool();
        dialDrop.AddData(EndingInANewline(tables, "cfg_dial_drop"));
        Assert.Equal(tables.staticDialDropPool._datapool.Count, dialDrop._datapool.Count);
        var wealWeek = new StaticWealWeekPool();
        wealWeek.AddData(EndingInANewline(tables, "cfg_weal_week"));
        Assert.Equal(tables.staticWealWeekPool._datapool.Count, wealWeek._datapool.Count);
        var timeExchange = new StaticActTimeExchangePool();
        timeExchange.AddData(EndingInANewline(tables, "cfg_act_time_exchange"));
        Assert.Equal(tables.staticActTimeExchangePool._datapool.Count, timeExchange._datapool.Count);
    }

    [Fact]
    public void ShipTablesEndingInANewlineLoadTheirRowsOnly()
    {
        var tables = LoadTables();
        var ships = new ConfigShipPool();
        ships.AddData(EndingInANewline(tables, "cfg_ship"));
        Assert.Equal(tables.configShipPool._datapool.Count, ships._datapool.Count);
        var skills = new ConfigShipSkillPool();
        skills.AddData(EndingInANewline(tables, "cfg_shipSkill"));
        Assert.Equal(tables.configShipSkillPool._datapool.Count, skills._datapool.Count);
        var unlocks = new ConfigShipSkillSlotUnlockPool();
        unlocks.AddData(EndingInANewline(tables, "cfg_ship_unlock"));
        Assert.Equal(tables.configShipSkillSlotUnlockPool._datapool.Count, unlocks._datapool.Count);
        var levels = new ConfigShipLevelUpPool();
        levels.AddData(EndingInANewline(tables, "cfg_ship_levelup"));
        // This pool's dictionary is named _dataPool, and StaticDataPool holds it as
        // configShipUpdatePool.
        Assert.Equal(tables.configShipUpdatePool._dataPool.Count, levels._dataPool.Count);
        var buffs = new ConfigShipBuffPool();
        buffs.AddData(EndingInANewline(tables, "cfg_ship_buff"));
        Assert.Equal(tables.configShipBuffPool._datapool.Count, buffs._datapool.Count);
        var fights = new ConfigShipFightPoolV2();
        fights.AddData(EndingInANewline(tables, "cfg_ship_fight"));
        Assert.Equal(tables.configShipFightPoolV2._datapool.Count, fights._datapool.Count);
    }

    [Fact]
    public void DecimalCellsReadTheSameWhereACommaIsTheDecimalSeparator()
    {
        var tables = LoadTables();
        string[] Row(string table, int line) => tables.LoadData("Data/" + table)[line].Replace("\r", "").Split('\t');
        var saved = CultureInfo.CurrentCulture;
        var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        // A comma decimal and a dot group separator: a culture-sensitive parse of "0.5" would not
        // give 0.5 here, so the asserts show the values are read independently of the culture.
        comma.NumberFormat.NumberDecimalSeparator = ",";
        comma.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = comma;
        try
        {
            Assert.Equal(0.5, new CfgEquipStrenthVo(Row("cfg_equip_strenth", 1)).attributeUp);
            Assert.Equal(6f, new CfgActLuckyVo(Row("cfg_act_lucky", 1)).rmb);
            Assert.Equal(1.5, new CfgTowerEventVo(Row("cfg_tower_event", 2)).next_treasure_gold_multi);
            Assert.Equal(100f, new Cfg_Suit_Equip_Pro(Row("cfg_suit_equip_pro", 1)).hp);
            Assert.Equal(30f, new CfgActGrowUpFundVo("1\t8116\t30.0\t10\t300\tgp\ttk\tios\tss".Split('\t')).rmb);
        }
        finally
        {
            // The saved culture is restored even when an assert throws, so later tests run under
            // their usual culture.
            CultureInfo.CurrentCulture = saved;
        }
    }
}
