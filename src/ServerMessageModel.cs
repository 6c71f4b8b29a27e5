/*
 * Schedules and shows server broadcast messages. Messages come from the data pool at Init, or
 * arrive as protobuf bytes through the RESPONSE_SERVERNOTICE event. Each is kept in
 * listMessageProto with its interval converted from minutes to seconds, and a real-time event is
 * registered for its next due moment. When a timer fires, the list is walked from the end:
 * messages past their count or end time are removed, and the first message sitting exactly on an
 * interval boundary is shown and re-armed one interval later. Showing a message queues it as a top
 * chat line and adds it to the notification list.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;


public class ServerMessageModel:Singleton<ServerMessageModel>
{
    public enum MessagePos
    {
        MessagePos_NoShow = 0,
        MessagePos_Notice = 1,
        MessagePos_Chat = 2,
    }

    /// <summary>
    /// Every entry already has its interval in seconds. Init may assign the data pool's list object
    /// itself here, so both names then refer to the same list.
    /// </summary>
    public List<com.torlebex.xxjn.proto.Message> listMessageProto = new List<com.torlebex.xxjn.proto.Message>();

    public ServerMessageModel()
    {
        // Listening starts as soon as the singleton is first created, before Init runs.
        GameMain.Instance.evt.AddListener(EventID.RESPONSE_SERVERNOTICE, OnResponseServerNotice);
    }


    public void Init()
    {
        // Clear runs first. If the pool list is null or empty, nothing is scheduled and the list
        // stays empty.
        listMessageProto.Clear();
        if (GameMain.Instance.dataPool.mListServerMessage!=null && GameMain.Instance.dataPool.mListServerMessage.Count > 0)
        {
            listMessageProto = GameMain.Instance.dataPool.mListServerMessage;
            countTimeAllServerMessage();
        }
    }

    void OnResponseServerNotice(object param)
    {
        byte[] msg_data = param as byte[];
        System.IO.Stream stream = new System.IO.MemoryStream(msg_data);
        com.torlebex.xxjn.proto.Message message = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.Message>(stream);

        // An id of -1 marks an error-code message. content holds an error code, and args holds two
        // parts joined by "_split_": the first part is inserted as-is and the second is another
        // error code turned into text. Such a message is shown at once and never stored or
        // scheduled.
        if (message.id == -1)
        {
            string[] strArr = message.args.Split(new string[] { "_split_" },System.StringSplitOptions.RemoveEmptyEntries);
            message.content = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(int.Parse(message.content)), new string[] { strArr[0], GameTools.GetErrCodeText(int.Parse(strArr[1])) });
            showSeverMessageToPlayer(message.content, message, ChatType.CHAT_WORLD);
            return;
        }

        // Shown immediately only once its start time has been reached.
        if (GameTools.GetServerTimeToCliend()>=message.start)
        {
            showSeverMessageToPlayer(message.content, message, ChatType.CHAT_WORLD);
        }
        else
        {
			JNDebugger.Debugger.Log("-- silent -- the Message Proto is not start time");
        }

        // The interval arrives in minutes, so 5 becomes 300 seconds. This happens before the
        // division below and before storing, because the timer callback reads the interval as
        // seconds.
        message.interval = message.interval * 60;

        listMessageProto.Add(message);
        // Example: start 1000, now 1700, interval 300 gives timeCount 2 and remainder 100. The
        // timer is then set for 200 seconds, landing at 1900, which is start + 3 × 300.
        int timeCount = (GameTools.GetServerTimeToCliend() - message.start) / message.interval;
        int timeInterval = (GameTools.GetServerTimeToCliend() - message.start) % message.interval;
        if (GameTools.GetServerTimeToCliend() >= message.start && timeCount < message.count)
        {
            int time = message.interval - timeInterval;
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(time, showOneServerMessageWithTimeEnd);
        }
        else
        {
            // Otherwise the wait is start minus the current server time.
            int time = message.start - GameTools.GetServerTimeToCliend();
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(time, showOneServerMessageWithTimeEnd);
        }
    }

    void countTimeAllServerMessage()
    {
        JNDebugger.Debugger.Log("-- silent -- -- listMessageProto.count == " + listMessageProto.Count);
        // Walks backwards because countTimeOneServerMessage may remove the entry it is given, and
        // a forward loop would then skip the entry that shifted into its place.
        for (int i = listMessageProto.Count - 1; i >= 0; --i)
        {
            listMessageProto[i].interval = listMessageProto[i].interval * 60;
            countTimeOneServerMessage(listMessageProto[i]);
        }
    }

    public void countTimeOneServerMessage(com.torlebex.xxjn.proto.Message serverMessage)
    {
        int time_interval = serverMessage.interval; //企划需要秒数走 此处 轮播间隔 为 分钟
        int time_start = serverMessage.start;
        int time_end = serverMessage.end;
        int count = serverMessage.count;

        int getNumInCurrent = 0;
        int timeInterval = 0;
        int textMsgOfComTime = GameTools.GetServerTimeToCliend();
        // Before the start time, a single timer is set to fire exactly at start.
        if (textMsgOfComTime < time_start)
        {
			JNDebugger.Debugger.Log("-- silent -- the Message Proto is not start time");
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(time_start - textMsgOfComTime, showOneServerMessageWithTimeEnd);
            return;
        }
        if (getNumInCurrent > count || textMsgOfComTime > time_end)
        {
            listMessageProto.Remove(serverMessage);
            return;
        }
        if (getNumInCurrent == count && timeInterval > 0)
        {
            listMessageProto.Remove(serverMessage);
            return;
        }

        // Checked before the division and remainder below, which would throw on zero.
        if (time_interval<=0)
        {
            JNDebugger.Debugger.LogError("-- silent -- error !!! ServerMessageModel.countTimeOneServerMessage() -->> line:111 ---->>>> timeInterval == 0");
            return;
        }
        // Example: start 1000, interval 300, now 1250 gives remainder 250, so the next showing is
        // 50 seconds away.
        getNumInCurrent = (textMsgOfComTime - time_start) / time_interval;
        timeInterval = (textMsgOfComTime - time_start) % time_interval;
        int trueTime = time_interval - timeInterval;
        UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(trueTime, showOneServerMessageWithTimeEnd);
    }

    void showOneServerMessageWithTimeEnd()
    {
        // Backwards so removals do not shift entries still to be visited. A non-positive interval
        // on any entry ends the whole pass.
        for (int i = listMessageProto.Count - 1; i >= 0; --i)
        {
            com.torlebex.xxjn.proto.Message messageTemp = listMessageProto[i];
            int time_interval = messageTemp.interval;
            int time_start = messageTemp.start;
            int time_end = messageTemp.end;
            int count = messageTemp.count;


            if (time_interval <= 0)
            {
                JNDebugger.Debugger.LogError("-- silent -- error !!! ServerMessageModel.showOneServerMessageWithTimeEnd() -->> line:139 ---->>>> messageTemp.interval == 0");
                return;
            }

            // Example: start 1000, interval 300, now 1600 gives index 2 and remainder 0. The
            // message is due if 2 is at most count and the end time has not passed.
            int getNumInCurrent = (GameTools.GetServerTimeToCliend() - time_start) / time_interval;
            int timeInterval = (GameTools.GetServerTimeToCliend() - time_start) % time_interval;

            if (getNumInCurrent > count || GameTools.GetServerTimeToCliend() > time_end)
            {
                JNDebugger.Debugger.Log("-- silent -- delete one List Message Proto");
                listMessageProto.Remove(messageTemp);
            }

            if (getNumInCurrent >= 0 && getNumInCurrent <= count && timeInterval == 0 && GameTools.GetServerTimeToCliend() <= time_end)
            {
                JNDebugger.Debugger.Log("-- silent -- time pass  -- " + i + " ----------- " + timeInterval);
                // Reads listMessageProto[i] after a possible Remove above; that is only reached
                // when getNumInCurrent is at most count and the end time has not passed, so no
                // removal has taken place.
                showSeverMessageToPlayer(messageTemp.content, listMessageProto[i], ChatType.CHAT_WORLD);
                // Only one message is shown per pass. The loop stops here, and the next timer is
                // set one interval later.
                UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(messageTemp.interval, showOneServerMessageWithTimeEnd);
                break;
            }
        }
    }

    private void showSeverMessageToPlayer(string str, com.torlebex.xxjn.proto.Message mee, ChatType chatType = ChatType.CHAT_WORLD)
    {
        // The text goes to ChatModel's TopMsg queue first, and then the message is also recorded
        // as a notification.
        ChatUnit chat_unit = new ChatUnit();
        chat_unit.message = str;
        chat_unit.type = chatType;
        Singleton<ChatModel>.Instance.TopMsg.Enqueue(chat_unit);

        ToNotificationMsg(mee);
    }

    public void ToNotificationMsg(com.torlebex.xxjn.proto.Message message, ChatType chatType = ChatType.CHAT_NOTIFICATION)
    {
        // Stores the message content, with the message's start time as the timestamp.
        ChatUnit chat_unit = new ChatUnit();
        chat_unit.message = message.content;
        chat_unit.tm = message.start;
        chat_unit.type = ChatType.CHAT_NOTIFICATION;
        Singleton<ChatModel>.Instance.notificationMsg.Add(chat_unit);
        // When the notification tab is current, it is re-selected by switching to private and
        // back.
        if (Singleton<ChatModel>.Instance.curChat == ChatType.CHAT_NOTIFICATION)
        {
            UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
            UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_NOTIFICATION);
        }
    }
}
