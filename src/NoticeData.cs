/*
 * Builds a list of noticeInfo entries from a JSON notice feed and decides whether the notice board
 * should pop up. It suppresses the pop-up while the POP_NOTICE_MARK PlayerPrefs entry holds a date
 * from today. Init() clears the list and Init(string) rebuilds it.
 */
using System.Collections.Generic;
using SimpleJSON;

public class NoticeData : Singleton<NoticeData>
{
    public List<noticeInfo> notices;

    public void Init()
    {
        notices = null;
    }

    public void Init(string noticeContent)
    {
        JSONNode js = JSONNode.Parse(noticeContent);

        JSONArray arrts = js["notice"].AsArray;

        notices = new List<noticeInfo>();
        // Walks the "notice" array from last to first, so the list is reversed: JSON ids 1, 2, 3
        // are stored as 3, 2, 1.
        for (int i = arrts.Count - 1; i >= 0; --i)
        {
            noticeInfo ni = new noticeInfo
            {
                id = int.Parse(arrts[i]["id"]),
                title = arrts[i]["title"],
                text = arrts[i]["content"],
            };
            notices.Add(ni);
        }
    }
    /// <summary>
    /// 是否需要弹出公告板
    /// </summary>
    /// <returns></returns>
    public bool hasNotice()
    {
        string mark = UnityEngine.PlayerPrefs.GetString("POP_NOTICE_MARK");
        // hasNotice reads notices.Count, so Init(string) must have run first. After Init() the
        // list is null.
        if (mark == string.Empty)
        {
            return notices.Count > 0 ? true : false;
        }
        else
        {
            var dt_now = System.DateTime.Now;
            var dt_last = System.DateTime.Parse(mark);
            // Only the calendar date is compared. A mark from any time earlier today suppresses
            // the pop-up, but a mark from yesterday does not.
            if (dt_now.Year == dt_last.Year && dt_now.Month == dt_last.Month && dt_now.Day == dt_last.Day)
            {
                //是同一天不弹出
                return false;
            }
            else
            {
                return notices.Count > 0 ? true : false;
            }
        }
    }
}
