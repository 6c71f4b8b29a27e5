/*
 * Keeps one online-reward countdown: StartCount registers a timer from RoleModel.onlineLeftSecs,
 * each tick copies the remaining time back, and tick and expiry both broadcast the same signal.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class MainCtrl : Singleton<MainCtrl>
{
    public EventData eventData;


    public MainCtrl()
    {


    }

    public void Init()
    {

    }

    public void StartCount()
    {
        if (eventData == null)
        {
            eventData = UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(Singleton<RoleModel>.Instance.onlineLeftSecs, TimeEnd, OnTime);
        }

    }

    void TimeEnd()
    {
        // Clearing the handle lets StartCount begin a new countdown.
        eventData = null;

        Messenger.Broadcast(NotiConst.gameModel_onlinereward_statechange_signal);
    }

    public void OnTime()
    {
        Singleton<RoleModel>.Instance.onlineLeftSecs = eventData.leftTime;

        Messenger.Broadcast(NotiConst.gameModel_onlinereward_statechange_signal);
    }

    public void Release()
    {



    }
}
