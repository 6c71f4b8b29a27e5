/*
 * Fills an expense-gift activity panel from a server response. It shows the activity's start and
 * end dates inside NGUI colour markup and sorts the gift entries by ascending cost. Each entry is
 * paired with the first purchase record that has the same id, and entries with no such record are
 * dropped. One drag item per pair is then spawned into the grid by a coroutine run on GameMain.
 */
using com.torlebex.xxjn.proto;
using System.Collections;
using UnityEngine;

public class AcExpenseGiftPanel : MonoBehaviour
{
    public UILabel labStartTime;
    public ActExpenseGiftItemPanel curExpenseGiftItem;
    public UIGrid grid;         //装物品的gridgo
    public UILabel desc;
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime startTimeTemp = new MyDateTime(startTime);
        MyDateTime endAtTemp = new MyDateTime(endAt);
        string tempString = "[00ff2a]" + startTimeTemp.time.Year + "." +
                                          startTimeTemp.time.Month + "." +
                                          startTimeTemp.time.Day + "-" +
                                          endAtTemp.time.Year + "." +
                                          endAtTemp.time.Month + "." +
                                          endAtTemp.time.Day +
                                          "[-]";
        labStartTime.text = tempString;
    }

    public void OnResponseExpenseGift(GetCostGiftResponse res)
    {
        SetStartTime(res.start, res.end);
        // Sorts the response's own list in place, so callers holding res see the new order.
        res.entrys.Sort(SortItemDays);
        ArrayList expenseList = new ArrayList();
        foreach (CostGiftItem item in res.entrys)
        {
            foreach (RoleBuy roleBuy in res.role_buy)
            {
                if (roleBuy.entry_id == item.id)
                {
                    // Each row is an object array of entry, purchase record, this panel and
                    // res.cost_diamond, and the spawned item must read them in that order.
                    expenseList.Add(new object[] { item, roleBuy, this, res.cost_diamond });
                    break;
                }
            }
        }
        string registPanel = UI.DragItem.actExpenseGift;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, expenseList, registPanel));
    }
    /// <summary>
    /// Ascending comparer: costs 300 and 100 return 1, so the 100 entry comes first, and equal
    /// costs return 0.
    /// </summary>
    private int SortItemDays(CostGiftItem smL, CostGiftItem smR)
    {
        if (smL.cost > smR.cost)
            return 1;
        else if (smL.cost == smR.cost)
            return 0;
        return -1;
    }
    /// <summary>
    /// Calls Reposition, then sets repositionNow so the grid lays out again on its next update, and
    /// marks the grid dirty.
    /// </summary>
    void flushGrid(UIGrid grid)
    {
        grid.Reposition();

        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }
}
