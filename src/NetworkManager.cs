using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using JNDebugger;
using net;
using com.torlebex.xxjn.proto;

/// <summary>
/// 网络管理: one TCP connection per NetType (login: the game server picked in the server list,
/// whose ip and port LoginCtrl.AskLogin puts in login_channel_unit; chat: AppConst.chatIp/chatPort).
/// Wire format, both ways: a frame is a 4-byte length in big-endian (network) byte order counting
/// the bytes after it, then Serializer.SendData's 8-byte header (int16 opcode, int32 0, int16 error
/// code; big-endian like every ByteCode number) and the protobuf body. A background thread per
/// connection reads frames; Deserializer turns each into a DESIALIZE_FINISH event of its channel,
/// and Update hands them on the main thread to LoginNetLogicHandler or ChatNetLogicHandler.
/// Login handshake: on connect the login request (1) with the platform token; on 2001 the reply
/// becomes dataPool.loginVo and the role list is shown; on 2010 the account (a Roler) becomes
/// dataPool.acountInfo (its id dataPool.roleId), and the cache requests (15), one per
/// CacheDataType, are queued in dataPool.cachePackerVec and the first is sent (DataPool.handleCache
/// sends the rest). On a new connection the login goes out before what was sent without one.
/// </summary>
public class NetworkManager : UnitySingleton<NetworkManager>
{
    /// <summary>Seconds between heartbeats (HeatPacket, 999) on an open connection.</summary>
    public const float heartInterval = 10f;

    public NetChanelUnit login_channel_unit = new NetChanelUnit(NetType.login);

    public NetChanelUnit chat_channel_unit = new NetChanelUnit(NetType.chat);

    private bool _isWaiting;

    private GameObject waitingPanel;

    private float lastHeart;

    /// <summary>
    /// True while a request on the login channel waits for its reply (preCode + 2000); the waiting
    /// overlay (common_WaitingForNetResponse) is shown for as long.
    /// </summary>
    public bool isWaiting
    {
        get { return _isWaiting; }
        set
        {
            _isWaiting = value;
            if (value && waitingPanel == null)
            {
                waitingPanel = (GameObject)Instantiate(Resources.Load<GameObject>(UI.Common_WaitingForNetResponse));
                waitingPanel.transform.parent = transform;
            }
            if (waitingPanel != null)
            {
                waitingPanel.SetActive(value);
            }
        }
    }

    public NetChanelUnit GetChanelUnit(NetType netType)
    {
        return netType == NetType.login ? login_channel_unit : chat_channel_unit;
    }

    /// <summary>
    /// Opens the channel's connection to its ip and port, closing the one it had.
    /// </summary>
    public void LinkServer(NetType netType)
    {
        NetChanelUnit unit = GetChanelUnit(netType);
        if (netType == NetType.chat && string.IsNullOrEmpty(unit.ip))
        {
            unit.ip = AppConst.chatIp;
            unit.port = AppConst.chatPort;
        }
        GameMain.Instance.evt.RemoveListener(NotiConst.NetError, OnNetError);
        GameMain.Instance.evt.AddListener(NotiConst.NetError, OnNetError);
        lastHeart = Time.realtimeSinceStartup;
        unit.Connect();
    }

    /// <summary>
    /// A request on the login channel becomes its preCode and starts the wait. A channel never
    /// linked is linked first; what is sent before the connection opens goes out when it does.
    /// </summary>
    public void SendMessage(NetType netType, BasePacket pkt)
    {
        NetChanelUnit unit = GetChanelUnit(netType);
        if (netType == NetType.login)
        {
            unit.preCode = pkt.pktType;
            isWaiting = true;
        }
        if (!unit.linked)
        {
            LinkServer(netType);
        }
        unit.Send(pkt);
    }

    /// <summary>The body bytes of a received packet (the object an event carries) as message T.</summary>
    public T Parse<T>(object body)
    {
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream((byte[])body));
    }

    /// <summary>Closes every connection and drops what they had queued.</summary>
    public void Release()
    {
        login_channel_unit.Close();
        chat_channel_unit.Close();
        isWaiting = false;
    }

    void OnDestroy()
    {
        login_channel_unit.Close();
        chat_channel_unit.Close();
    }

    void Update()
    {
        HandleEvents(login_channel_unit);
        HandleEvents(chat_channel_unit);
        if (Time.realtimeSinceStartup - lastHeart >= heartInterval)
        {
            lastHeart = Time.realtimeSinceStartup;
            if (login_channel_unit.connected) login_channel_unit.Send(new HeatPacket());
            if (chat_channel_unit.connected) chat_channel_unit.Send(new HeatPacket());
        }
    }

    private void HandleEvents(NetChanelUnit unit)
    {
        object[] evt;
        while ((evt = unit.PopEvent()) != null)
        {
            switch ((ConstServer)(int)evt[0])
            {
                case ConstServer.CONNECT_SUCCESS:
                    LoginMsg login = null;
                    if (unit.netType == NetType.login)
                    {
                        login = new LoginMsg();
                        login.data.token = Singleton<RoleModel>.Instance.token;
                        unit.preCode = login.pktType;
                        isWaiting = true;
                    }
                    unit.Open((NetworkStream)((object[])evt[1])[1], login);
                    break;
                case ConstServer.CONNECT_LOST:
                    GameMain.Instance.evt.CallEvent(NotiConst.NetError, unit.netType);
                    break;
                case ConstServer.DESIALIZE_FINISH:
                    object[] pkt = (object[])((object[])evt[1])[1];
                    HandlePacket(unit.netType, (int)pkt[0], (int)pkt[1], (byte[])pkt[2]);
                    break;
            }
        }
    }

    private void HandlePacket(NetType netType, int pktType, int error, byte[] body)
    {
        if (netType == NetType.chat)
        {
            UnitySingleton<ChatNetLogicHandler>.Instance.HandleLogic(pktType, error, body);
            return;
        }
        DataPool pool = GameMain.Instance.dataPool;
        if (error == 0 && pktType == Opcodes.RESPONSE_LOGIN_MSG)
        {
            pool.loginVo = Parse<LoginResponse>(body);
        }
        UnitySingleton<LoginNetLogicHandler>.Instance.HandleLogic(pktType, error, body);
        if (error != 0)
        {
            return;
        }
        if (pktType == Opcodes.RESPONSE_LOGIN_MSG)
        {
            Messenger.Broadcast(UIEvent.LOAD_CHOOSE_SERVE.ToString());
        }
        else if (pktType == Opcodes.RESPONSE_ROLE_INFO)
        {
            pool.acountInfo = Parse<Roler>(body);
            pool.roleId = pool.acountInfo.rolerId;
            pool.roleCreateTime = pool.acountInfo.createTime;
            pool.cachePackerVec.Clear();
            foreach (CacheDataType type in Enum.GetValues(typeof(CacheDataType)))
            {
                CachePacket cache = new CachePacket();
                cache.data.type = (int)type;
                pool.cachePackerVec.Add(cache);
            }
            SendMessage(NetType.login, pool.cachePackerVec[0]);
        }
    }

    /// <summary>
    /// The connection dropped, or common_WaitingForNetResponse gave up waiting: the channel is
    /// closed and the reconnect panel (common_reconnect: restart the game) is shown.
    /// </summary>
    private void OnNetError(object netType)
    {
        isWaiting = false;
        GetChanelUnit((NetType)netType).Close();
        GameObject panel = (GameObject)Instantiate(Resources.Load<GameObject>(UI.commonReconnectPath));
        panel.transform.parent = transform;
    }

    /// <summary>
    /// One connection: its address, the code of the last request sent (preCode), and the events its
    /// reading thread queues for the main thread.
    /// </summary>
    public class NetChanelUnit
    {
        public NetType netType;

        public string ip;

        public int port;

        public int preCode;

        private TcpClient client;

        private NetworkStream stream;

        private readonly List<byte[]> pending = new List<byte[]>();

        private readonly Queue<object[]> events = new Queue<object[]>();

        public NetChanelUnit(NetType netType)
        {
            this.netType = netType;
        }

        /// <summary>Connect was called and Close not since.</summary>
        public bool linked
        {
            get { return client != null; }
        }

        public bool connected
        {
            get { return stream != null; }
        }

        /// <summary>Queues an event (a ConstServer id and its args); called from the reading thread.</summary>
        public void AddEvent(int eventId, object[] args)
        {
            lock (events)
            {
                events.Enqueue(new object[] { eventId, args });
            }
        }

        public object[] PopEvent()
        {
            lock (events)
            {
                return events.Count > 0 ? events.Dequeue() : null;
            }
        }

        public void Connect()
        {
            Close();
            TcpClient c = new TcpClient();
            client = c;
            string host = ip;
            int hostPort = port;
            Thread reader = new Thread(() => Run(c, host, hostPort));
            reader.IsBackground = true;
            reader.Start();
        }

        public void Close()
        {
            lock (pending)
            {
                if (client != null)
                {
                    client.Close();
                }
                client = null;
                stream = null;
                pending.Clear();
            }
            lock (events)
            {
                events.Clear();
            }
        }

        /// <summary>
        /// On the main thread, once connected: first (the login, on the login channel) goes out
        /// before what was sent while there was no connection.
        /// </summary>
        public void Open(NetworkStream s, BasePacket first)
        {
            List<byte[]> queued;
            lock (pending)
            {
                queued = new List<byte[]>(pending);
                pending.Clear();
                stream = s;
            }
            if (first != null)
            {
                Send(first);
            }
            queued.ForEach(Write);
        }

        /// <summary>Writes the packet as one frame, or keeps it until the connection opens.</summary>
        public void Send(BasePacket pkt)
        {
            Serializer serializer = new Serializer();
            serializer.SendData(pkt, pkt.pktType);
            byte[] frame = new byte[serializer.sendBuff.Length + 4];
            ByteCode.putInt(frame, serializer.sendBuff.Length, 0);
            ByteCode.copyByte(serializer.sendBuff, 0, frame, 4, serializer.sendBuff.Length);
            Write(frame);
        }

        private void Write(byte[] frame)
        {
            lock (pending)
            {
                if (stream == null)
                {
                    pending.Add(frame);
                    return;
                }
                try
                {
                    stream.Write(frame, 0, frame.Length);
                }
                catch (Exception e)
                {
                    // The reading thread reports the broken connection.
                    Debugger.LogWarning(netType + " send failed: " + e.Message);
                }
            }
        }

        private void Run(TcpClient c, string host, int hostPort)
        {
            try
            {
                c.Connect(host, hostPort);
                NetworkStream s = c.GetStream();
                lock (pending)
                {
                    if (client != c)
                    {
                        return;
                    }
                }
                AddEvent((int)ConstServer.CONNECT_SUCCESS, new object[] { netType, s });
                byte[] length = new byte[4];
                while (true)
                {
                    ReadFull(s, length);
                    byte[] frame = new byte[ByteCode.getInt(length, 0)];
                    ReadFull(s, frame);
                    new Deserializer().DeserializerData(frame, this);
                }
            }
            catch (Exception e)
            {
                if (client == c)
                {
                    Debugger.LogWarning(netType + " connection to " + host + ":" + hostPort + " lost: " + e.Message);
                    AddEvent((int)ConstServer.CONNECT_LOST, new object[] { netType });
                }
            }
        }

        private static void ReadFull(Stream s, byte[] buffer)
        {
            int read;
            for (int n = 0; n < buffer.Length; n += read)
            {
                read = s.Read(buffer, n, buffer.Length - n);
                if (read <= 0)
                {
                    throw new IOException("closed by the server");
                }
            }
        }
    }
}
