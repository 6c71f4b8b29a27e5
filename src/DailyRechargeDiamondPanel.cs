/*
 * Lists the daily recharge tiers against one day's recharge total. Start requests the state, and
 * InitView receives the response, sorts the tiers by rmb_cost and spawns one drag row per tier
 * through NGUITools.SpawnDragItems. Each row gets a dailyRechargeDiamondInfo carrying the tier,
 * the amount already recharged and a claim state. A row writes currentVo just before it sends a
 * claim request, and showRewardTip reads it to show that tier's reward.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using System.Collections;
using UnityEngine;
using static UI;

/// <summary>
/// 今日充值面板
/// </summary>
public class DailyRechargeDiamondPanel : MonoBehaviour
{

    public UIGrid grid;
    public DailyTotalRechargeItem currentVo;
    public GetDailyTotalRechargeGiftResponse unit;

    void OnEnable()
    {

    }

    void Start()
    {
        
        GGameMsgProcess.GetInstance().SendGetDailyRechargeStateDiamondPacket();
    }



    public void OnDisable()
    {
    }

    public void InitView(GetDailyTotalRechargeGiftResponse res)
    {
        unit = res;
        unit.entrys.Sort(compare);
        ArrayList tempList = new ArrayList();
        ArrayList tempList1 = new ArrayList();
        ArrayList tempList2 = new ArrayList();
        // Tiers above recharge_rmb keep the default CANNOT_GET state. A reached tier takes its
        // state from the matching role_buy record, and a reached tier with no matching record gets
        // no row.
        foreach (DailyTotalRechargeItem item in unit.entrys)
        {
            if (unit.recharge_rmb < item.rmb_cost)
            {
                dailyRechargeDiamondInfo aa = new dailyRechargeDiamondInfo();
                aa.unit = item;
                aa.alreadyCharge = unit.recharge_rmb;
                
                tempList1.Add(aa);
            }
            else
            {
                foreach (RoleBuy roleBuy in unit.role_buy)
                {
                  
                    if (item.id == roleBuy.entry_id)
                    {
                        if (roleBuy.buy)
                        {
                            dailyRechargeDiamondInfo aa = new dailyRechargeDiamondInfo();
                            aa.unit = item;
                            
                            aa.alreadyCharge = unit.recharge_rmb;

                            aa.state = dailyRechargeDiamondInfo.DailyRechargeState.ALREADY_GET;
                            tempList2.Add(aa);
                        }
                        else
                        {
                            dailyRechargeDiamondInfo aa = new dailyRechargeDiamondInfo();
                            aa.unit = item;
                            
                            aa.alreadyCharge = unit.recharge_rmb;
                            aa.state = dailyRechargeDiamondInfo.DailyRechargeState.CAN_GET_NO_GET;
                            tempList.Add(aa);
                        }
                        // The search stops at the first role_buy record carrying this tier's id.
                        break;
                    }
                }
            }

        }
        // Rows are ordered claimable first, then not yet reached, then claimed, each group
        // ascending by cost. With recharge_rmb 30 and tiers 6 (bought), 30 and 68, the order is
        // 30, 68, 6.
        foreach (dailyRechargeDiamondInfo info in tempList1)
        {
            tempList.Add(info);
        }
        foreach (dailyRechargeDiamondInfo info in tempList2)
        {
            tempList.Add(info);
        }

        string weight = DragItem.dailyRechargeDiamond;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, tempList, weight, 1f));

    }

    /// <summary>
    /// This is an ascending comparison on rmb_cost for List.Sort. Equal costs return 0.
    /// </summary>
    public int compare(DailyTotalRechargeItem item1, DailyTotalRechargeItem item2)
    {
        if (item1.rmb_cost > item2.rmb_cost)
        {
            return 1;
        }
        else if (item1.rmb_cost == item2.rmb_cost)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Gold and diamond are always copied. Each of the four item slots is added as a type 0 drop
    /// only when its id is nonzero, and negative counts become 0.
    /// </summary>
    public void showRewardTip()
    {
        CommonReward reward = new CommonReward();
        reward.gold = currentVo.gold;
        reward.diamond = currentVo.diamond;
        if (currentVo.item_1 != 0)
            reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_1,
                num = currentVo.item_num_1 >= 0 ? currentVo.item_num_1 : 0,
            });
        if (currentVo.item_2 != 0)
            reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_2,
                num = currentVo.item_num_2 >= 0 ? currentVo.item_num_2 : 0,
            });
        if (currentVo.item_3 != 0)
            reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_3,
                num = currentVo.item_num_3 >= 0 ? currentVo.item_num_3 : 0,
            });
        if(currentVo.item_4 != 0)
            reward.item.Add(new ItemDrop()
            {
                type = 0,
                itemId = currentVo.item_4,
                num = currentVo.item_num_4 >= 0 ? currentVo.item_num_4 : 0,
            });
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "buyBtn":
                break;
        }
    }

}

/// <summary>
/// This is the row model handed to each spawned row as an object. state stays CANNOT_GET, the first
/// enum value, unless InitView sets it.
/// </summary>
public class dailyRechargeDiamondInfo
{
    public DailyTotalRechargeItem unit;
    public float alreadyCharge;

    public DailyRechargeState state;

    public enum DailyRechargeState
    {
        CANNOT_GET,             //不可领取
        CAN_GET_NO_GET,         //可以领取 但是没有领取
        ALREADY_GET             //已经领取
    }

}
