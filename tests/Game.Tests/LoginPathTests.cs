extern alias Player;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class LoginPathTests
{
    static void RunFramesUntil(Func<bool> done, string what)
    {
        for (int i = 0; i < 1500 && !done(); i++)
        {
            EngineLoop.RunFrame();
            Thread.Sleep(5);
        }
        Assert.True(done(), "the run never reached: " + what);
    }

    static string State()
    {
        return Singleton<GameStateManager>.Instance.fsm.curStateName;
    }

    [Fact]
    public void LoginPathFillsDataPoolWithTheServersRole()
    {
        EngineLoop.Reset();
        GameMain.Instance = null;
        string data = Path.Combine(Path.GetTempPath(), "login-path-" + Guid.NewGuid().ToString("N"));
        EngineLoop.PersistentDataPath = data;
        GameServer server = GameServer.Start(0, 0, 0);
        try
        {
            // The start object as stubs/Player makes it; Awake reads the build config, loads the
            // login tables and shows the counsel notice, after which GameStart enters resourceUpdate.
            Player::Program.Start("127.0.0.1");
            AppConst.ptPort = server.PtPort;
            AppConst.ptServerListPort = server.ServerListPort;
            RunFramesUntil(() => State() == GameStateManager.LevelState.resourceUpdate.ToString(), "resourceUpdate");

            // The resource update waits for the PreLoadScene/Platform scenes' TriggerGameState and
            // the ResourceUpdate panel's prefab, which don't exist: call the step that follows the
            // update (data pools, then readyLinkPt).
            var update = (resourceUpdateState)Singleton<GameStateManager>.Instance.fsm.curState;
            update.OnUpdateComplete(UnitySingleton<CyraNia.Resource.ResourceUpdateManager>.Instance);
            Assert.Equal(GameStateManager.LevelState.readyLinkPt.ToString(), State());

            // The platform login panel's login button, for an account the platform holds: /ptlogin
            // for the token, then the server list (/getservers2).
            server.AddAccount("tester", "secret");
            Singleton<LoginCtrl>.Instance.PtLogin("tester", "secret");
            RunFramesUntil(() => Singleton<SelectServerData>.Instance.curSelectServer != null, "the server list");
            Assert.Equal(server.GamePort, Singleton<SelectServerData>.Instance.curSelectServer.port);
            Assert.Empty(Singleton<NoticeData>.Instance.notices);

            // The Login panel's BtnLogin: connect, the login request with the token, 2001.
            Singleton<LoginCtrl>.Instance.AskLogin();
            DataPool pool = GameMain.Instance.dataPool;
            RunFramesUntil(() => pool.loginVo.player != null && pool.loginVo.player.roler_lst.Count > 0, "the login reply");
            var role = pool.loginVo.player.roler_lst[0];
            Assert.Equal(server.role.name, role.role_name);

            // The role list's item (SelectRolerItem) asks for the role; 2010 queues one cache
            // request a type, and the last cache reply ends readyLinkGameServer.
            var pak = new RoleInfoPacket();
            pak.data.rolerId = role.role_id;
            GameMain.Instance.Send(pak);
            RunFramesUntil(() => State() == GameStateManager.LevelState.gamsStart.ToString(), "gamsStart");

            Assert.Empty(pool.cachePackerVec);
            Assert.Equal(server.role.name, pool.roleInfo.nickname);
            Assert.Equal(server.role.level, pool.roleInfo.level);
            Assert.Equal(server.role.gold, pool.roleModel.gold);
            Assert.Equal(server.role.diamond, pool.roleModel.diamond);
            Assert.Equal(server.role.items.Select(i => i.itemId).OrderBy(i => i), pool.itemsDic.Values.Select(i => i.itemId).OrderBy(i => i));
            Assert.Equal(server.role.souls.Select(s => s.soulId).OrderBy(i => i), pool.herosDic.Values.Select(s => s.soulId).OrderBy(i => i));

            // The Main scene's TriggerGameState, when that scene loads: the main city's models start
            // from the cached role. The scene's panels live on prefabs, which are not here, so the
            // scene switch after them stops at the first panel's widgets.
            Assert.Throws<NullReferenceException>(() => Messenger.Broadcast(EventID.TriggerStart, "Main"));
            Assert.Equal(server.role.ship.id, Singleton<ShipModel>.Instance.defaultShipDBid);
        }
        finally
        {
            UnitySingleton<NetworkManager>.Instance.Release();
            server.Stop();
            GameMain.Instance = null;
            EngineLoop.Reset();
            if (Directory.Exists(data)) Directory.Delete(data, true);
        }
    }
}
