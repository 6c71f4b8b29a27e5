/*
 * Turns a limited-time purchase response into a grid of purchase items. OnResponseTimeBuy first
 * shows the activity's date range. It then works out which day of the activity the server clock is
 * on and sorts the entries by their day. Each entry is paired with its matching per-role count and
 * multi count records. One drag item per pair is spawned into the grid by a coroutine on GameMain,
 * and each item gets this panel as its parent reference.
 */
using System;
using System.Collections;
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class LimitedTimeBuyPanel : MonoBehaviour
{
    //开始时间  
    public UILabel labStartTime;
    //物品
    public LimitedTimeBuyItemPanel timeBuyPanel;
    //格子面板
    public UIGrid grid;
    //描述
    public UILabel desc;

    public LimitedTimeBuyItemPanel curTimeBuyItem;

    //设置开始时间
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime start = new MyDateTime(startTime);
        MyDateTime end = new MyDateTime(endAt);

        // Year, month and day are joined with dots and no zero padding, so single-digit months and
        // days stay one digit. The range is wrapped in an NGUI color tag that is closed by [-].
        string strTime = "[00ff2a]" + start.time.Year + "."+ start.time.Month + "." + start.time.Day + "-"+ end.time.Year + "."+ end.time.Month + "." + end.time.Day + "[-]";
        labStartTime.text = strTime;
    }

    public void OnResponseTimeBuy(GetTimeBuyResponse res) {
        SetStartTime(res.start, res.end);
        
        DateTime curServerTime = GameTools.GetDateTimeFromServerTime();
        DateTime unix1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        // The start instant is the Unix epoch shifted to local time plus res.start seconds. This
        // puts it on the same local footing as curServerTime for the subtraction below.
        DateTime actStartTime = unix1970.ToLocalTime().AddSeconds(res.start);
        TimeSpan diff = curServerTime - actStartTime;

        // Sorts in ascending activity day, using SortItemDays as the comparer.
        res.entrys.Sort(SortItemDays);
        
        ArrayList arrayListInfo = new ArrayList();
        foreach (TimeBuyItem tbiVo in res.entrys) {
            foreach(RoleNum rn in res.role_num) {
                // An entry is kept only when both a role_num record and a multi_num record carry
                // its id. Only the first match of each is used, and an entry missing either record
                // is dropped silently.
                if (rn.entry_id == tbiVo.id) {
                    foreach(MultiNum mn in res.multi_num) {
                        if (mn.entry_id == tbiVo.id) {
                            // Adding 1 makes the start day day 1. For example, 30 hours after the
                            // start gives diff.Days 1 and time 2.
                            arrayListInfo.Add(new LimitedTimeBuyItemInfo() { item = tbiVo, multiNum = mn, timeBuyPanel = this, time = diff.Days + 1, roleNum = rn });
                            break;
                        }
                    }
                    break; 
                }
            }
        }    
        //DragItem
        
        string actItem =  global::UI.DragItem.actLimitedBuyItem;
        // Spawning runs as a coroutine, so items can appear over later frames, while flushGrid
        // runs at once.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, arrayListInfo, actItem, 1f));
        flushGrid(grid);
    }

    /// <summary>
    /// Comparer for List.Sort: negative, zero or positive by day. List.Sort is not stable, so
    /// entries with equal days have no guaranteed order.
    /// </summary>
    private int SortItemDays(TimeBuyItem smL, TimeBuyItem smR)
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
        // Repositions now and also sets repositionNow, so NGUI lays the grid out again on its next
        // update. That second pass picks up children added since.
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }

}
