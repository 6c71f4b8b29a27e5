/*
 * Bag tab panel for strengthening stones. It lists the stones held in a grid, tracks one selected
 * stone and shows its details, and its two buttons open the exchange panel in compose or resolve
 * mode. FreshView selects the first stone after sorting and spawns the grid rows in a coroutine.
 * Once every row has spawned, it refreshes the detail area from strongFossilTabSelect. The package
 * model's selection signal keeps the details current as the player picks other stones, and an
 * exchange response clears the selection and rebuilds the list.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JNDebugger;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class MainScene_StrongFossilPanel : BaeTab_ItemModelPanel
{
	/// <summary>
	/// Both buttons are the first two entries of basePanel.btns, fetched on each access.
	/// </summary>
	public SetButtonAtate getBtn{ get{ return basePanel.btns[0].GetComponent<SetButtonAtate>();} }
	public SetButtonAtate sellBtn{ get{ return basePanel.btns[1].GetComponent<SetButtonAtate>();} }

	public override void InitWidget ()
	{
		base.InitWidget ();

		UIEventListener.Get (getBtn.gameObject).onClick += BtnClick;
		UIEventListener.Get (sellBtn.gameObject).onClick += BtnClick;
	}

	public override void  OnEnable() 
	{
		FreshView ();
	}

	public override void OnDisable (){
		// Clears drawTabSelect on the package model when the panel hides.
		GameMain.Instance.dataPool.packageModel.drawTabSelect = null;

	}


	protected override void OnAddListener ()
	{
		GameMain.Instance.evt.AddListener (Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, resp_onSell);
		// Every change of the selected stone re-renders the detail area.
		GameMain.Instance.dataPool.packageModel.strongFossilTabSelectChangeSignal += FreshCurSelectItem;
	}

	protected override void OnRemoveListener ()
	{
		GameMain.Instance.evt.RemoveListener (Opcodes.RESPONSE_EQUIPSTONEEXCHAGE, resp_onSell);
		GameMain.Instance.dataPool.packageModel.strongFossilTabSelectChangeSignal -= FreshCurSelectItem;
	}

	public override void BtnClick(GameObject goObj)
    {
        Debugger.Log(goObj.name);
        switch (goObj.name)
        {
		case "huodeB":
			// The exchange panel is opened first so that its entry exists in the current scene's
			// panels; type must be set before InitData.
			GameTools.OpenPanelID (PANEL_ID.MainScene_StrongFossilExchangePanel,null);

			StrongFossilExchangePanel panel  = SceneMgr.Instance.current.panels [PANEL_ID.MainScene_StrongFossilExchangePanel].mRoot.GetComponent<StrongFossilExchangePanel>();

			panel.type = ExchangeType.Compose;
			panel.InitData ();

			break;
		case "chushouB":
			GameTools.OpenPanelID (PANEL_ID.MainScene_StrongFossilExchangePanel,null);

			StrongFossilExchangePanel panel2  = SceneMgr.Instance.current.panels [PANEL_ID.MainScene_StrongFossilExchangePanel].mRoot.GetComponent<StrongFossilExchangePanel>();

			panel2.type = ExchangeType.Resolve;
			panel2.InitData ();

			break;
        }
    }

    public override void FreshView()
    {
		FreshItemView (GameMain.Instance.dataPool.packageModel.groupByTablType (BagTabType.qianghuashi), () => {
			FreshCurSelectItem (null, GameMain.Instance.dataPool.packageModel.strongFossilTabSelect);

		});

    }

	public override void FreshItemView (List<CacheItem> curSelect, Callback onAllFinished=null)
	{
		// Sorting decides which stone is auto-selected below.
		curSelect.Sort(GameTools.StrongFossilSortOrder);
		if (curSelect != null && curSelect.Count > 0) {
			// The first stone after sorting becomes the selection; with no stones the previous
			// selection is kept.
			GameMain.Instance.dataPool.packageModel.strongFossilTabSelect = curSelect [0];
		}

		// Stones are grouped six per row for the row prefab, and each cell's data is wrapped in a
		// one-element object array.
		var cacheItemarrays = com.lorlatra.battlemodule.Util.SpliteToArrays_CertainCols (curSelect.ToArray (), 6);
		ArrayList[] itemsDataArray = null;

		if (cacheItemarrays != null) {
			itemsDataArray = new ArrayList[cacheItemarrays.Length];
			for (int i = 0; i < itemsDataArray.Length; i++) {
				itemsDataArray [i] = new ArrayList ();
				for (int j = 0; j < cacheItemarrays [i].Length; j++) {
					itemsDataArray [i].Add (new object[]{cacheItemarrays [i] [j]});

				}

			}
		}

		string itemRowPath = UI.DragItem.prePath+"/"+UI.DragItem.daojuItem_row;
		string groupItemPath = UI.DragItem.prePath+"/"+UI.DragItem.daojuItem;

		// onAllFinished runs after the rows exist, which is when FreshView refreshes the details.
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(basePanel.grid[0],itemRowPath,itemsDataArray,groupItemPath,1f,OnRowSpawn,onAllFinished));

	}

	public override void FreshCurSelectItem(CacheItem old,CacheItem curSelect)
	{

		base.FreshCurSelectItem (old,curSelect);
        // With nothing selected, the empty placeholder is shown in place of the details.
        curSelectItemContent.SetActive(curSelect != null ? true : false);
        emptyItemModel.SetActive(curSelect == null);
		if (curSelect != null) {
			ConfigItemVo vo = GameMain.Instance.dataPool.packageModel.getItemVo(curSelect);

			basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(new object[]{BoxRewardType.item,new ItemDrop{ type = 0, itemId = curSelect.itemId,num=curSelect.num}});
			curSelecItemNameLabel.text = vo.name;
			curSelecItemTypeLabel.text = GameTools.GetErrCodeText(8137,new string[]{curSelect.num.ToString()});
			// Config descriptions store line breaks as a literal backslash-n, which is turned into
			// a real newline here.
			curSelecItemDescLabel.text = vo.desc.Replace("\\n","\n");
			curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138,new string[]{vo.sell_price.ToString()});
			
			// Compose is offered below quality 5 with at least six held, and resolve above quality
			// 1. For example, quality 3 with 4 held turns compose off and resolve on.
			getBtn.SetState (vo.quality < 5 && curSelect.num >= 6);
			sellBtn.SetState (vo.quality > 1);
		}
		
	}

	public void resp_onSell(object obj)
	{
		// Clearing the selection lets the rebuild pick the first stone of the updated list.
		GameMain.Instance.dataPool.packageModel.strongFossilTabSelect = null;
		FreshView ();
	}
}
