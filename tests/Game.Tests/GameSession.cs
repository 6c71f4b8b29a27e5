extern alias Player;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// One run of the game as the program joins it: the server stand-in on 127.0.0.1, the Player's
/// start object, and the login path up to the main city (gamsStart), calling each next step where a
/// scene or a panel's button would. Dispose stops the server and clears the engine loop.
/// </summary>
public sealed class GameSession : IDisposable
{
    public readonly GameServer server;

    public readonly string dataFolder;

    /// <summary>What the game logged, in order (the engine's Debug, which JNDebugger writes through).</summary>
    public readonly List<string> log = new List<string>();

    /// <summary>The texts of the tips that SceneMgr.CreateTip showed.</summary>
    public IEnumerable<string> tips
    {
        get { return log.Where(l => l.StartsWith("tip: ")).Select(l => l.Substring(5)); }
    }

    public DataPool pool
    {
        get { return GameMain.Instance.dataPool; }
    }

    public GameSession()
    {
        EngineLoop.Reset();
        GameMain.Instance = null;
        dataFolder = Path.Combine(Path.GetTempPath(), "game-session-" + Guid.NewGuid().ToString("N"));
        EngineLoop.PersistentDataPath = dataFolder;
        server = GameServer.Start(0, 0, 0, 0);
        server.AddAccount("tester", "secret");
        Application.logMessageReceived += OnLog;
    }

    private void OnLog(string text, string stackTrace, LogType type)
    {
        lock (log) log.Add(text);
    }

    public static void RunFramesUntil(Func<bool> done, string what)
    {
        for (int i = 0; i < 1500 && !done(); i++)
        {
            EngineLoop.RunFrame();
            Thread.Sleep(5);
        }
        Assert.True(done(), "the run never reached: " + what);
    }

    /// <summary>
    /// A screen's own non-public method, run as its prefab's button, confirm dialog or Show (after
    /// the widgets that are missing here) would run it.
    /// </summary>
    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    /// <summary>
    /// A main city screen's script on the prefab its PanelUnit loads (a blank placeholder, which the
    /// Resources stand-in keeps until the engine's reset), as the real prefab has it: opening the
    /// screen then runs the script's Awake and Start on its copy.
    /// </summary>
    public static T Prefab<T>(PANEL_ID id) where T : Component
    {
        PanelUnit unit = SceneMgr.Instance.current.panels[id];
        string path = (UI.IsSystemScene(unit.sceneId) ? UI.systemPanelPath : UI.battlePanelPath) + "/" + unit.mResPath;
        return Resources.Load<GameObject>(path).AddComponent<T>();
    }

    public static string State()
    {
        return Singleton<GameStateManager>.Instance.fsm.curStateName;
    }

    /// <summary>The start object as stubs/Player makes it, run to resourceUpdate.</summary>
    public GameSession Start()
    {
        Player::Program.Start("127.0.0.1");
        AppConst.ptPort = server.PtPort;
        AppConst.ptServerListPort = server.ServerListPort;
        AppConst.chatPort = server.ChatPort;
        RunFramesUntil(() => State() == GameStateManager.LevelState.resourceUpdate.ToString(), "resourceUpdate");
        return this;
    }

    /// <summary>
    /// The step after the resource update, which the PreLoadScene/Platform scenes' TriggerGameState
    /// and the ResourceUpdate panel would start: the data pools, then readyLinkPt.
    /// </summary>
    public void FinishUpdate()
    {
        var update = (resourceUpdateState)Singleton<GameStateManager>.Instance.fsm.curState;
        update.OnUpdateComplete(UnitySingleton<CyraNia.Resource.ResourceUpdateManager>.Instance);
    }

    /// <summary>
    /// From resourceUpdate: the step after the update (the PreLoadScene/Platform scenes' part), the
    /// platform login and server list, the Login panel's AskLogin, and the role list's choice (10),
    /// whose cache queue ends in gamsStart; then the server's list of received requests starts empty.
    /// </summary>
    public GameSession LogIn(string user = "tester", string password = "secret")
    {
        if (State() == GameStateManager.LevelState.resourceUpdate.ToString())
        {
            FinishUpdate();
        }
        Singleton<LoginCtrl>.Instance.PtLogin(user, password);
        RunFramesUntil(() => Singleton<SelectServerData>.Instance.curSelectServer != null, "the server list");
        Singleton<LoginCtrl>.Instance.AskLogin();
        RunFramesUntil(() => pool.loginVo.player != null && pool.loginVo.player.roler_lst.Count > 0, "the login reply");
        var pak = new RoleInfoPacket();
        pak.data.rolerId = pool.loginVo.player.roler_lst[0].role_id;
        GameMain.Instance.Send(pak);
        RunFramesUntil(() => State() == GameStateManager.LevelState.gamsStart.ToString(), "gamsStart");
        // From here the server's received requests are the job's.
        lock (server) server.received.Clear();
        return this;
    }

    /// <summary>
    /// The Main scene's TriggerGameState, when that scene loads: the main city's models start from the
    /// cached role. The scene's panels live on prefabs, which are not here, so the scene switch after
    /// the models stops at the first panel's widgets; what it stopped at is returned.
    /// </summary>
    public Exception EnterMainCity()
    {
        try
        {
            Messenger.Broadcast(EventID.TriggerStart, "Main");
            return null;
        }
        catch (NullReferenceException e)
        {
            return e;
        }
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        UnitySingleton<NetworkManager>.Instance.Release();
        server.Stop();
        EngineLoop.Reset();
        GameMain.Instance = null;
        if (Directory.Exists(dataFolder)) Directory.Delete(dataFolder, true);
    }
}
