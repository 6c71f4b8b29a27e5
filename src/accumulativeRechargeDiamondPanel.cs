/*
 * Requests the cumulative recharge gift list on Start. InitView orders the entries into claimable,
 * then not yet reached, then claimed, each group in ascending cost. It spawns the rows from that
 * list through a coroutine run on GameMain. currentVo is set by a row's claim click and read by
 * showRewardTip.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using Core;

public class accumulativeRechargeDiamondPanel : MonoBehaviour {
	public UIGrid grid;

	public RechargeGiftItem currentVo;
	public GetRechargeGiftResponse unit;

	void OnEnable()
	{
	}
	
	void Start()
	{
		GGameMsgProcess.GetInstance().SendRechargeGiftDiamondMessage();
	}

    public void OnDisable()
    {
    }

	public void InitView(GetRechargeGiftResponse res)
	{
		unit = res;	
		// Sorts the response list in place by ascending cost. List.Sort is not stable, so entries
		// with equal cost may appear in any order.
		unit.entrys.Sort (compare);
		ArrayList list = new ArrayList();

		ArrayList notGetCannt = new ArrayList();
		ArrayList alreadyGetListt = new ArrayList();
		foreach(var item in unit.entrys)
		{
			// Entries above the recharge total are not yet reached. With recharge_rmb 50 and costs
			// 30, 60 and 100, only 30 is checked against role_buy; 60 and 100 go to notGetCannt.
			if(unit.recharge_rmb < item.cost)
			{
				notGetCannt.Add(new accumulativeRechargeDiamondInfo{
					unit = item,
					alreadyCharge = unit.recharge_rmb
				});
			}else
			{
				// The first role_buy with a matching entry_id decides the state. A reached entry
				// with no match gets no row at all.
				foreach(RoleBuy roteleItem in unit.role_buy)
				{
					if(item.id == roteleItem.entry_id)
					{
						if(roteleItem.buy == true)
						{
							alreadyGetListt.Add(new accumulativeRechargeDiamondInfo{
								unit = item,
								alreadyCharge = unit.recharge_rmb,
								state = accumulativeRechargeDiamondInfo.AccumulativeRechargeState.ALREADY_GET
							});
						}else
						{
							list.Add(new accumulativeRechargeDiamondInfo{
								unit = item,
								alreadyCharge = unit.recharge_rmb,
								state = accumulativeRechargeDiamondInfo.AccumulativeRechargeState.CAN_GET_NO_GET
							});
						}
						break;
					}
				}
			}
		}
		// Not-reached rows are appended after the claimable ones, and claimed rows after those.
		foreach(var item in notGetCannt)
		{
			list.Add(item);
		}
		foreach(var item in alreadyGetListt)
		{
			list.Add(item);
		}
		{
			string item = UI.DragItem.accumulativeRechargeDiamond;
			// The coroutine runs on GameMain, so spawning continues even if this panel is disabled
			// in the meantime.
			GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems (grid, list,item,1.0f));
		}
	}

	/// <summary>
	/// Comparison for ascending cost: returns 1, 0 or -1.
	/// </summary>
	public int compare(RechargeGiftItem item1,RechargeGiftItem item2){
		if (item1.cost > item2.cost) {
			return 1;
		} else if (item1.cost == item2.cost) {
			return 0;
		} else {
			return -1;
		}
	}

	/// <summary>
	/// Builds the same reward as the row's showRewardList, but from currentVo, and shows it as a
	/// popup after a claim.
	/// </summary>
	public void showRewardTip()
	{
		CommonReward reward = new CommonReward ();
		reward.gold = currentVo.gold;
		reward.diamond = currentVo.diamond;
		if(currentVo.item_1 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = currentVo.item_1, num = currentVo.item_num_1 >= 0 ? currentVo.item_num_1:0});
		}
		if(currentVo.item_2 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = currentVo.item_2, num = currentVo.item_num_2 >= 0 ? currentVo.item_num_2:0});
		}
		if(currentVo.item_3 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = currentVo.item_3, num = currentVo.item_num_3 >= 0 ? currentVo.item_num_3:0});
		}
		if(currentVo.item_4 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = currentVo.item_4, num = currentVo.item_num_4 >= 0 ? currentVo.item_num_4:0});
		}
		if(currentVo.item_5 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = currentVo.item_5, num = currentVo.item_num_5 >= 0 ? currentVo.item_num_5:0});
		}
		if(currentVo.equip_1 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Equip, itemId = currentVo.equip_1, num = currentVo.equip_num_1 >= 0 ? currentVo.equip_num_1:0});
		}
		if(currentVo.equip_2 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Equip, itemId = currentVo.equip_2, num = currentVo.equip_num_2 >= 0 ? currentVo.equip_num_2:0});
		}
		Singleton<SceneMgr>.Instance.CreateCommandPanel(reward,null);
	}
	private void BtnClick(GameObject goObj)
	{
		switch(goObj.name)
		{
		case "buyBtn":
			break;
		default:
			break;
		}
	}

}
