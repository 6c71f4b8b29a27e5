/*
 * Use-item dialog built on the shared count picker, with an extra label showing the maximum usable
 * count. For config types 9, 10 and 11 whose value1 names another item, the maximum is also capped
 * by how many of that item the player holds. Confirming sends a use-item request with the chosen
 * count. The response is decoded and either opens a reward panel for those types or shows a plain
 * tip, and the dialog closes.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using JNDebugger;

public class MainScene_UseConfirmPanel : MainScene_BaseUseConfirmPanel
{
    public UILabel maxUseNumLabel;
	public MainScene_UseConfirmPanel () : base()
    {
    }

    

    public override void InitWidget()
    {
        base.InitWidget();

        // Found after base.InitWidget so that the shared widgets are bound first.
        maxUseNumLabel = mRoot.transform.Find("GameObject/Sprite/GameObject/MaxUseNum").GetComponent<UILabel>();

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
		model = new UseConfirmModel ();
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
		model.maxUseNum = model.curSelectItem.num;
		// Types 9, 10 and 11 need a second item, named by value1, to be used.
		if (model.vo.type == 11 || model.vo.type == 9 || model.vo.type == 10) {

			if(model.vo.value1 != 0)
			{
				var configItem = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(model.vo.value1);

				CacheItem materialItem = null;
				// All items are scanned and the last match wins; when none matches, an error is
				// logged and the usable count becomes zero.
				foreach(var item in GameMain.Instance.dataPool.itemsDic.Values)
				{
					if(item.itemId == configItem.id)
					{
						materialItem = item;

					}
				}
				if(materialItem==null)
				{
					Debugger.LogError("this ?!!!!!!!");
				}
				// For example, 8 held and 3 of the required item give a maximum of 3.
				model.maxUseNum = materialItem == null ? 0 : Mathf.Min(materialItem.num,model.maxUseNum);
			}
		}

		model.useNumChangeSignal += OnUseNumChanged;

		model.SetUseNum (useSlider, model.maxUseNum);

    }

    public override void ShiYongBtnClick()
    {

		UseItemPacket uitem = new UseItemPacket();
		uitem.data.id = model.curSelectItem.id;
		uitem.data.num = model.useNum;

		GameMain.Instance.Send(uitem);

    }

    public override void FreshView()
    {
        base.FreshView();

        // Text 8140 is filled with the maximum, including any material cap.
        maxUseNumLabel.text = GameTools.GetErrCodeText(8140,new string[]{ model.maxUseNum.ToString()});
    }
    

    private void resp_onUse(object obj)
    {
        // The event payload is the raw protobuf bytes of the response.
        byte[] data = (byte[])obj;
        System.IO.Stream stream = new System.IO.MemoryStream(data);
        UseItemResponse uiResp = ProtoBuf.Serializer.Deserialize<UseItemResponse>(stream);

		if (model.vo.type == 10 || model.vo.type == 11 || model.vo.type == 9) {


			// For the same three types, the response's reward list is shown in the command panel.
			SceneMgr.Instance.CreateCommandPanel(uiResp.reward,null);
		}
		else
		{

			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8141),0,false);
			
		}

        GameTools.ClosePanelID(panelId);

    }
}
