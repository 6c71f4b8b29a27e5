using System.Linq;
using Xunit;

public class LoginPathTests
{
    [Fact]
    public void LoginPathFillsDataPoolWithTheServersRole()
    {
        using var game = new GameSession().Start();

        // A wrong password: the platform refuses it and the login shows text 8031.
        game.FinishUpdate();
        // After the refusal, no server is selected.
        Singleton<LoginCtrl>.Instance.PtLogin("tester", "wrong");
        GameSession.RunFramesUntil(() => game.tips.Any(), "the refusal's tip");
        Assert.Equal(GameTools.GetErrCodeText(8031), game.tips.Single());
        Assert.Null(Singleton<SelectServerData>.Instance.curSelectServer);

        // A password holding '&' and '+' reaches the platform as typed.
        game.server.AddAccount("tester", "s&cret+1");
        game.LogIn("tester", "s&cret+1");
        DataPool pool = game.pool;
        var server = game.server;
        // An empty queue means every cache push from the login was applied.
        Assert.Empty(pool.cachePackerVec);
        Assert.Equal(server.role.name, pool.roleInfo.nickname);
        Assert.Equal(server.role.level, pool.roleInfo.level);
        Assert.Equal(server.role.gold, pool.roleModel.gold);
        Assert.Equal(server.role.diamond, pool.roleModel.diamond);
        Assert.Equal(server.role.items.Select(i => i.itemId).OrderBy(i => i), pool.itemsDic.Values.Select(i => i.itemId).OrderBy(i => i));
        Assert.Equal(server.role.souls.Select(s => s.soulId).OrderBy(i => i), pool.herosDic.Values.Select(s => s.soulId).OrderBy(i => i));

        game.EnterMainCity();
        Assert.Equal(server.role.ship.id, Singleton<ShipModel>.Instance.defaultShipDBid);
    }
}
