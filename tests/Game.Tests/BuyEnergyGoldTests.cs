using System.Linq;
using com.torlebex.xxjn.proto;
using Core;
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
}
