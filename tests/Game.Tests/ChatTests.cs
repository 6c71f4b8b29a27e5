/*
 * Tests the chat round trip. Send builds a ChatMsg the way the chat panel's buttons do, stars
 * masked words and passes the message to GameMain.SendChat. The scripted server echoes it back
 * over the chat channel into ChatModel. The test checks the world, combined and private lists
 * after a pushed message, a world send and a private send, in that order.
 */
using System.Linq;
using com.torlebex.xxjn.proto;
using Xunit;

public class ChatTests
{
    private static void Send(ChatType type, string text, ChatRole to = null)
    {
        // What mChatPanel's send buttons do: masked words starred, then out on the chat channel.
        ChatMsg msg = new ChatMsg();
        msg.data.type = type;
        // Each configured mask word is replaced by "*" repeated to its length; for example, "hi "
        // plus a three-letter word becomes "hi ***", which the server must receive.
        msg.data.message = StaticDataPool.Instance.configMaskWordPool.GetInMaskWordStr(text, "*");
        msg.data.toRole = to;
        GameMain.Instance.SendChat(msg);
    }

    [Fact]
    public void WorldAndPrivateMessagesGoOutOnTheChatChannelAndComeBackIntoChatModel()
    {
        using var game = new GameSession().Start().LogIn();
        // A fresh ChatModel is installed so its lists start empty and the counts awaited below
        // start from zero.
        Singleton<ChatModel>.Instance = new ChatModel();
        ChatModel chat = Singleton<ChatModel>.Instance;
        long me = game.pool.acountInfo.rolerId;
        ChatRole other = new ChatRole { name = "Other", region = 1, rid = me + 1 };

        // The main city links the chat channel: another role's message arrives before any send.
        game.EnterMainCity();
        // The push below needs the channel linked first; it waits for exactly one chat connection.
        GameSession.RunFramesUntil(() => game.server.ChatConnections == 1, "the chat channel linked");
        game.server.PushChat(new ChatUnit { fromRole = other, message = "hello", type = ChatType.CHAT_WORLD });
        GameSession.RunFramesUntil(() => chat.worldMsg.Count == 1, "another role's world message");
        Assert.Equal(other.rid, chat.worldMsg[0].fromRole.rid);

        // Taking a word from the mask table itself ensures the sent text contains something to
        // star.
        string word = StaticDataPool.Instance.configMaskWordPool._datapool.Values.First();
        Send(ChatType.CHAT_WORLD, "hi " + word);
        GameSession.RunFramesUntil(() => chat.worldMsg.Count == 2, "the world message back as 2042");
        ChatRequest sent = game.server.Received<ChatRequest>(Opcodes.REQUEST_CHATMSG);
        Assert.Equal(ChatType.CHAT_WORLD, sent.type);
        Assert.Equal("hi " + new string('*', word.Length), sent.message);
        Assert.Equal(me, chat.worldMsg[1].fromRole.rid);
        Assert.Equal(sent.message, chat.worldMsg[1].message);
        // After two world messages and no private one, allMag holds the same entries as worldMsg,
        // in the same order.
        Assert.Equal(chat.worldMsg.ToArray(), chat.allMag.ToArray());

        // A private message goes to the role the friend list chose (the private screen hears 3000003
        // and shows the name), and comes back unread.
        int partnerSignals = 0;
        Callback onPartner = () => partnerSignals++;
        // The listener is attached only around the privateVo assignment, so exactly one signal
        // proves that the setter raised it once.
        Messenger.AddListener(NotiConst.gameModel_chatModle_setPrivateRole_Signal, onPartner);
        chat.privateVo = other;
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_setPrivateRole_Signal, onPartner);
        Assert.Equal(1, partnerSignals);
        // The recipient carries only the chosen role's rid and region.
        Send(ChatType.CHAT_PRIVATE, "psst", new ChatRole { rid = chat.privateVo.rid, region = chat.privateVo.region });
        GameSession.RunFramesUntil(() => chat.notReadPrivateMsgCount == 1, "the private message back as 2042");
        Assert.Equal(other.rid, game.server.Received<ChatRequest>(Opcodes.REQUEST_CHATMSG).toRole.rid);
        ChatUnit back = chat.getPrivateChatUnitsWithLimit().Single();
        Assert.Equal(("psst", me, other.rid), (back.message, back.fromRole.rid, back.toRole.rid));
        // The private message does not enter worldMsg.
        Assert.Equal(2, chat.worldMsg.Count);
    }
}
