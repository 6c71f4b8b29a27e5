/*
 * Confirmation dialog for combining fragments, where the count moves in whole batches of the
 * fragments one result needs. FreshModel reads that batch size from the "num" key of the item
 * config's value2 JSON. It caps the maximum at a whole number of batches and stores the batch size
 * in the HeChengConfirmModel. The buttons, slider and labels then work in those batches.
 * Confirming sends a use-item request for the chosen fragment count, and the use-item response
 * shows a tip and closes the dialog.
 */
using SimpleJSON;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using JNDebugger;

public class MainScene_HeChengConfirmPanel : MainScene_BaseUseConfirmPanel
{
	public MainScene_HeChengConfirmPanel () : base()
    {
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USEITEM, resp_onUse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USEITEM, resp_onUse);
    }

   public override void FreshModel()
    {
		// The subclassed model is required because later code casts model to HeChengConfirmModel
		// to read OneEquipRequireFragmentNum.
		model = new HeChengConfirmModel ();
		PackageModel mode =  GameMain.Instance.dataPool.packageModel;
		switch (mode.curBagTabType) { 
		case BagTabType.item:
			model.curSelectItem = mode.itemTabSelect;
			
			break;
		case BagTabType.equip:
			model.curSelectItem = mode.equipTabSelect;
			
			break;
		case BagTabType.fragment:
			model.curSelectItem = mode.fragmentSelect;
			
			break;
		case BagTabType.drawPic:
			model.curSelectItem = mode.drawTabSelect;
			
			break;
		}

		model.vo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo (model.curSelectItem.itemId);

		// The value2 JSON's "num" is the number of fragments per combined result.
		var json = SimpleJSON.JSONNode.Parse (model.vo.value2);
		int num = json ["num"].AsInt;
		// The cap is the smaller of fragments held and heCheng_equipNum batches, rounded down to a
		// whole batch. With 10 per batch, 23 held and a larger cap, 23 / 10 = 2, and 2 * 10 gives
		// 20.
		model.maxUseNum = (Mathf.Min (model.curSelectItem.num, SystemDataContant.heCheng_equipNum * num) / num) * num;
		
		model.useNumChangeSignal += OnUseNumChanged;
		
		// Same item id as above, so add_num equals num.
		var add_itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo (model.curSelectItem.itemId);
		var add_json = SimpleJSON.JSONNode.Parse (add_itemVo.value2);
		int add_num = add_json ["num"].AsInt;
		
		((HeChengConfirmModel)model).OneEquipRequireFragmentNum = add_num;
		
		// The smallest count is one batch.
		model.minUseNum = add_num;
		
		model.SetUseNum (useSlider, model.maxUseNum);
    }

	public override void BtnClick (GameObject goObj)
	{
		switch (goObj.name)
		{
		case "quxiaoB":
			GameTools.ClosePanelID(panelId);
			break;
		case "shiYongB":
			
			ShiYongBtnClick();
			
			break;
		case "addNumBtn":
			
			
			// Plus and minus move by one batch rather than one fragment.
			int num = model.useNum + ((HeChengConfirmModel)model).OneEquipRequireFragmentNum;
			
			model.SetUseNum(goObj.GetComponent<BoxCollider>(),num);
			
			break;
		case "reduceNumBtn":
			
			
			int num2 = model.useNum - ((HeChengConfirmModel)model).OneEquipRequireFragmentNum;
			
			model.SetUseNum(goObj.GetComponent<BoxCollider>(),num2);
			
			break;
		}

	}

	public override void scrollChange ()
	{

		int num = Mathf.RoundToInt(model.maxUseNum * useSlider.value);
		
		// Snaps the slider count down to a whole batch. For example, 17 with batches of 5 gives
		// 15.
		num = (num/((HeChengConfirmModel)model).OneEquipRequireFragmentNum) * ((HeChengConfirmModel)model).OneEquipRequireFragmentNum;
		
		model.SetUseNum(useSlider,num);

	}

    public override void ShiYongBtnClick()
    {
			
		UseItemPacket uitem = new UseItemPacket();
		uitem.data.id = model.curSelectItem.id;
		// The request carries the fragment count, not the number of results.
		uitem.data.num = model.useNum;
		
		Debugger.Log (uitem.data.id +" uitem.data.num  "+uitem.data.num);
		
		GameMain.Instance.Send(uitem);
		
    }

    public override void FreshView()
    {
        base.FreshView();
		
		int itemId = model.curSelectItem.itemId;
		
	
		var itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(itemId);
		
		itemName.text = itemVo.name;
		hasNum.text = GameTools.GetErrCodeText(8137,new string[]{ model.curSelectItem.num.ToString() });
		// The label shows results, not fragments: 20 fragments at 10 per result reads 2.
		curUseNum.text = (model.useNum/((HeChengConfirmModel)model).OneEquipRequireFragmentNum) + "";
	
    }
    

	public override void OnUseNumChanged (Component sender, int oldValue, int newValue)
	{
		// The label reads model.useNum rather than newValue; the slider still uses newValue over
		// the fragment maximum.
		curUseNum.text = (model.useNum/((HeChengConfirmModel)model).OneEquipRequireFragmentNum) + "";
		
		useSlider.value = (float)newValue / (float)model.maxUseNum;
	}

    private void resp_onUse(object obj)
    {
        // Shows text 8142, then closes the dialog.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8142), 0, false);
            
        GameTools.ClosePanelID(panelId);

    }
}
