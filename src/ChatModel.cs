using System.Collections.Generic;
using com.torlebex.xxjn.proto;

/// <summary>
/// Chat messages of the session per channel. Private and guild messages arrive unread (queued)
/// and move to their channel list once the channel shows them; the unread counts light the red
/// dots (3000001 private, 3000007 guild). TopMsg feeds the scrolling banner.
/// </summary>
public class ChatModel
{
    public Queue<ChatUnit> TopMsg = new Queue<ChatUnit>();
    public List<ChatUnit> worldMsg = new List<ChatUnit>();
    public List<ChatUnit> guildMsg = new List<ChatUnit>();
    public List<ChatUnit> privateMsg = new List<ChatUnit>();
    public List<ChatUnit> notificationMsg = new List<ChatUnit>();
    /// <summary>
    /// Every message in arrival order, for the chat line of the main screen.
    /// </summary>
    public List<ChatUnit> allMag = new List<ChatUnit>();

    public ChatType curChat = ChatType.CHAT_WORLD;
    /// <summary>
    /// The role private messages are sent to; setting it raises 3000003 for the partner's name.
    /// </summary>
    public ChatRole privateVo
    {
        get { return _privateVo; }
        set { _privateVo = value; Messenger.Broadcast(NotiConst.gameModel_chatModle_setPrivateRole_Signal); }
    }
    private ChatRole _privateVo;

    private Queue<ChatUnit> notReadPrivateMsg = new Queue<ChatUnit>();
    private Queue<ChatUnit> notReadGuildMsg = new Queue<ChatUnit>();

    public int notReadPrivateMsgCount
    {
        get { return notReadPrivateMsg.Count; }
    }

    public int notReadGuildMsgCount
    {
        get { return notReadGuildMsg.Count; }
    }

    /// <summary>
    /// On entering the main scene the chat window opens on the world channel; the messages are
    /// kept. The chat channel is linked once, so others' messages (2042) arrive from the start.
    /// </summary>
    public void Init()
    {
        curChat = ChatType.CHAT_WORLD;
        if (!UnitySingleton<NetworkManager>.Instance.chat_channel_unit.linked)
        {
            UnitySingleton<NetworkManager>.Instance.LinkServer(NetType.chat);
        }
    }

    public void EqueueNotReadyReadMsg(ChatUnit chat)
    {
        notReadPrivateMsg.Enqueue(chat);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_private_notread_records_change_singal);
    }

    public void EqueueNotReadyReadGuildMsg(ChatUnit chat)
    {
        notReadGuildMsg.Enqueue(chat);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_guild_notread_records_change_singal);
    }

    /// <summary>
    /// The newest world message (the one just added).
    /// </summary>
    public ChatUnit PopOneWorld()
    {
        return worldMsg[worldMsg.Count - 1];
    }

    public ChatUnit PopOneNotification()
    {
        return notificationMsg[notificationMsg.Count - 1];
    }

    /// <summary>
    /// Takes the oldest unread private message and files it as read.
    /// </summary>
    public ChatUnit PopOnePrivate()
    {
        ChatUnit chat = notReadPrivateMsg.Dequeue();
        privateMsg.Add(chat);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_private_notread_records_change_singal);
        return chat;
    }

    public ChatUnit PopOneGuild()
    {
        ChatUnit chat = notReadGuildMsg.Dequeue();
        guildMsg.Add(chat);
        Messenger.Broadcast(NotiConst.gameModel_chatModle_guild_notread_records_change_singal);
        return chat;
    }

    public List<ChatUnit> getWorldChatUnitsWithLimit()
    {
        return Last(worldMsg, SystemDataContant.chat_WORLD_Max);
    }

    public List<ChatUnit> GetSystemChatUnitsWithLimit()
    {
        return Last(notificationMsg, SystemDataContant.chat_WORLD_Max);
    }

    /// <summary>
    /// Showing the channel reads its unread messages, so they are filed first.
    /// </summary>
    public List<ChatUnit> getPrivateChatUnitsWithLimit()
    {
        if (notReadPrivateMsg.Count > 0)
        {
            privateMsg.AddRange(notReadPrivateMsg);
            notReadPrivateMsg.Clear();
            Messenger.Broadcast(NotiConst.gameModel_chatModle_private_notread_records_change_singal);
        }
        return Last(privateMsg, SystemDataContant.chat_private_Max);
    }

    public List<ChatUnit> GetGuildChatUnitsWithLimit()
    {
        if (notReadGuildMsg.Count > 0)
        {
            guildMsg.AddRange(notReadGuildMsg);
            notReadGuildMsg.Clear();
            Messenger.Broadcast(NotiConst.gameModel_chatModle_guild_notread_records_change_singal);
        }
        return Last(guildMsg, SystemDataContant.chat_Guild_Max);
    }

    private static List<ChatUnit> Last(List<ChatUnit> list, int max)
    {
        int start = list.Count > max ? list.Count - max : 0;
        return list.GetRange(start, list.Count - start);
    }
}
