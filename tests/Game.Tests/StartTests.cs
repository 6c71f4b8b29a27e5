using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void GameMainReachesResourceUpdateAndAsksForPreLoadScene()
    {
        using var game = new GameSession().Start();
        Assert.Equal("PreLoadScene", Application.loadedLevelName);
        Assert.Equal("Platform", LoadManager.CurReadyLoadLevelName);
    }

    /// <summary>
    /// The login screens follow the events raised before them: each panel is asked to show (its
    /// prefab loaded; the placeholder stops it at its widgets) or hidden (its prefab let go).
    /// </summary>
    [Fact]
    public void LoginScreensShowAfterTheUpdateTheServerListAndItsChoice()
    {
        using var game = new GameSession().Start();
        // The Platform scene's TriggerGameState: the scene's panels, the update panel once its UI is built.
        Record.Exception(() => Messenger.Broadcast(EventID.TriggerStart, "Platform"));
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        Assert.NotNull(panels[PANEL_ID.ResourceUpdate].mRoot);

        Record.Exception(game.FinishUpdate);
        Assert.Null(panels[PANEL_ID.ResourceUpdate].mRoot);
        Assert.NotNull(panels[PANEL_ID.PlatformLoginUI].mRoot);

        Singleton<LoginCtrl>.Instance.PtLogin("tester", "secret");
        GameSession.RunFramesUntil(() => panels[PANEL_ID.ServerListUI].mRoot != null, "the login panel asked to show");
        Assert.Null(panels[PANEL_ID.PlatformLoginUI].mRoot);

        // The login panel's listeners, as its Show adds them once its widgets are set up.
        PanelUnit login = panels[PANEL_ID.ServerListUI];
        GameSession.Call(login, "OnAddListener");
        const string shown = "SelectServerData.Instance.gameSever.Count";
        Assert.DoesNotContain(game.log, l => l.Contains(shown));
        var server = Singleton<SelectServerData>.Instance.wsServers[0];
        Record.Exception(() => Singleton<LoginCtrl>.Instance.SelectLoginServer(server));
        Assert.Contains(game.log, l => l.Contains(shown));
        // Leaving the scene (LoadManager.LoadSceen) lets its panels' listeners go.
        Singleton<SceneMgr>.Instance.HideCurrentScene();
    }
}
