/*
 * Exercises NetworkManager's wire format against a raw TCP listener that the test plays as the
 * server. WithServer sets up GameMain and the login token, points the login channel at a loopback
 * port, checks the login frame and hands the stream to the test. ReadFrame and WriteFrame handle
 * the header, and a local RunFramesUntil pumps engine frames with a bounded wait.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    // A frame: 4-byte big-endian length, then int16 opcode, int32 0, int16 error, protobuf body.
    static (int code, byte[] body) ReadFrame(NetworkStream s)
    {
        s.ReadTimeout = 5000;
        byte[] len = new byte[4];
        s.ReadExactly(len);
        byte[] frame = new byte[(len[0] << 24) | (len[1] << 16) | (len[2] << 8) | len[3]];
        s.ReadExactly(frame);
        return ((frame[0] << 8) | frame[1], frame[8..]);
    }

    /// <summary>
    /// Bytes 6-9 stay zero for the int32 field; only the low 16 bits of code and error are written,
    /// e.g. 1234 becomes 0x04, 0xD2. A null message gives an empty body.
    /// </summary>
    static void WriteFrame(NetworkStream s, int code, int error, object msg)
    {
        var body = new MemoryStream();
        if (msg != null) ProtoBuf.Serializer.NonGeneric.Serialize(body, msg);
        int n = 8 + (int)body.Length;
        var frame = new byte[4 + n];
        frame[0] = (byte)(n >> 24); frame[1] = (byte)(n >> 16); frame[2] = (byte)(n >> 8); frame[3] = (byte)n;
        frame[4] = (byte)(code >> 8); frame[5] = (byte)code;
        frame[10] = (byte)(error >> 8); frame[11] = (byte)error;
        body.ToArray().CopyTo(frame, 12);
        s.Write(frame);
    }

    static T Body<T>((int code, byte[] body) frame)
    {
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(frame.body));
    }

    /// <summary>
    /// Up to 500 frames with 10 ms sleeps, about 5 seconds; it returns quietly on timeout, so
    /// callers assert afterwards.
    /// </summary>
    static void RunFramesUntil(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            EngineLoop.RunFrame();
            Thread.Sleep(10);
        }
    }

    // Runs the body against a game server on 127.0.0.1 that the test plays; the client's login
    // connection is open and its login request (1) already read and checked.
    static void WithServer(Action<NetworkManager, NetworkStream> body)
    {
        EngineLoop.Reset();
        var game = new GameObject("GameMain");
        game.SetActive(false);
        // The object is inactive so GameMain's Awake does not run; the token is what the login
        // frame must carry.
        GameMain.Instance = game.AddComponent<GameMain>();
        Singleton<RoleModel>.Instance.token = "token-1";
        // Port 0 lets the OS pick a free port, read back from LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var net = UnitySingleton<NetworkManager>.Instance;
        try
        {
            net.login_channel_unit.ip = "127.0.0.1";
            net.login_channel_unit.port = ((IPEndPoint)listener.LocalEndpoint).Port;
            net.LinkServer(NetType.login);
            using var client = listener.AcceptTcpClient();
            // Frames run until the login request's bytes reach the accepted socket.
            RunFramesUntil(() => client.Available > 0);
            var login = ReadFrame(client.GetStream());
            Assert.Equal(Opcodes.REQUEST_LOGIN_MSG, login.code);
            Assert.Equal("token-1", Body<LoginRequest>(login).token);
            body(net, client.GetStream());
        }
        finally
        {
            // Released, stopped and reset even when an assertion fails, so the next test finds no
            // leftover connection or GameMain.
            net.Release();
            listener.Stop();
            GameMain.Instance = null;
            EngineLoop.Reset();
        }
    }

    [Fact]
    public void ARequestsReplyReachesItsEventListenerWithItsBody()
    {
        WithServer((net, s) =>
        {
            ModifyDifficultyResponse got = null;
            object error = null;
            GameMain.Instance.evt.AddListener(Opcodes.Response_ModifyDifficulty, new CallBackFunctionWithObject(o => got = net.Parse<ModifyDifficultyResponse>(o)));
            GameMain.Instance.evt.AddListener(Opcodes.SocketMsgError, new CallBackFunctionWithObject(o => error = o));
            GameMain.Instance.Send(new ModifyDifficultyPacket());
            // Sending marks the manager as waiting until a reply or error arrives.
            Assert.True(net.isWaiting);
            Assert.Equal(Opcodes.Request_ModifyDifficulty, ReadFrame(s).code);
            WriteFrame(s, Opcodes.Response_ModifyDifficulty, 0, new ModifyDifficultyResponse { difficulty = 3 });
            RunFramesUntil(() => got != null);
            Assert.Equal(3, got.difficulty);
            Assert.False(net.isWaiting);

            // A reply with an error code in its header goes to event 5000 instead, and ends the wait.
            GameMain.Instance.Send(new ModifyDifficultyPacket());
            Assert.Equal(Opcodes.Request_ModifyDifficulty, ReadFrame(s).code);
            // A nonzero error field sends the boxed code 1234 to the SocketMsgError listener
            // instead of the reply's listener.
            WriteFrame(s, Opcodes.Response_ModifyDifficulty, 1234, new ModifyDifficultyResponse());
            RunFramesUntil(() => error != null);
            Assert.Equal(1234, error);
            Assert.False(net.isWaiting);
        });
    }
}
