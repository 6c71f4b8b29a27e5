/*
 * Base class for NGUI confirmation dialogs that let the player pick how many of the selected bag
 * item to act on. InitWidget binds widgets by hierarchy path and routes the slider and all four
 * buttons to scrollChange and BtnClick. OnEnable then rebuilds the model and the view in that
 * order, because FreshView reads the model. The count lives in the model: slider moves, plus and
 * minus clicks and the initial fill all go through SetUseNum, and OnUseNumChanged mirrors the new
 * value into the label and slider. Subclasses supply the confirm action through ShiYongBtnClick.
 */
using UnityEngine;
using JNDebugger;

public abstract  class MainScene_BaseUseConfirmPanel : PanelUnit
{
   
  
	/// <summary>
	/// Rebuilt on every enable by FreshModel; it holds the selected stack, its config record, the
	/// maximum count and the current count.
	/// </summary>
	public UseConfirmModel model;

    public UILabel itemName;
    public UILabel hasNum;

    public UILabel curUseNum;
    public UISlider useSlider;

    public GameObject btnBack;
    public GameObject btnOK;

    public GameObject addNumBtn;
    public GameObject reduceNumBtn;

   
    public override void InitWidget()
    {
        itemName = mRoot.transform.Find("GameObject/Sprite/ItemName").GetComponent<UILabel>();
        hasNum = mRoot.transform.Find("GameObject/Sprite/ItemName/hasNum").GetComponent<UILabel>();

        curUseNum = mRoot.transform.Find("GameObject/Sprite/GameObject/curUseNum").GetComponent<UILabel>();
        useSlider = mRoot.transform.Find("GameObject/Sprite/GameObject/useSlider").GetComponent<UISlider>();

        btnBack = mRoot.transform.Find("GameObject/Sprite/quxiaoB").gameObject;
        btnOK = mRoot.transform.Find("GameObject/Sprite/shiYongB").gameObject;

        addNumBtn = mRoot.transform.Find("GameObject/Sprite/GameObject/addNumBtn").gameObject;
        reduceNumBtn = mRoot.transform.Find("GameObject/Sprite/GameObject/reduceNumBtn").gameObject;


            // Slider drags and the four buttons all feed one count; the buttons share BtnClick,
            // which tells them apart by GameObject name.
            EventDelegate.Add(useSlider.onChange, scrollChange);

            UIEventListener.Get(btnBack.gameObject).onClick += BtnClick;
            UIEventListener.Get(btnOK.gameObject).onClick += BtnClick;
            UIEventListener.Get(addNumBtn.gameObject).onClick += BtnClick;
            UIEventListener.Get(reduceNumBtn.gameObject).onClick += BtnClick;
    }

    
    public override void OnEnable()
    {
    	
		// The model must come first, since FreshView dereferences model.curSelectItem and
		// model.useNum.
		FreshModel ();
        
        FreshView();
    }

    public virtual void FreshModel()
    {

		model = new UseConfirmModel ();
		PackageModel mode =  GameMain.Instance.dataPool.packageModel;
		// The selection is read from whichever bag tab is active in the package model.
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
		    case BagTabType.qianghuashi:
			model.curSelectItem = mode.strongFossilTabSelect;
			break;
		}

		model.vo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo (model.curSelectItem.itemId);
		// The count can go as high as the whole stack held.
		model.maxUseNum = model.curSelectItem.num;
		

		// Subscribed before the initial SetUseNum, so the change that call reports reaches the
		// label and slider.
		model.useNumChangeSignal += OnUseNumChanged;
		
		// The dialog opens with the full stack chosen.
		model.SetUseNum (useSlider, model.maxUseNum);
		
    }

    public virtual void BtnClick(GameObject goObj)
    {
        // Cases match GameObject names in the prefab, so renaming those objects stops the matching
        // button from doing anything.
        switch (goObj.name)
        {
            case "quxiaoB":
                GameTools.ClosePanelID(panelId);
                break;
            case "shiYongB":

                ShiYongBtnClick();

                break;
            case "addNumBtn":

                // Plus and minus step by one; the clicked button's collider is passed as the
                // sender.
                model.SetUseNum(goObj.GetComponent<BoxCollider>(), model.useNum + 1);

                break;
            case "reduceNumBtn":

                model.SetUseNum(goObj.GetComponent<BoxCollider>(), model.useNum - 1);
                break;
        }
    }

    public virtual void scrollChange()
    {
        // The slider position is scaled to a count. For example, maxUseNum 10 at value 0.34 gives
        // RoundToInt(3.4) = 3.
        int num = Mathf.RoundToInt(model.maxUseNum * useSlider.value);

		
        model.SetUseNum(useSlider, num);
        
    }

    public virtual void FreshView()
    {
       
        int itemId = model.curSelectItem.itemId;


		// Slot view[0] renders the item icon from an ItemDrop built from the selected stack.
		basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(new object[]{BoxRewardType.item,new com.torlebex.xxjn.proto.ItemDrop{ type = 0, itemId = model.curSelectItem.itemId,num=model.curSelectItem.num}});


		var itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(itemId);

        itemName.text = itemVo.name;
		// Text 8137 is filled with the held count.
		hasNum.text = GameTools.GetErrCodeText(8137,new string[]{ model.curSelectItem.num.ToString() });
        curUseNum.text = model.useNum + "";

	
    }


	public virtual void OnUseNumChanged(Component sender,int oldValue,int newValue)
	{
        curUseNum.text = newValue + "";

        // Keeps the slider in step when the count changes from the buttons. For example, 3 of 10
        // sets the value to 0.3.
        useSlider.value = (float)newValue / (float)model.maxUseNum;
    }

    /// <summary>
    /// Sends the confirmed action; each subclass decides which request goes out.
    /// </summary>
    public abstract void ShiYongBtnClick();
}
