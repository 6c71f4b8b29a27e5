/*
 * Runs a two-stage wait while a network response is pending. On enable it lightly dims the
 * background and starts a timer. When that timer expires it darkens the background, shows the
 * spinner and starts a second timer, whose expiry raises a NetError event for login. Disabling the
 * object cancels whichever timers are still active, so a response that arrives in time stops both
 * stages.
 */
using UnityEngine;

public class common_WaitingForNetResponse : MonoBehaviour
{
    public GameObject juhua;
    public UIWidget balck_bg;
    private EventData wait_juhua;
    private EventData start_reconnect;
    void OnEnable()
    {
        // Alpha is 0.1 in the first stage and 0.5 in the second.
        balck_bg.color = new Color(1, 1, 1, .1f);
        juhua.gameObject.SetActive(false);
        wait_juhua= UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent
            (AppConst.juhua_wait_timer,On_juhua_wait_time);
    }
    public void On_juhua_wait_time()
    {
        //timer1 done
        balck_bg.color = new Color(1, 1, 1, .5f);
        juhua.gameObject.SetActive(true);
        start_reconnect = UnitySingleton<RealTimeEventManager>.Instance.
            AddTimeEvent(AppConst.delay_for_reconnet, On_Reconnect);
    }
    public void On_Reconnect()
    {
        //  timer2 done
        GameMain.Instance.evt.CallEvent(NotiConst.NetError, NetType.login);
    }
    void OnDisable()
    {
        if ((wait_juhua != null) && wait_juhua.isActive)
        {
            wait_juhua.Cancel();
        }
        if((start_reconnect != null) && start_reconnect.isActive)
        {
            start_reconnect.Cancel();

        }
    }
}
