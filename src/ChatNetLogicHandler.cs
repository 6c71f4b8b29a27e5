/*
 * Routes chat packets from the server. HandleLogic receives a packet type, an error code and the
 * raw bytes. Any non-zero error is logged and raised as SocketMsgError. Otherwise, chat
 * notifications go to ON_NOTIFY_CHAT and chat-send responses go to ChatCtrl. ON_NOTIFY_CHAT parses
 * the bytes as a ChatUnit, files it into the ChatModel collections that match its type, and then
 * broadcasts that type so listeners can refresh.
 */
using System;
using JNDebugger;
using com.torlebex.xxjn.proto;

/// <summary>
/// 聊天的逻辑的处理类
/// 处理从服务器传递过来的聊天数据
/// </summary>
public class ChatNetLogicHandler : UnitySingleton<ChatNetLogicHandler>
{
    /// <summary>
    /// 逻辑的处理方法
    /// </summary>
    /// <param name="ptkType"></param>
    /// <param name="error"></param>
    /// <param name="al"></param>
    public void HandleLogic(int ptkType, int error, Byte[] al)
    {

        if (error != 0)
        {
            Debugger.Log(" HandleLogic   error " + error);
            GameMain.Instance.evt.CallEvent(Opcodes.SocketMsgError, error);
        }
        else
        {

            // Packet types other than these two cases are ignored without any logging.
            switch (ptkType)
            {
                case Opcodes.NOTIFY_CHAT:
					ON_NOTIFY_CHAT(al);
                        break;
                case Opcodes.RESPONSE_CHATMSG:
                    UnitySingleton<ChatCtrl>.Instance.chatSuccess(al);
                    break;

			

            }
        }

    }

	public void ON_NOTIFY_CHAT(object arg)
	{
		ChatUnit chat = UnitySingleton<NetworkManager>.Instance.Parse<ChatUnit>(arg);
		Debugger.Log(" ON_NOTIFY_CHAT " + chat.type);
		if (chat.type == ChatType.CHAT_WORLD)
		{
			Singleton<ChatModel>.Instance.worldMsg.Add(chat);
			Singleton<ChatModel>.Instance.TopMsg.Enqueue(chat);
		}
		else if (chat.type == ChatType.CHAT_PRIVATE)
		{
			Singleton<ChatModel>.Instance.EqueueNotReadyReadMsg(chat);
		}
        else if (chat.type == ChatType.CHAT_GUILD)
        {
            // Guild messages are queued only when their union_id equals the local role's union_id;
            // non-matching ones are still added to allMag below.
            if (chat.union_id == GameMain.Instance.dataPool.roleModel.union_id)
            {
                Singleton<ChatModel>.Instance.EqueueNotReadyReadGuildMsg(chat);
            }

        }
		if (chat.type == ChatType.CHAT_NOTIFICATION)
		{
			Singleton<ChatModel>.Instance.notificationMsg.Add(chat);
		}
		Singleton<ChatModel>.Instance.allMag.Add(chat);
		Messenger.Broadcast<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), chat.type);
		
	}

}
