/*
 * Turns a limited-time exchange response into a grid of exchange items. OnResponseTimeExchange
 * shows the date range and computes the current activity day from the server clock. It sorts
 * entries by day and pairs each entry with its per-role count record. The pairs are spawned as
 * drag items by a coroutine, with this panel passed along as their parent.
 */
using System;
using System.Collections;
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;


public class LimitedTimeExchangePanel : MonoBehaviour
{
    public UIScrollView scrView;
    public UIGrid grid;
    //开始时间
    public UILabel labStartTime;
    //描述
    public UILabel desc;

    public TimeExchangePanel timeExchangePanel;

    public TimeExchangePanel currTimeExchangeItem;

    //设置开始时间
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime start = new MyDateTime(startTime);
        MyDateTime end = new MyDateTime(endAt);

        // Dates are year.month.day with no zero padding, inside an NGUI color tag that ends with
        // [-].
        string strTime = "[00ff2a]" + start.time.Year + "." + start.time.Month + "." + start.time.Day + "-" + end.time.Year + "." + end.time.Month + "." + end.time.Day + "[-]";
        labStartTime.text = strTime;
    }

    public void OnResponseTimeExchange(GetTimeExchangeResponse res)
    {
        SetStartTime(res.start, res.end);

        DateTime curServerTime = GameTools.GetDateTimeFromServerTime();
        DateTime unix1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        // The epoch is converted to local time before res.start seconds are added, so the result
        // compares directly with curServerTime.
        DateTime actStartTime = unix1970.ToLocalTime().AddSeconds(res.start);
        TimeSpan diff = curServerTime - actStartTime;

        res.entrys.Sort(SortItemDays);
        
        ArrayList arrayListInfo = new ArrayList();
        foreach (TimeExchangeItem tbiVo in res.entrys) {
            // Only res.nums is consulted. An entry with no record of matching entry_id produces no
            // item, and only the first match counts.
            foreach(RoleNum rn in res.nums) {
                if (rn.entry_id == tbiVo.id) {
                    // day is 1-based: any time within the first 24 hours after the start gives 1.
                    arrayListInfo.Add(new TimeExchangeItemInfo { timeExchangeItem = tbiVo, day = diff.Days + 1, roleNum = rn, timeExchangePanel = this });
                    break; 
                }
            }
        }
               
        //DragItem
        
        string actItem =  global::UI.DragItem.actLimitedTimeExchangeItem;
        // Items are created asynchronously, so the flushGrid call right after may run before all
        // children exist.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, arrayListInfo, actItem, 1f));
        flushGrid(grid);
    }

    /// <summary>
    /// Orders entries by ascending day. Ties return 0, and List.Sort gives them no stable order.
    /// </summary>
    private int SortItemDays(TimeExchangeItem smL, TimeExchangeItem smR)
    {
        if (smL.day > smR.day)
        {
            return 1;
        }
        else if (smL.day == smR.day)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    void flushGrid(UIGrid grid)
    {
        grid.Reposition();
        // The repositionNow flag makes NGUI lay out the grid again on its next update, after the
        // coroutine has added children.
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }
}
