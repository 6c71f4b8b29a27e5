/*
 * Fills one row of the cumulative recharge list from an accumulativeRechargeInfo: a cost title, a
 * remaining-amount label, one of three state widgets and a reward grid. InitModel stores the model
 * and calls InitView, which picks widgets by state and then builds the rewards in showRewardList.
 * Both buttons route through BtnClick by GameObject name.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;

public class accumulativeRechargeItem : DragItemPanel
{

	public  accumulativeRechargeInfo model;


	public UILabel nameLab;                                         //  标题标签
	public UILabel numLab;                                          //  累计XX钻


	public GameObject goCharge;                                     //  去充值
	public GameObject get;                                                 //   领取
	public GameObject alreadyGet;                                   //  已领取标识


	public UIGrid grid;


	void Start()
	{
		UIEventListener.Get (goCharge).onClick += BtnClick;
		UIEventListener.Get (get).onClick += BtnClick;
	}

	public override void InitModel (object curargs)
	{
		model = (accumulativeRechargeInfo)curargs;
		InitView ();
	}

	// 去充值  领取  
	public  void BtnClick(GameObject goObj)
	{
		switch (goObj.name) {

		case "goRechargeBtn":

		         GameTools.OpenPanelID (PANEL_ID.MainScene_VIPPanel, null);
		         break;

		case "getBtn":               // 领取

			 ((LimitRewardPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].mRoot.GetComponent<LimitRewardPanel>()).currentVo = model.unit;

			     Core.GGameMsgProcess.GetInstance().SendRechargeGiftItemMessage(model.unit.id);
		         break;

		}

	}


	public void  InitView()
	{
		nameLab.text = GameTools.GetReplaceStriing( GameTools.GetErrCodeText(2027) , new string[]{model.unit.cost.ToString()}); 
		// Remaining amount, clamped at zero once the target is reached: cost 300 with 120 already
		// charged gives 180, while 350 charged gives 0.
		float num =  model.unit.cost - model.alreadyCharge > 0 ? model.unit.cost - model.alreadyCharge : 0; 
	

		switch (model.state) {

		case accumulativeRechargeInfo.AccumulativeRechargeState.CANNOT_GET:

			numLab.text = GameTools.GetReplaceStriing( GameTools.GetErrCodeText(2028) , new string[]{num.ToString()}); 

			goCharge.SetActive(true);
			get.SetActive(false);
			alreadyGet.SetActive(false);

			break;

		case accumulativeRechargeInfo.AccumulativeRechargeState.CAN_GET_NO_GET:

			// numLab is hidden in the two reachable states; only CANNOT_GET writes the remaining
			// amount into it.
			numLab.gameObject.SetActive(false);   // 隐藏  累计XX钻

			goCharge.SetActive(false);
			get.SetActive(true);
			alreadyGet.SetActive(false);

			break;


		case accumulativeRechargeInfo.AccumulativeRechargeState.ALREADY_GET:

			numLab.gameObject.SetActive(false);    // 隐藏累计XX钻

			goCharge.SetActive(false);
			get.SetActive(false);
			alreadyGet.SetActive(true);

			break;


		}

		showRewardList ();
	}

	/*
	 /// 显示奖励列表
	*/
	public  void showRewardList()
	{
		
		// Gold and diamond are copied as-is. Each of the five item slots and two equip slots is
		// added only when its id is nonzero, so a row shows at most seven drops besides gold and
		// diamond. Items use type 0 and equips use type 3.
		CommonReward commonReward = new CommonReward ();

		commonReward.gold = model.unit.gold;
		commonReward.diamond = model.unit.diamond;

		if (model.unit.item_1!=0)
		{
			// A negative count becomes 0, so -5 shows as 0, while 0 and positive counts pass
			// through unchanged.
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = model.unit.item_1,
				num    = -1 < model.unit.item_num_1 ? model.unit.item_num_1 : 0
			});
		}
		
		if (model.unit.item_2!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = model.unit.item_2,
				num    = -1 < model.unit.item_num_2 ? model.unit.item_num_2 : 0
			});
		}
		
		if (model.unit.item_3!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = model.unit.item_3,
				num    = -1 < model.unit.item_num_3 ? model.unit.item_num_3 : 0
			});
		}
		
		if (model.unit.item_4!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = model.unit.item_4,
				num    = -1 < model.unit.item_num_4 ? model.unit.item_num_4 : 0
			});
		}
		
		if (model.unit.item_5!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 0,
				itemId = model.unit.item_5,
				num    = -1 < model.unit.item_num_5 ? model.unit.item_num_5 : 0
			});
		}
		
		if (model.unit.equip_1!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 3,
				itemId = model.unit.equip_1,
				num    = -1 < model.unit.equip_num_1 ? model.unit.equip_num_1 : 0
			});
		}
		
		if (model.unit.equip_2!=0)
		{
			commonReward.item.Add( new ItemDrop(){
				type = 3,
				itemId = model.unit.equip_2,
				num    = -1 < model.unit.equip_num_2 ? model.unit.equip_num_2 : 0
			});
		}

		NGUITools.ShowCommonReward (grid, commonReward);
	}
}
