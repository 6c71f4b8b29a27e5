// Stand-in for the game's server: the login's HTTP calls and the game socket, on 127.0.0.1 only.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using com.torlebex.xxjn.proto;

/// <summary>
/// HTTP (GET, one request a connection): /ptregist (every activation code refused) and /ptlogin
/// on the platform port
/// (AppConst.ptPort), /getservers2, /getservers and /getauditflag on the server-list port
/// (AppConst.ptServerListPort), whose list announces 127.0.0.1 and the game port.
/// The game socket in NetworkManager's framing, both ways: a 4-byte big-endian length counting the
/// bytes after it, then int16 opcode, int32 0, int16 error code (big-endian) and the protobuf body.
/// A reply's opcode is the request's + 2000; the heartbeat (999) gets none; a request it has no
/// answer for gets error UNKNOWN_ERR and no body. Port 0 binds a free port (see PtPort etc.).
/// By itself it answers the login (1), role info (10), the cache sync (15), rename (17) and the
/// heartbeat (999); a caller sets the answer to any other request code with Answer, and reads the
/// requests it received, decoded, in received. An answer's cache pushes (2015) go before its reply,
/// as the client's reply handlers read the pool they patch; its other pushes follow the reply.
/// The chat socket (AppConst.chatPort), in the same framing: every connection speaks for the role;
/// a chat message (41) gets 2041 and goes out as 2042 to the connections on its channel (world and
/// guild: all; private: the named role's and the sender's). PushChat sends another role's message.
/// </summary>
public class GameServer
{
    public const string Host = "127.0.0.1";

    public int PtPort { get; private set; }

    public int ServerListPort { get; private set; }

    public int GamePort { get; private set; }

    public int ChatPort { get; private set; }

    /// <summary>The chat connections open now.</summary>
    public int ChatConnections
    {
        get { lock (this) return chatters.Count; }
    }

    /// <summary>The one role every account plays: its name, level, money, items and souls.</summary>
    public readonly RoleState role = new RoleState();

    private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();

    private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

    private readonly List<TcpListener> listeners = new List<TcpListener>();

    private readonly List<TcpClient> clients = new List<TcpClient>();

    /// <summary>The open chat connections and the role each speaks for.</summary>
    private readonly Dictionary<NetworkStream, long> chatters = new Dictionary<NetworkStream, long>();

    private readonly Dictionary<int, Func<Stream, ServerAnswer>> answers = new Dictionary<int, Func<Stream, ServerAnswer>>();

    /// <summary>The requests received on the game and chat sockets, in order: their code and decoded message.</summary>
    public readonly List<(int code, object request)> received = new List<(int code, object request)>();

    /// <summary>
    /// Sets the answer to a request code: the request's body is decoded as TRequest (the message
    /// the client's packet sends) and the function gives the reply. Replaces an answer set before.
    /// </summary>
    public void Answer<TRequest>(int code, Func<TRequest, ServerAnswer> answer)
    {
        lock (this)
        {
            answers[code] = body => answer(Take<TRequest>(code, body));
        }
    }

    /// <summary>The last request of a code that was received, decoded.</summary>
    public T Received<T>(int code)
    {
        lock (this)
        {
            return (T)received.FindLast(r => r.code == code).request;
        }
    }

    public static GameServer Start(int ptPort = 2016, int serverListPort = 2017, int gamePort = 9001, int chatPort = 9002)
    {
        GameServer server = new GameServer();
        server.PtPort = server.Listen(ptPort, c => server.ServeHttp(c, true));
        server.ServerListPort = server.Listen(serverListPort, c => server.ServeHttp(c, false));
        server.GamePort = server.Listen(gamePort, c => server.ServeGame(c, false));
        server.ChatPort = server.Listen(chatPort, c => server.ServeGame(c, true));
        Log("listening on " + Host + ": platform " + server.PtPort + ", server list " + server.ServerListPort + ", game " + server.GamePort + ", chat " + server.ChatPort);
        return server;
    }

    /// <summary>An account of the platform, as one registered earlier would be.</summary>
    public void AddAccount(string user, string password)
    {
        lock (this)
        {
            passwords[user] = password;
        }
    }

    public void Stop()
    {
        lock (listeners)
        {
            listeners.ForEach(l => l.Stop());
            clients.ForEach(c => c.Close());
            listeners.Clear();
            clients.Clear();
        }
    }

    private int Listen(int port, Func<TcpClient, System.Threading.Tasks.Task> serve)
    {
        TcpListener listener = new TcpListener(IPAddress.Parse(Host), port);
        listener.Start();
        listeners.Add(listener);
        System.Threading.Tasks.Task.Run(async () =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = await listener.AcceptTcpClientAsync();
                    lock (listeners) clients.Add(client);
                    _ = System.Threading.Tasks.Task.Run(async () =>
                    {
                        await serve(client);
                        lock (listeners) clients.Remove(client);
                    });
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                // Stop closed the listener.
            }
        });
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    private static void Log(string text)
    {
        Console.WriteLine("server: " + text);
    }

    // ---------------------------------------------------------------- HTTP

    private async System.Threading.Tasks.Task ServeHttp(TcpClient client, bool platform)
    {
        using (client)
        {
            try
            {
                NetworkStream s = client.GetStream();
                StreamReader reader = new StreamReader(s, Encoding.UTF8);
                string[] request = ((await reader.ReadLineAsync()) ?? "").Split(' ');
                while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
                Uri uri = new Uri("http://" + Host + (request.Length > 1 ? request[1] : "/"));
                string body = AnswerHttp(platform, uri.AbsolutePath, HttpUtility.ParseQueryString(uri.Query));
                Log("GET " + uri.AbsolutePath + " -> " + (body ?? "404"));
                byte[] content = Encoding.UTF8.GetBytes(body ?? "not found");
                string head = (body != null ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: "
                    + (body != null && body.StartsWith("{") ? "application/json" : "text/plain") + "; charset=utf-8\r\nContent-Length: "
                    + content.Length + "\r\nConnection: close\r\n\r\n";
                await s.WriteAsync(Encoding.ASCII.GetBytes(head));
                await s.WriteAsync(content);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is UriFormatException)
            {
            }
        }
    }

    /// <summary>The reply body for a path, or null when this port has no such path.</summary>
    private string AnswerHttp(bool platform, string path, NameValueCollection query)
    {
        string user = query["user"] ?? "";
        lock (this)
        {
            switch (platform ? path : "list:" + path)
            {
                case "/ptregist":
                    // Registering needs an activation code, and this stand-in holds none: every code
                    // is refused. Accounts come from AddAccount.
                    return Result(LandResult.LAND_ACTCODE_INVALID);
                case "/ptlogin":
                    if (!passwords.TryGetValue(user, out string password))
                    {
                        return Result(LandResult.LAND_USER_NOT_EXIST);
                    }
                    if (password != (query["pwd"] ?? ""))
                    {
                        return Result(LandResult.LAND_PWD_INVALID);
                    }
                    string token = Guid.NewGuid().ToString("N");
                    tokens[token] = user;
                    return "{\"result\":" + (int)LandResult.LAND_SUCCESS + ",\"token\":\"" + token + "\"}";
                case "list:/getservers2":
                case "list:/getservers":
                    // SelectServerData reads every field as a string; NoticeData needs the notice array.
                    return "{\"server\":[{\"ip\":\"" + Host + "\",\"port\":\"" + GamePort + "\",\"sName\":\"" + role.serverName
                        + "\",\"sId\":\"" + role.serverId + "\",\"state\":\"0\",\"activation_code\":\"0\",\"ranking\":\"0\"}],\"notice\":[]}";
                case "list:/getauditflag":
                    return "0";
            }
        }
        return null;
    }

    private static string Result(LandResult result)
    {
        return "{\"result\":" + (int)result + "}";
    }

    // ---------------------------------------------------------------- game socket

    private async System.Threading.Tasks.Task ServeGame(TcpClient client, bool chat)
    {
        using (client)
        {
            NetworkStream s = null;
            try
            {
                s = client.GetStream();
                if (chat)
                {
                    lock (this) chatters[s] = role.id;
                }
                byte[] length = new byte[4];
                while (true)
                {
                    await s.ReadExactlyAsync(length);
                    byte[] frame = new byte[BinaryPrimitives.ReadInt32BigEndian(length)];
                    await s.ReadExactlyAsync(frame);
                    int code = BinaryPrimitives.ReadInt16BigEndian(frame);
                    List<(NetworkStream to, Reply reply)> replies = new List<(NetworkStream, Reply)>();
                    lock (this)
                    {
                        MemoryStream body = new MemoryStream(frame, 8, frame.Length - 8);
                        if (chat)
                        {
                            AnswerChat(s, code, body, replies);
                        }
                        else
                        {
                            Answer(code, body).ForEach(r => replies.Add((s, r)));
                        }
                    }
                    foreach (var (to, reply) in replies)
                    {
                        Log((chat ? "chat " : "game ") + code + " -> " + reply.code + (reply.error != 0 ? " error " + reply.error : ""));
                    }
                    // One write a connection: a reply and its cache push arrive together.
                    foreach (var to in replies.Select(r => r.to).Distinct())
                    {
                        Write(to, replies.Where(r => r.to == to).SelectMany(r => Frame(r.reply)).ToArray());
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is EndOfStreamException || e is ObjectDisposedException)
            {
                // The client closed the connection.
            }
            finally
            {
                lock (this) if (s != null) chatters.Remove(s);
            }
        }
    }

    /// <summary>Writes frames; frames to one connection from two of its peers' threads don't interleave.</summary>
    private static void Write(NetworkStream to, byte[] frame)
    {
        try
        {
            lock (to) to.Write(frame, 0, frame.Length);
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
            // That connection closed; its own thread ends it.
        }
    }

    /// <summary>The chat request (41): 2041 to the sender, the message as 2042 to its channel.</summary>
    private void AnswerChat(NetworkStream from, int code, Stream body, List<(NetworkStream, Reply)> replies)
    {
        if (code == Opcodes.REQUEST_CONNECT)
        {
            return;
        }
        if (code != Opcodes.REQUEST_CHATMSG)
        {
            replies.Add((from, Error(code, Errcode.UNKNOWN_ERR)));
            return;
        }
        ChatRequest request = Take<ChatRequest>(code, body);
        replies.Add((from, Ok(code, null)));
        ChatUnit chat = new ChatUnit { fromRole = role.ChatRole(), message = request.message, type = request.type, toRole = request.toRole };
        Chat(chat, from).ForEach(to => replies.Add((to, new Reply { code = Opcodes.NOTIFY_CHAT, body = chat })));
    }

    /// <summary>
    /// The connections a message goes to (world and guild: all; private: the named role's and
    /// the sender's), after stamping its time and, for a private one, whether the named role is
    /// offline (toRoleOnline not 0: the sender's client shows that instead of the message).
    /// </summary>
    private List<NetworkStream> Chat(ChatUnit chat, NetworkStream from)
    {
        chat.tm = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        List<NetworkStream> to = new List<NetworkStream>(chatters.Keys);
        if (chat.type == ChatType.CHAT_PRIVATE)
        {
            to = to.FindAll(c => chatters[c] == chat.toRole.rid);
            chat.toRoleOnline = to.Count > 0 ? 0 : 1;
            if (from != null && !to.Contains(from)) to.Add(from);
        }
        return to;
    }

    /// <summary>Another role's chat message, pushed (2042) to the connections on its channel.</summary>
    public void PushChat(ChatUnit chat)
    {
        List<NetworkStream> to;
        lock (this) to = Chat(chat, null);
        to.ForEach(s => Write(s, Frame(new Reply { code = Opcodes.NOTIFY_CHAT, body = chat })));
    }

    private struct Reply
    {
        public int code;
        public int error;
        public object body;
    }

    private static Reply Ok(int request, object body)
    {
        return new Reply { code = request + 2000, body = body };
    }

    private static Reply Error(int request, Errcode error)
    {
        return new Reply { code = request + 2000, error = (int)error };
    }

    private static byte[] Frame(Reply reply)
    {
        MemoryStream body = new MemoryStream();
        if (reply.body != null)
        {
            ProtoBuf.Serializer.NonGeneric.Serialize(body, reply.body);
        }
        byte[] frame = new byte[12 + body.Length];
        BinaryPrimitives.WriteInt32BigEndian(frame, frame.Length - 4);
        BinaryPrimitives.WriteInt16BigEndian(frame.AsSpan(4), (short)reply.code);
        BinaryPrimitives.WriteInt16BigEndian(frame.AsSpan(10), (short)reply.error);
        body.ToArray().CopyTo(frame, 12);
        return frame;
    }

    private static void Add(List<Reply> replies, int request, ServerAnswer answer)
    {
        foreach (var push in answer.pushes.FindAll(p => p.code == Opcodes.RESPONSE_CACHE))
        {
            replies.Add(new Reply { code = push.code, body = push.body });
        }
        replies.Add(new Reply { code = request + 2000, error = answer.error, body = answer.error != 0 ? null : answer.body });
        foreach (var push in answer.pushes.FindAll(p => p.code != Opcodes.RESPONSE_CACHE))
        {
            replies.Add(new Reply { code = push.code, body = push.body });
        }
    }

    /// <summary>Decodes a request's body and keeps it in received.</summary>
    private T Take<T>(int code, Stream body)
    {
        T request = ProtoBuf.Serializer.Deserialize<T>(body);
        received.Add((code, request));
        return request;
    }

    /// <summary>The replies to one request, built from the server's state.</summary>
    private List<Reply> Answer(int code, Stream body)
    {
        List<Reply> replies = new List<Reply>();
        switch (code)
        {
            case Opcodes.REQUEST_CONNECT:
                // The heartbeat has no reply.
                break;
            case Opcodes.REQUEST_LOGIN_MSG:
                LoginRequest login = Take<LoginRequest>(code, body);
                if (login.token == null || !tokens.TryGetValue(login.token, out string user))
                {
                    replies.Add(Error(code, Errcode.USER_NOT_EXSIT));
                    break;
                }
                replies.Add(Ok(code, role.LoginResponse(login.token, user)));
                break;
            case Opcodes.REQUEST_ROLE_INFO:
                RoleRequest roleRequest = Take<RoleRequest>(code, body);
                replies.Add(roleRequest.rolerId == role.id ? Ok(code, role.RoleInfo()) : Error(code, Errcode.ROLE_NOT_EXSIT));
                break;
            case Opcodes.REQUEST_CACHE:
                replies.Add(Ok(code, role.CacheResponse(Take<CacheRequest>(code, body).type)));
                break;
            case Opcodes.REQUEST_CHANGENAME:
                Errcode refused = role.Rename(Take<ChangeNameRequest>(code, body).nickname, out CacheResponse change);
                Add(replies, code, refused != 0 ? ServerAnswer.Refuse((int)refused)
                    : ServerAnswer.Reply(new ChangeNameResponse { result = 0 }).Push(Opcodes.RESPONSE_CACHE, change));
                break;
            default:
                if (answers.TryGetValue(code, out Func<Stream, ServerAnswer> answer))
                {
                    Add(replies, code, answer(body));
                    break;
                }
                replies.Add(Error(code, Errcode.UNKNOWN_ERR));
                break;
        }
        return replies;
    }
}
