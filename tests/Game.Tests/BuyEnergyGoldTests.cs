using System.Linq;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;
using Xunit;

public class BuyEnergyGoldTests
{
    static string Confirm(GameSession game)
    {
        return game.log.Last(l => l.StartsWith("confirm: ")).Substring(9);
    }

    // VIP 0 buys energy and gold 3 times a day (cfg_vip); the role has 1 energy buy left.
    [Fact]
    public void BuyingEnergyAndGoldSpendsDiamondsAndWithNoneLeftTheDialogReadsTheNextRow()
    {
        using var game = new GameSession();
        var role = game.server.role;
        role.energyBuyNum = 1;
        role.diamond = 1000;
        game.Start().LogIn();
        var rows = Singleton<StaticDataPool>.Instance.configBuyEnergyPool;
        game.server.Answer<BuyEnergyRequest>(Opcodes.REQUEST_BUYENERGY, req =>
        {
            CfgBuyEnergyVo row = rows.GetCfgBuyEnergyVo(3 - role.energyBuyNum + 1);
            role.energyBuyNum--;
            role.energy += row.energy;
            role.diamond -= row.cost;
            return ServerAnswer.Reply(new BuyEnergyResponse { num = row.energy }).Cache(new CacheUnit
            {
                optType = 2,
                roler = new CacheRoler { energy = role.energy, diamond = role.diamond, energyBuyNum = role.energyBuyNum },
            });
        });
        game.server.Answer<BuyGoldRequest>(Opcodes.REQUEST_BUYGOLD, req =>
        {
            role.goldBuyNum--;
            role.gold += 10000;
            role.diamond -= 10;
            return ServerAnswer.Reply(new BuyGoldResponse { multi = 1, num = 10000 }).Cache(new CacheUnit
            {
                optType = 2,
                roler = new CacheRoler { gold = role.gold, diamond = role.diamond, goldBuyNum = role.goldBuyNum },
            });
        });

        // The energy button: the dialog offers the 3rd buy (row 3); its OK sends 12.
        GameTools.BuyEnergy();
        CfgBuyEnergyVo third = rows.GetCfgBuyEnergyVo(3);
        Assert.Equal(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2014), third.cost.ToString(), third.energy.ToString(), "2", "3"), Confirm(game));
        GGameMsgProcess.GetInstance().SendBuyEnergy();
        GameSession.RunFramesUntil(() => game.pool.roleInfo.energyBuyNum == 0, "the energy bought");
        Assert.Equal(60 + third.energy, game.pool.roleInfo.energy);
        Assert.Equal(1000 - third.cost, game.pool.roleInfo.diamond);

        // None left at VIP 0: the dialog reads row 4 and counts 3 of 3 (its OK shows tip 2140).
        GameTools.BuyEnergy();
        CfgBuyEnergyVo fourth = rows.GetCfgBuyEnergyVo(4);
        Assert.Equal(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2014), fourth.cost.ToString(), fourth.energy.ToString(), "3", "3"), Confirm(game));

        // The gold dialog's OK: 16 goes out while the diamonds pay for the first buy.
        GameTools.diamondBuyGold(null);
        GameSession.RunFramesUntil(() => game.pool.roleModel.goldBuyNum == 2, "the gold bought");
        Assert.NotNull(game.server.Received<BuyGoldRequest>(Opcodes.REQUEST_BUYGOLD));
        Assert.Equal(25000, game.pool.roleModel.gold);
        Assert.Equal(1000 - third.cost - 10, game.pool.roleInfo.diamond);
    }

    [Fact]
    public void SupplyStationGivesItsEnergyAndAnEnergyPotionIsUsedButNotOneNotHeld()
    {
        using var game = new GameSession();
        var role = game.server.role;
        role.items.Add(new CacheItem { id = 9, itemId = (int)EnergyId.SmallEnergy, num = 1 });
        game.Start().LogIn();
        game.EnterMainCity();
        // The supply is open and not taken; taking it gives 50 energy, a small potion 30.
        game.server.Answer<GetFreeEnergyRequest>(Opcodes.REQUEST_GETFREEENERGY, req => ServerAnswer.Reply(new GetFreeEnergyResponse { tmZone = 1, leftSeconds = 60 }));
        game.server.Answer<RecFreeEnergyRequest>(Opcodes.REQUEST_RECFREEENERGY, req =>
            ServerAnswer.Reply(null).Cache(new CacheUnit { optType = 2, roler = new CacheRoler { energy = role.energy += 50 } }));
        game.server.Answer<UseEnergyDrugRequest>(Opcodes.REQUEST_USEENERGY, req =>
            ServerAnswer.Reply(new UseEnergyDrugResponse { reward = new CommonReward { energy = 30 * req.num } }).Cache(
                new CacheUnit { optType = 3, item = new CacheItem { id = req.id } },
                new CacheUnit { optType = 2, roler = new CacheRoler { energy = role.energy += 30 * req.num } }));

        // The supply window: its Show asks for the state (its reply stops at the missing views); its
        // claim button, whose reply asks again.
        var supply = (BuGeiPanel)SceneMgr.Instance.current.panels[PANEL_ID.WEALPANEL_BuGei];
        supply.OnEnable();
        GameSession.Call(supply, "OnAddListener");
        supply.BtnClick(new GameObject("lingqubujiB"));
        GameSession.RunFramesUntil(() => game.server.received.Count(r => r.code == Opcodes.REQUEST_GETFREEENERGY) == 2, "the state asked again");
        Assert.Equal((110, GameTools.GetErrCodeText(8173)), (game.pool.roleInfo.energy, game.tips.Single()));
        Assert.Single(game.server.received, r => r.code == Opcodes.REQUEST_RECFREEENERGY);

        // The potion window (its three count labels left empty): a middle potion is not held; a small one is used.
        var potionsObject = new GameObject("UseEneryPanel");
        potionsObject.SetActive(false);
        var potions = potionsObject.AddComponent<UseEneryPanel>();
        potions.labEnerys = new UILabel[3];
        GameSession.Call(potions, "InitEnergyItems");
        GameSession.Call(potions, "OnEnable");
        GameSession.Call(potions, "BtnsOnClick", new GameObject("middleEnery"));
        Assert.Equal(GameTools.GetErrCodeText(3042), game.tips.Last());
        GameSession.Call(potions, "BtnsOnClick", new GameObject("smallEnery"));
        GameSession.RunFramesUntil(() => game.tips.Last() == GameTools.GetErrCodeText(3043, "30"), "the potion's reply");
        var used = game.server.Received<UseEnergyDrugRequest>(Opcodes.REQUEST_USEENERGY);
        Assert.Equal((9L, 1), (used.id, used.num));
        Assert.Equal(140, game.pool.roleInfo.energy);
        Assert.False(game.pool.itemsDic.ContainsKey(9));
        Assert.Single(game.server.received, r => r.code == Opcodes.REQUEST_USEENERGY);
    }
}
