// Stand-in for the Unity player: it does the player's part and no more. It creates the start object
// that the start scene would hold (a GameObject with JNDebugger.DebugManager and GameMain), points the
// resources folder, persistentDataPath and the servers' address at its settings, and runs frames on the
// engine stand-in until a frame count is reached or the game calls Application.Quit.
//   dotnet run --project stubs/Player -- [--frames N] [--server 127.0.0.1] [--chat-port 9002] [--resources DIR] [--data DIR]
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        var opt = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            opt[args[i].TrimStart('-')] = args[i + 1];
        }
        string server = opt.TryGetValue("server", out var s) ? s : "127.0.0.1";
        int frames = opt.TryGetValue("frames", out var f) ? int.Parse(f) : 900;
        if (opt.TryGetValue("resources", out var r)) EngineLoop.ResourcesFolder = r;
        // A fresh folder per run unless --data: a saved roleData would set the servers' address.
        EngineLoop.PersistentDataPath = opt.TryGetValue("data", out var d) ? d : Directory.CreateTempSubdirectory("player-").FullName;

        Start(server);
        // The chat server's port, which the game leaves unset (the server stand-in's --chat-port).
        AppConst.chatPort = opt.TryGetValue("chat-port", out var c) ? int.Parse(c) : 9002;
        string state = null, level = null;
        for (int i = 0; i < frames && !EngineLoop.QuitRequested; i++)
        {
            EngineLoop.RunFrame();
            // The player's own log of what it sees: the game state and the level asked for. No scene
            // is here, so a level's objects (its TriggerGameState, its panels) are not created.
            string stateName = Singleton<GameStateManager>.Instance.fsm.curStateName;
            if (stateName != state) Console.WriteLine("player: game state " + (state = stateName));
            if (Application.loadedLevelName != (level ?? "")) Console.WriteLine("player: level " + (level = Application.loadedLevelName) + " asked for; no scene here");
            System.Threading.Thread.Sleep((int)(EngineLoop.FrameDelta * 1000));
        }
        Console.WriteLine("player: stopped after " + Time.frameCount + " frames");
        return 0;
    }

    /// <summary>
    /// The start scene's object: DebugManager first, as GameMain.Awake looks it up, and GameMain's
    /// inspector value set before Awake as a scene sets it (no asset bundles here: resources load from
    /// the resources folder); then the servers' address, which AppConst reads from GameMain.Instance
    /// once Awake has set it.
    /// </summary>
    public static GameMain Start(string server)
    {
        var go = new GameObject("GameMain");
        go.SetActive(false);
        go.AddComponent<JNDebugger.DebugManager>();
        var main = go.AddComponent<GameMain>();
        main.useAssetBundle = false;
        go.SetActive(true);
        AppConst.ptIp = server;
        AppConst.ptServerIp = server;
        AppConst.chatIp = server;
        AppConst.collectIp = server;
        return main;
    }
}
