/*
 * Sell dialog built on the shared count picker. As the count changes it shows the sale total and
 * the currency icon. Confirming sends a sell request for that count of the selected stack, and the
 * sell response shows the amount earned and closes the panel. Items whose config type is 23 are
 * priced in gaodaMetal with their own texts; all others are priced in gold.
 */
using UnityEngine;
using JNDebugger;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class MainScene_SellItemPanel : MainScene_BaseUseConfirmPanel
{
	public MainScene_SellItemPanel () : base()
	{
	}

	/// <summary>
	/// The label and sprite come from the prefab's basePanel slots and are looked up on each
	/// access.
	/// </summary>
	public UILabel sellLabel{ get {return  basePanel.label[0]; }}
	public UI2DSprite moneyIcon{ get {return  basePanel.sprite[0]; }}

	public override	void OnDisable ()
	{
		// Clears the currency icon so a later opening does not start with the previous sprite.
		moneyIcon.sprite2D = null;
	}


	public override void InitWidget ()
	{
		base.InitWidget ();

	}
	
	protected override void OnAddListener ()
	{
		GameMain.Instance.evt.AddListener (Opcodes.RESPONSE_SELLITEM, resp_onSell);
	}
	
	protected override void OnRemoveListener ()
	{
		GameMain.Instance.evt.RemoveListener (Opcodes.RESPONSE_SELLITEM, resp_onSell);
	}

	public override void ShiYongBtnClick ()
	{
		SellItemPacket uitem = new  SellItemPacket();

		SellItemUnit unit = new SellItemUnit ();
		unit.id = model.curSelectItem.id;
		unit.num = model.useNum;
		
		// A sell request takes a list of units; one entry is added for the selected stack.
		uitem.data.item.Add(unit);
		
		GameMain.Instance.Send(uitem);
		
	}

	public override void OnUseNumChanged (Component sender, int oldValue, int newValue)
	{
		Debugger.Log(" OnUseNumChanged "+newValue*model.vo.sell_price);
		// The base call updates the count label and slider before the price text is written.
		base.OnUseNumChanged (sender, oldValue, newValue);

		var searchItem = Singleton<StaticDataPool>.Instance.configItemPool._datapool.Find (t => t.id == model.curSelectItem.itemId);

		if (searchItem.type == 23) {
			// The total is the count times the config sell_price. For example, 4 at 25 shows 100.
			sellLabel.text = GameTools.GetErrCodeText(3046,new string[]{(newValue*model.vo.sell_price).ToString()});
			GameTools.ShowMoneyIcon(moneyIcon,MoneyType.gaodaMetal);
		} else {
			sellLabel.text = GameTools.GetErrCodeText(3047,new string[]{(newValue*model.vo.sell_price).ToString()});
			GameTools.ShowMoneyIcon(moneyIcon,MoneyType.gold);

		}
	}



	private void resp_onSell(object obj)
	{
		Debugger.Log (" resp_onSell ");
		var searchItem = Singleton<StaticDataPool>.Instance.configItemPool._datapool.Find (t => t.id == model.curSelectItem.itemId);
		
		if (searchItem.type == 23) {
			// The earned amount is the chosen count times the cached stack's sellPrice.
			var money =  model.useNum * model.curSelectItem.sellPrice;

			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3045,new string[]{money.ToString()}),0,false);
			Debugger.Log("卖出成功 获得合金 "+money);

		}else
		{
			var gold = model.useNum * model.curSelectItem.sellPrice;
			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3048,new string[]{gold.ToString()}),0,false);
			Debugger.Log("卖出成功 获得金币 "+gold);
		}
		
		GameTools.ClosePanelID(panelId);
	}
}
