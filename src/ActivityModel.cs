/*
 * Keeps client-side activity state, mainly the world-boss phase, its remaining seconds and the
 * latest activity message text. The constructor subscribes four handlers to server opcodes on
 * GameMain's event dispatcher, and each handler deserializes a protobuf payload from the raw byte
 * array. Init seeds the same boss state from the activities already cached in DataPool. Results
 * are pushed outward through Messenger broadcasts, DataPool fields, platform notices or MainUI
 * button refreshes. Some handlers instead ask the server to resend activity data.
 */
using com.torlebex.xxjn.proto;
using JNDebugger;
using ProtoBuf;
using System.Collections.Generic;
using System.IO;


public class ActivityModel : Singleton<ActivityModel>
{
    /// <summary>
    /// Registration happens once per instance, when the singleton is constructed. Disable holds the
    /// four matching RemoveListener calls with the same handler references.
    /// </summary>
    public ActivityModel()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_NOTIFYACTIVITY_INFO, OnResposeNotifyInfoActivity);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_NOTIFYMESSAGE, OnResposeNotifyActivity);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_NOTIFY_OPERATION_ACTIVITY, OnResponseNotifyOperationActivity);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_NOTIFY_SYNC_ACTIVITY_CHANGE, OnResponseNotifySyncActivityChange);
    }

    /// <summary>
    /// Applies only the first NOTIFY_WORLDBOSS entry found. The break stops the scan, so any later
    /// boss entries are ignored. Clear then empties the list that getAllActivity returned, even
    /// when no boss entry was present.
    /// </summary>
    public void Init()
    {
        List<NotifyActivity> lstNotifyActivity = Singleton<DataPool>.Instance.getAllActivity();
        if (lstNotifyActivity.Count > 0)
        {
            for (int i = 0; i < lstNotifyActivity.Count; i++)
            {
                if (lstNotifyActivity[i].type == NotifyType.NOTIFY_WORLDBOSS)
                {
                    // The raw integer state maps straight onto BossActivityType. For example,
                    // state 2 becomes BossBattle and state 4 becomes BossNone.
                    curType = (BossActivityType)lstNotifyActivity[i].state;
                    nLeftSecs = lstNotifyActivity[i].leftSecs;
                    // Unlike the protocol handler, this path copies attackNum into the kill point
                    // whatever the phase is, including closed or prepare.
                    Singleton<DataPool>.Instance.armyMgr.nKillPoint = lstNotifyActivity[i].attackNum;
                    Messenger.Broadcast<ActivityModel.BossActivityType>("ServerBossActivityType", curType);
                    Debugger.Log(GameTools.GetArrStringToString(new[] { "人物状态中boss战的状态为：", curType.ToString() }));
                    break;
                }
            }
            lstNotifyActivity.Clear();
        }
    }

    /// <summary>
    /// 活动状态下发（进服和活动更新时
    /// </summary>
    /// <param name="arg"></param>
    private void OnResposeNotifyInfoActivity(object arg)
    {
        byte[] msgBuff = (byte[])arg;
        Stream msgStream = new MemoryStream(msgBuff);
        NotifyActivity msg = Serializer.Deserialize<NotifyActivity>(msgStream);
        // Only world-boss and store notifications are handled. Any other NotifyType is
        // deserialized and then dropped.
        if (msg.type == NotifyType.NOTIFY_WORLDBOSS)
        {
            curType = (BossActivityType)msg.state;
            nLeftSecs = msg.leftSecs;

            // The kill point is zeroed for the Close, None and Prepare phases. It is left
            // unchanged for Battle and Retention, so a score earned during battle survives into
            // the Retention phase.
            if (curType == BossActivityType.BossClose || curType == BossActivityType.BossNone
                || curType == BossActivityType.BossPrepare)
            {
                Singleton<DataPool>.Instance.armyMgr.nKillPoint = 0;
            }
            Messenger.Broadcast<ActivityModel.BossActivityType>("ServerBossActivityType", curType);
            Debugger.Log(GameTools.GetArrStringToString(new[] { "协议状态中boss战的状态为：", curType.ToString() }));

            // gameData can be null before game data has loaded. In that case no platform notice is
            // sent, but the broadcast above has already gone out.
            if (GameDataManager.Instance.gameData != null)
            {
                // A notice is requested only for the Prepare and Battle phases. The user's
                // boss-notice setting is passed along for sendNotice to apply.
                if (curType == BossActivityType.BossPrepare || curType == BossActivityType.BossBattle)
                {
                    PlatformManager.sendNotice(GameDataManager.Instance.gameData.bNoticeBossEnable, 51585);
                }
            }
        }
        else if (msg.type == NotifyType.NOTIFY_STORE)
        {
            if (GameDataManager.Instance.gameData != null)
            {
                PlatformManager.sendNotice(GameDataManager.Instance.gameData.bNoticeStoreRefreshEnable, 51590);
            }
        }
    }

    /// <summary>
    /// 活动消息下发（首次进服和文本更新 
    /// </summary>
    /// <param name="arg"></param>
    private void OnResposeNotifyActivity(object arg)
    {
        byte[] msgBuff = (byte[])arg;
        Stream msgStream = new MemoryStream(msgBuff);
        NotifyMessage msg = Serializer.Deserialize<NotifyMessage>(msgStream);
        // The broadcast carries no payload. Listeners of PushActivity must read mMessage, so it
        // has to be assigned before the broadcast.
        mMessage = msg.message;
        Messenger.Broadcast("PushActivity");
    }

    private void OnResponseNotifyOperationActivity(object arg)
    {
        byte[] msgBuff = (byte[])arg;
        Stream msgStream = new MemoryStream(msgBuff);
        NotifyOperationActivity msg = Serializer.Deserialize<NotifyOperationActivity>(msgStream);
        // The shared account info is written before the UI refresh, so the two init calls below
        // see the new flag.
        GameMain.Instance.dataPool.acountInfo.is_open_operation_activity.is_open = msg.is_open;

        // Uses the MainUI2 entry of the current scene's panel table. The cast to MainUI assumes
        // the panel stored under that id is a MainUI.
        PanelUnit mainUIPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
        if (true == mainUIPanel.isVisable)
        {
            (mainUIPanel as MainUI).initOperationActBtn();
            (mainUIPanel as MainUI).initActBtnsView();
        }
    }

    private void OnResponseNotifySyncActivityChange(object arg)
    {
        byte[] msgBuff = (byte[])arg;
        Stream msgStream = new MemoryStream(msgBuff);
        // The payload is read as a NotifyOperationActivity, the same message type as the
        // operation-activity handler. Here, though, only the open flag is stored and no UI is
        // touched directly.
        NotifyOperationActivity msg = Serializer.Deserialize<NotifyOperationActivity>(msgStream);
        var notifyOperationActivityData = GameMain.Instance.dataPool.acountInfo.is_open_operation_activity;
        notifyOperationActivityData.is_open = msg.is_open;

        // After the flag update, three requests ask the server for payment-activity states, all
        // activities and charge activities. Fresh data then arrives through their own responses.
        Core.GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        Core.GGameMsgProcess.GetInstance().SendGetAllActivityPack();
        Core.GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();
    }


    /// <summary>
    /// 活动状态
    /// </summary>
    public enum BossActivityType
    {
        BossClose = 0,//没开启没消息,登录只有消息
        BossPrepare = 1,
        BossBattle = 2,
        BossRetention = 3,
        BossNone = 4,
    }
    /// <summary>
    /// Set by Init and by OnResposeNotifyInfoActivity. Until one of them runs, it holds the enum
    /// default, BossClose.
    /// </summary>
    public BossActivityType curType;

    /// <summary>
    /// Copied unchanged from the server's leftSecs. Nothing in this class counts it down.
    /// </summary>
    public int nLeftSecs = 0; //剩余秒数

    public string mMessage;


    private void Disable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_NOTIFYACTIVITY_INFO, OnResposeNotifyInfoActivity);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_NOTIFYMESSAGE, OnResposeNotifyActivity);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_NOTIFY_OPERATION_ACTIVITY, OnResponseNotifyOperationActivity);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_NOTIFY_SYNC_ACTIVITY_CHANGE, OnResponseNotifySyncActivityChange);
    }
}
