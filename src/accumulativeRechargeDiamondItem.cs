/*
 * One row of the cumulative recharge diamond list, filled by InitModel with an
 * accumulativeRechargeDiamondInfo. InitView shows exactly one of the recharge, claim or claimed
 * controls according to the row state, then lays out the reward icons. Claiming first stores the
 * row's RechargeGiftItem on the open accumulativeRechargeDiamondPanel, then sends the request, so
 * that panel's showRewardTip can show what was claimed.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class accumulativeRechargeDiamondItem : DragItemPanel {
	
	public accumulativeRechargeDiamondInfo model;

	public UILabel nameLab;
	public UILabel numLab;
	public GameObject goCharge;
	public GameObject get;
	public GameObject alreadyGet;
	public UIGrid grid;
	
	void Start () 
	{
		UIEventListener.Get (goCharge).onClick += BtnClick;
		UIEventListener.Get (get).onClick += BtnClick;
	}
	
	public override void InitModel(object curargs)
	{
		// curargs must be an accumulativeRechargeDiamondInfo; any other type makes the cast throw.
		model = (accumulativeRechargeDiamondInfo)curargs;
		InitView ();
	}
	
	public void BtnClick(GameObject goObj)
	{
		switch(goObj.name)
		{
		case "goRechargeBtn":
			GameTools.OpenPanelID(PANEL_ID.MainScene_VIPPanel);
			break;
		case "getBtn":
			(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].mRoot.GetComponent<accumulativeRechargeDiamondPanel>()).currentVo = model.unit;
			GGameMsgProcess.GetInstance().SendRechargeGiftItemDiamondMessage(model.unit.id);
			break;
		default:
			break;
		}
	}

	public void InitView()
	{
		nameLab.text = GameTools.GetReplaceStriing (GameTools.GetErrCodeText (3234), model.unit.cost.ToString());
		// Amount still to recharge, clamped at zero. With cost 100 and alreadyCharge 30 it is 70;
		// with alreadyCharge 120 it is 0.
		float alreadyChargeStr = model.unit.cost - model.alreadyCharge > 0 ? model.unit.cost - model.alreadyCharge : 0;
		switch(model.state)
		{
		// Only CANNOT_GET shows the remaining amount; the other two states hide numLab.
		case accumulativeRechargeDiamondInfo.AccumulativeRechargeState.CANNOT_GET:
			numLab.text = GameTools.GetReplaceStriing (GameTools.GetErrCodeText (3235), alreadyChargeStr.ToString());
			goCharge.SetActive(true);
			get.SetActive(false);
			alreadyGet.SetActive(false);
			break;
		case accumulativeRechargeDiamondInfo.AccumulativeRechargeState.CAN_GET_NO_GET:
			numLab.gameObject.SetActive(false);
			goCharge.SetActive(false);
			get.SetActive(true);
			alreadyGet.SetActive(false);
			break;
		case accumulativeRechargeDiamondInfo.AccumulativeRechargeState.ALREADY_GET:
			numLab.gameObject.SetActive(false);
			goCharge.SetActive(false);
			get.SetActive(false);
			alreadyGet.SetActive(true);
			break;
		}
		showRewardList ();
	}

	public void showRewardList()
	{
		CommonReward reward = new CommonReward ();
		reward.gold = model.unit.gold;
		reward.diamond = model.unit.diamond;
		// Each of the five item slots and two equip slots is added only when its id is non-zero,
		// and negative counts become 0. Gold and diamond are copied even when zero.
		if(model.unit.item_1 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = model.unit.item_1, num = model.unit.item_num_1 >= 0 ? model.unit.item_num_1:0});
		}
		if(model.unit.item_2 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = model.unit.item_2, num = model.unit.item_num_2 >= 0 ? model.unit.item_num_2:0});
		}
		if(model.unit.item_3 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = model.unit.item_3, num = model.unit.item_num_3 >= 0 ? model.unit.item_num_3:0});
		}
		if(model.unit.item_4 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = model.unit.item_4, num = model.unit.item_num_4 >= 0 ? model.unit.item_num_4:0});
		}
		if(model.unit.item_5 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = model.unit.item_5, num = model.unit.item_num_5 >= 0 ? model.unit.item_num_5:0});
		}
		if(model.unit.equip_1 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Equip, itemId = model.unit.equip_1, num = model.unit.equip_num_1 >= 0 ? model.unit.equip_num_1:0});
		}
		if(model.unit.equip_2 != 0)
		{
			reward.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Equip, itemId = model.unit.equip_2, num = model.unit.equip_num_2 >= 0 ? model.unit.equip_num_2:0});
		}
		NGUITools.ShowCommonReward(grid,reward);
	}
}
