/*
 * Requests the recharge-gift data when started. InitView turns a GetRechargeGiftResponse into list
 * rows ordered claimable, then not yet reached, then already claimed, each group ascending by
 * cost. showRewardTip opens a reward panel for currentVo, which has to be set beforehand.
 */
using UnityEngine;
using System.Collections;
using CyraNia.Resource;
using System;
using net;
using com.torlebex.xxjn.proto;
using CyraNia;


/**
   累充奖励面板
*/
public class accumulativeRechargePanel : MonoBehaviour {

	public UIGrid grid;

	public RechargeGiftItem currentVo;
	public GetRechargeGiftResponse unit;

	void OnEnable()
	{

	}

	// Use this for initialization
	void Start () {
	
		Core.GGameMsgProcess.GetInstance().SendRechargeGiftMessage ();
	}
	
	public void OnDisable()
	{

	}

	/*
	  初始化面板
	 */
	public void InitView( GetRechargeGiftResponse res )
	{
		unit = res;

		// Sorting first is what keeps each of the three groups ascending by cost, since items are
		// appended in this order.
		unit.entrys.Sort(compare);

		ArrayList list1 = new ArrayList ();
		ArrayList list2 = new ArrayList ();
		ArrayList list3 = new ArrayList ();


		foreach (RechargeGiftItem unit_ in unit.entrys)
		{

			// An entry is reachable once recharge_rmb is at least its cost. A reachable entry with
			// no matching role_buy record is added to no list and so is not shown.
			if (unit.recharge_rmb < unit_.cost)
			{
				list2.Add (new accumulativeRechargeInfo (){
					unit = unit_,
					alreadyCharge =  unit.recharge_rmb
				});
			}
			else
			{
				foreach ( RoleBuy  buy in unit.role_buy)
				{
					if (unit_.id == buy.entry_id)
					{
						if (buy.buy)
						{
							list3.Add (new accumulativeRechargeInfo (){
								unit = unit_,
								alreadyCharge =  unit.recharge_rmb,
								state = accumulativeRechargeInfo.AccumulativeRechargeState.ALREADY_GET
							});
						}
						else
						{
							list1.Add (new accumulativeRechargeInfo (){
								unit = unit_,
								alreadyCharge =  unit.recharge_rmb,
								state = accumulativeRechargeInfo.AccumulativeRechargeState.CAN_GET_NO_GET
							});
						}
						// Stops at the first role_buy record matching the entry id, so a duplicate
						// record is ignored.
						break;
					}
				}
			}
		}

		// Appending to list1 yields the final order: with 200 recharged and entries costing 100
		// (claimed), 150 (unclaimed) and 300, the rows come out 150, 300, 100.
		foreach (accumulativeRechargeInfo u in list2)
		{
			list1.Add(u);
		}

		foreach (accumulativeRechargeInfo u in list3)
		{
			list1.Add (u);
		}

		string itemName = UI.DragItem.accumulativeRecharge;
		GameMain.Instance.StartCoroutine (NGUITools.SpawnDragItems (grid, list1, itemName, 1));
	}

	/// <summary>
	/// Orders by cost ascending: negative when item1 costs less, 0 on equal cost, positive when it
	/// costs more.
	/// </summary>
	public int compare(  RechargeGiftItem item1 , RechargeGiftItem item2 )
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

	public void showRewardTip()
	{
	
		// Builds the same drop list as the row's showRewardList, but from currentVo: items get
		// type 0, equips get type 3, and non-positive counts show as 0.
		CommonReward commonReward = new CommonReward ();
		
		commonReward.gold = currentVo.gold;
		commonReward.diamond = currentVo.diamond;
		
		if (currentVo.item_1!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = currentVo.item_1,
				num    = 0 < currentVo.item_num_1 ? currentVo.item_num_1 : 0
			});
		}
		
		if (currentVo.item_2!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = currentVo.item_2,
				num    = 0 < currentVo.item_num_2 ? currentVo.item_num_2 : 0
			});
		}
		
		if (currentVo.item_3!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = currentVo.item_3,
				num    = 0 < currentVo.item_num_3 ? currentVo.item_num_3 : 0
			});
		}
		
		if (currentVo.item_4!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = currentVo.item_4,
				num    = 0 < currentVo.item_num_4 ? currentVo.item_num_4 : 0
			});
		}
		
		if (currentVo.item_5!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = currentVo.item_5,
				num    = 0 < currentVo.item_num_5 ? currentVo.item_num_5 : 0
			});
		}
		
		if (currentVo.equip_1!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 3,
				itemId = currentVo.equip_1,
				num    = 0 < currentVo.equip_num_1 ? currentVo.equip_num_1 : 0
			});
		}
		
		if (currentVo.equip_2!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 3,
				itemId = currentVo.equip_2,
				num    = 0 < currentVo.equip_num_2 ? currentVo.equip_num_2 : 0
			});
		}
		
		Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward,null);
	}


	/// 领取
	void  BtnClick( GameObject goObj)
	{
		switch (goObj.name) {

		case "buyBtn":

			break;

		}
	}

}
