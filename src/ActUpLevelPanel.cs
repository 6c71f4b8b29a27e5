/*
 * Shows an activity's date range and its description from activity config entry 13, then requests
 * the level reward state from the server.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class ActUpLevelPanel : MonoBehaviour
{
    public UILabel labStartTime;
    public UIScrollView scrView;
    public GameObject QiRiAndUpLevelItem;
    public UIGrid grid;
    public UILabel desc;
    /// <summary>
    /// Not a Unity message method, so it runs only when SetStartTime calls it, after the labels are
    /// set.
    /// </summary>
    void SetAwake()
    {
        GGameMsgProcess.GetInstance().SendActLevelRewardMessage();
    }

    public void SetStartTime(int startTime,int endAt)
    {
        MyDateTime start = new MyDateTime(startTime);
        MyDateTime end = new MyDateTime(endAt);
        string time = "[00ff2a]" + start.time.Year + "." + start.time.Month + "." + start.time.Day + "-" + end.time.Year + "." + end.time.Month + "." + end.time.Day + "[-]";
        labStartTime.text = time;
        StaticActivityVo vo = Singleton<StaticDataPool>.Instance.staticActivityPool.GetStaticDataVo(13);
        desc.text = vo.desc;
        SetAwake();
    }
}
