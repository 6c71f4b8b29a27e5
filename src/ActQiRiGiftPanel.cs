/*
 * Shows an activity's date range and its description from activity config entry 12, then asks the
 * server for the activity's gift state.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class ActQiRiGiftPanel : MonoBehaviour
{
    public UILabel labStartTime;
    public UIScrollView scrView;
    public GameObject QiRiAndUpLevelItem;
    public UIGrid grid;
    public UILabel desc;
    /// <summary>
    /// This is not a Unity message method, so Unity does not call it automatically. It runs only
    /// from SetStartTime, which means the state request is sent after the labels are filled.
    /// </summary>
    void SetAwake()
    {
        GGameMsgProcess.GetInstance().SendActQiRiGiftStateMessage();
    }

    /// <summary>
    /// Both timestamps go through MyDateTime. The label reads Y.M.D-Y.M.D with no zero padding and
    /// is wrapped in an NGUI color tag that [-] closes.
    /// </summary>
    public void SetStartTime(int startTime,int endAt)
    {
        MyDateTime start = new MyDateTime(startTime);
        MyDateTime end = new MyDateTime(endAt);
        string time = "[00ff2a]" + start.time.Year + "." + start.time.Month + "." + start.time.Day + "-" + end.time.Year + "." + end.time.Month + "." + end.time.Day + "[-]";
        labStartTime.text = time;
        StaticActivityVo vo = Singleton<StaticDataPool>.Instance.staticActivityPool.GetStaticDataVo(12);
        desc.text = vo.desc;
        SetAwake();
    }
}
