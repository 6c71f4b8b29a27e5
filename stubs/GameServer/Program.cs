// Stand-in for the game's server: the console program; it runs until Enter or Ctrl+C.
//   dotnet run --project stubs/GameServer -- [--pt-port 2016] [--list-port 2017] [--game-port 9001] [--chat-port 9002]
using System;
using System.Collections.Generic;
using System.Threading;

public static class Program
{
    public static int Main(string[] args)
    {
        var opt = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            opt[args[i].TrimStart('-')] = args[i + 1];
        }
        GameServer server = GameServer.Start(
            opt.TryGetValue("pt-port", out var pt) ? int.Parse(pt) : 2016,
            opt.TryGetValue("list-port", out var list) ? int.Parse(list) : 2017,
            opt.TryGetValue("game-port", out var game) ? int.Parse(game) : 9001,
            opt.TryGetValue("chat-port", out var chat) ? int.Parse(chat) : 9002);
        var stop = new ManualResetEventSlim();
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
        // A closed stdin (a background run) is no Enter.
        new Thread(() => { if (Console.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
        stop.Wait();
        server.Stop();
        return 0;
    }
}
