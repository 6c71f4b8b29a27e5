using System.Linq;
using UnityEngine;
using Xunit;

public class LoginPathTests
{
    [Fact]
    public void LoginPathFillsDataPoolWithTheServersRole()
    {
        using var game = new GameSession().Start();

        // A wrong password: the platform refuses it and the login shows text 8031.
        game.FinishUpdate();
        Singleton<LoginCtrl>.Instance.PtLogin("tester", "wrong");
        GameSession.RunFramesUntil(() => game.tips.Any(), "the refusal's tip");
        Assert.Equal(GameTools.GetErrCodeText(8031), game.tips.Single());
        Assert.Null(Singleton<SelectServerData>.Instance.curSelectServer);

        // A password holding '&' and '+' reaches the platform as typed.
        game.server.AddAccount("tester", "s&cret+1");
        game.LogIn("tester", "s&cret+1");
        DataPool pool = game.pool;
        var server = game.server;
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

    /// <summary>
    /// The account's last server (99) is no longer in the list, so nothing is selected when the
    /// login panel shows: it falls back to the list's first server and numbers it 1.
    /// </summary>
    [Fact]
    public void LoginPanelNumbersTheFirstServerWhenTheLastOneIsGone()
    {
        using var game = new GameSession().Start();
        // The Platform scene's TriggerGameState, then the update's end, as StartTests runs them.
        Record.Exception(() => Messenger.Broadcast(EventID.TriggerStart, "Platform"));
        Record.Exception(game.FinishUpdate);
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        var servers = Singleton<SelectServerData>.Instance;
        game.pool.ptAccountModel.loginServerId = "99";
        try
        {
            Singleton<LoginCtrl>.Instance.PtLogin("tester", "secret");
            GameSession.RunFramesUntil(() => panels[PANEL_ID.ServerListUI].mRoot != null, "the login panel asked to show");
        }
        finally
        {
            game.pool.ptAccountModel.loginServerId = string.Empty;
        }
        Assert.Null(servers.curSelectServer);

        // The panel's labels (index, name, state), as its prefab has them.
        var login = (Login)panels[PANEL_ID.ServerListUI];
        login.basePanel = new GameObject("ServerListPanel").AddComponent<BasePanel>();
        login.basePanel.label = Enumerable.Range(0, 3).Select(i => new GameObject("label").AddComponent<UILabel>()).ToArray();
        login.ShowCurSelectServer();
        Assert.Same(servers.wsServers[0], servers.curSelectServer);
        Assert.Equal(GameTools.GetErrCodeText(8178, "1"), login.select_server_index.text);
    }
}
