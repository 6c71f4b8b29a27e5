/*
 * Fills the recharge-gift activity panel from a server response, following the same path as the
 * expense-gift panel. It shows the date range in green markup and sorts entries by cost. Each
 * entry is matched with the first purchase record that has its id. Each match becomes a typed
 * ActRechargeGiftItemInfo that carries res.recharge_rmb as currDiamondNum, and these are spawned
 * into the grid by a coroutine.
 */
using com.torlebex.xxjn.proto;
using System.Collections;
using UnityEngine;

public class AcRechargeAndExpensePanel : MonoBehaviour
{

    public UILabel labStartTime;

    public ActRechargeGiftItemPanel rechargeGiftPanel;
    public ActRechargeGiftItemPanel curRechargeGiftItem;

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

    /// <summary>
    /// Returns 1, 0 or -1 by cost, so entries with costs 50, 10 and 30 end up ordered 10, 30, 50.
    /// </summary>
    private int SortItemDays(RechargeGiftItem smL, RechargeGiftItem smR)
    {
        if (smL.cost > smR.cost)
            return 1;
        else if (smL.cost == smR.cost)
            return 0;
        return -1;
    }

    public void OnResponseRechargeGift(GetRechargeGiftResponse res)
    {
        SetStartTime(res.start, res.end);
        res.entrys.Sort(SortItemDays);
        ArrayList rechargeList = new ArrayList();
        foreach (RechargeGiftItem item in res.entrys)
        {
            foreach (RoleBuy roleBuy in res.role_buy)
            {
                // Only the first matching purchase record is used because of the break, and an
                // entry with no record is never shown.
                if (roleBuy.entry_id == item.id)
                {
                    rechargeList.Add(new ActRechargeGiftItemInfo { item = item, currDiamondNum = res.recharge_rmb, parentPanel = this, roleBuy = roleBuy });
                    break;
                }
            }
        }

        string registPanel = UI.DragItem.actRechargeAndExpenseGiftItem;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, rechargeList, registPanel));
    }
}
