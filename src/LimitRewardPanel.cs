/*
 * Shows the cumulative recharge reward event. Start asks the server for gift data and makes
 * btnMark close the panel. InitView, given that data, writes the date range, starts a countdown
 * and spawns one grid entry per gift tier. Tiers are sorted by cost, then split by whether
 * recharge_rmb has reached the cost and whether the matching role_buy flag says the tier was
 * taken. EndTime re-arms the countdown when it expires, and showRewardTip turns currentVo into a
 * reward popup.
 */
using System;
using System.Collections;
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
using static UI;

public class LimitRewardPanel : MonoBehaviour {

    public UILabel actTime;
    public TimeWarch countDownTime;
    public GameObject btnMark;
    public UIGrid grid;
    /// <summary>
    /// Read by showRewardTip; nothing in this class assigns it.
    /// </summary>
    public RechargeGiftItem currentVo;
    /// <summary>
    /// Kept so that EndTime can recompute the countdown from the same start and end values.
    /// </summary>
    public com.torlebex.xxjn.proto.GetRechargeGiftResponse unit;

    void Start()
    {
        GGameMsgProcess.GetInstance().SendRechargeGiftMessage();
        UIEventListener.Get(btnMark).onClick = delegate(GameObject go)
        {
            GameTools.ClosePanelIDManage(PANEL_ID.LimitRecharge);
        };
    }


    public void InitView(com.torlebex.xxjn.proto.GetRechargeGiftResponse res)
    {
        unit = res;
        DateTime startDate = GameTools.GetDateTimeFromNeedServerTime(res.start);
        DateTime endData = GameTools.GetDateTimeFromNeedServerTime(res.end);
        // Message 3237 gets start month, start day, end month and end day, in that order.
        actTime.text = GameTools.GetErrCodeText(3237, startDate.Month.ToString(), startDate.Day.ToString(), endData.Month.ToString(), endData.Day.ToString());
        // The timer shows only the part of a day left: TotalSeconds is cast to int and then
        // reduced mod 86400, while whole days go into the text. For example, 3 days 2 hours left
        // is 266400 s, so the timer gets 7200 s and message 3238 gets "3"; EndTime is the expiry
        // callback.
        countDownTime.SetIntervalTime((int)(endData - GameTools.GetDateTimeFromServerTime()).TotalSeconds % 86400, EndTime, GameTools.GetErrCodeText(3238, (endData - GameTools.GetDateTimeFromServerTime()).Days.ToString()));
        // Sorts ascending by cost via compare, so each group built below keeps cheapest-first
        // order.
        unit.entrys.Sort(compare);
        ArrayList itemList1 = new ArrayList();
        ArrayList itemList2 = new ArrayList();
        ArrayList itemList3 = new ArrayList();
        foreach (RechargeGiftItem vo in unit.entrys)
        {
            // Tiers not yet reached go to itemList2 with state left at its default; reached tiers
            // need a role_buy entry to be shown.
            if (unit.recharge_rmb < vo.cost)
            {
                accumulativeRechargeInfo info3 = new accumulativeRechargeInfo();
                info3.unit = vo;
                info3.alreadyCharge = unit.recharge_rmb;
                itemList2.Add(info3);
            }
            else
            {
                // Only the first matching role_buy entry counts, and a reached tier with no
                // matching entry is not shown at all.
                foreach (com.torlebex.xxjn.proto.RoleBuy buyState in unit.role_buy)
                {
                    if (vo.id == buyState.entry_id)
                    {
                        if (buyState.buy == true)
                        {
                            accumulativeRechargeInfo info2 = new accumulativeRechargeInfo();
                            info2.unit = vo;
                            info2.alreadyCharge = unit.recharge_rmb;
                            info2.state = accumulativeRechargeInfo.AccumulativeRechargeState.ALREADY_GET;
                            itemList3.Add(info2);
                        }
                        else
                        {
                            accumulativeRechargeInfo info1 = new accumulativeRechargeInfo();
                            info1.unit = vo;
                            info1.alreadyCharge = unit.recharge_rmb;
                            info1.state = accumulativeRechargeInfo.AccumulativeRechargeState.CAN_GET_NO_GET;
                            itemList1.Add(info1);
                        }
                        break;
                    }
                }
            }
        }


        // The final order is claimable, then not reached, then claimed.
        foreach (object i in itemList2)
        {
            itemList1.Add(i);
        }
        foreach (object i in itemList3)
        {
            itemList1.Add(i);
        }

        string _path = DragItem.accumulativeRecharge;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, itemList1, _path));
    }
    /// <summary>
    /// Timer expiry callback: recomputes the day remainder and day count from the stored response
    /// with the same formula as InitView and passes itself again as the callback.
    /// </summary>
    private void EndTime()
    {
        DateTime startDate = GameTools.GetDateTimeFromNeedServerTime(unit.start);
        DateTime endData = GameTools.GetDateTimeFromNeedServerTime(unit.end);
        countDownTime.SetIntervalTime((int)(endData - GameTools.GetDateTimeFromServerTime()).TotalSeconds % 86400, EndTime, GameTools.GetErrCodeText(3238, (endData - GameTools.GetDateTimeFromServerTime()).Days.ToString()));
    }

    /// <summary>
    /// Comparison for List.Sort: returns negative, zero or positive as item1.cost is lower, equal
    /// or higher, which gives ascending cost.
    /// </summary>
    public int compare(RechargeGiftItem item1, RechargeGiftItem item2)
    {
        if (item1.cost > item2.cost)
        {
            return 1;
        }
        else if (item1.cost == item2.cost)
        {
            return 0;

        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Collects gold, diamond, up to five items and two equips from currentVo. A zero id skips its
    /// slot and a negative count becomes 0.
    /// </summary>
    public void showRewardTip()
    {

        com.torlebex.xxjn.proto.CommonReward reward = new com.torlebex.xxjn.proto.CommonReward();
        reward.gold = currentVo.gold;
        reward.diamond = currentVo.diamond;
        if (currentVo.item_1 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = currentVo.item_1,
                num = (currentVo.item_num_1 >= 0 ? currentVo.item_num_1 : 0)
            });
        }
        if (currentVo.item_2 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = currentVo.item_2,
                num = (currentVo.item_num_2 >= 0 ? currentVo.item_num_2 : 0)
            });
        }
        if (currentVo.item_3 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = currentVo.item_3,
                num = (currentVo.item_num_3 >= 0 ? currentVo.item_num_3 : 0)
            });
        }
        if (currentVo.item_4 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = currentVo.item_4,
                num = (currentVo.item_num_4 >= 0 ? currentVo.item_num_4 : 0)
            });
        }
        if (currentVo.item_5 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = currentVo.item_5,
                num = (currentVo.item_num_5 >= 0 ? currentVo.item_num_5 : 0)
            });
        }
        if (currentVo.equip_1 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Equip,
                itemId = currentVo.equip_1,
                num = (currentVo.equip_num_1 >= 0 ? currentVo.equip_num_1 : 0)
            });
        }
        if (currentVo.equip_2 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Equip,
                itemId = currentVo.equip_2,
                num = (currentVo.equip_num_2 >= 0 ? currentVo.equip_num_2 : 0)
            });
        }
        // The finished reward goes to the scene manager's command panel for display.
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);

    }

}
