/*
 * Drives the draw-picture tab of the main-city bag. It lists the items grouped under
 * BagTabType.drawPic as a grid and shows details for the selected one. FreshView pulls the list,
 * and FreshItemView sorts it, makes the first item the shared packageModel.drawTabSelect and
 * spawns the rows in a coroutine. The completion callback then fills the detail area through
 * FreshCurSelectItem. Later selection changes arrive through drawTabSelectChangeSignal, and sell
 * or use responses clear the selection and rebuild the whole view.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using DG.Tweening;
using JNDebugger;
using UnityEngine;

//主城图册Tab
public class MainScene_DrawPanel : BaeTab_ItemModelPanel
{
    /// <summary>
    /// Button 0 is the get button and button 1 the sell button. Both are looked up through
    /// basePanel on every access.
    /// </summary>
    public SetButtonAtate getBtn { get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); } }
    public SetButtonAtate sellBtn { get { return basePanel.btns[1].GetComponent<SetButtonAtate>(); } }

   

    /// <summary>
    /// Sell and use responses rebuild the grid. A selection change reported by packageModel
    /// refreshes only the detail area.
    /// </summary>
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SELLITEM, resp_onSell);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USEITEM, OnResponseUseDrawItem);
        GameMain.Instance.dataPool.packageModel.drawTabSelectChangeSignal += FreshCurSelectItem;
    }
    
    /// <summary>
    /// Must undo OnAddListener one for one; otherwise a hidden tab keeps reacting to server events
    /// and selection changes.
    /// </summary>
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SELLITEM, resp_onSell);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USEITEM, OnResponseUseDrawItem);
        GameMain.Instance.dataPool.packageModel.drawTabSelectChangeSignal -= FreshCurSelectItem;
    }
    public override void InitWidget()
    {
        base.InitWidget();
        UIEventListener.Get(getBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
    }

    public override void OnEnable()
    {
        FreshView();
    }
    /// <summary>
    /// Clearing the shared selection on hide means the next show starts from whatever FreshItemView
    /// picks, not from a stale item.
    /// </summary>
    public override void OnDisable()
    {
        GameMain.Instance.dataPool.packageModel.drawTabSelect = null;
    }
    /// <summary>
    /// Dispatch is by the clicked GameObject's name, so a renamed "huodeB" or "chushouB" object
    /// stops working. Any other name does nothing.
    /// </summary>
    public override void BtnClick(GameObject goObj)
    {
        Debugger.Log(goObj.name);
        switch (goObj.name)
        {
            case "huodeB":
                {
                    GameTools.OpenPanelID(PANEL_ID.MainScene_DrawExchangePanel);
                }
                break;
            case "chushouB":
                {
                    GameTools.OpenPanelID(PANEL_ID.MainScene_SellItemPanel);
                }
                break;
        }
    }
    public override void FreshView()
    {
        // The callback reads drawTabSelect only after all rows have spawned. By then FreshItemView
        // has set it to the first sorted item, if there is one.
        FreshItemView(GameMain.Instance.dataPool.packageModel.groupByTablType(BagTabType.drawPic), () => 
        FreshCurSelectItem(null, GameMain.Instance.dataPool.packageModel.drawTabSelect));
    }
    public override void FreshItemView(List<CacheItem> curSelect, Callback onAllFinished = null)
    {
        // Sorting comes before selection so the first cell shown is also the selected one.
        curSelect.Sort(GameTools.DrawSortOrder);

        if (null != curSelect && curSelect.Count > 0)
            GameMain.Instance.dataPool.packageModel.drawTabSelect = curSelect[0];

        // Items are cut into rows with six as the column count, and each cell gets its own
        // one-element object[] holding its CacheItem. If the splitter returns null, al stays null
        // and is passed on as is.
        CacheItem[][] arrays = Util.SpliteToArrays_CertainCols(curSelect.ToArray(), 6);
        ArrayList[] al = null;
        if (arrays != null)
        {
            al = new ArrayList[arrays.Length];
            for (int i = 0; i < al.Length; i++)
            {
                al[i] = new ArrayList();
                for (int j = 0; j < arrays[i].Length; j++)
                {
                    al[i].Add(new object[] { arrays[i][j] });
                }
            }
        }
        // Rows use the daojuItem_row prefab and cells the tuzhiItem prefab, both under
        // UI.DragItem.prePath.
        string itemRowPath = UI.DragItem.prePath + "/" + UI.DragItem.daojuItem_row;
        string itemColPath = UI.DragItem.prePath + "/" + UI.DragItem.tuzhiItem;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(basePanel.grid[0], itemRowPath, al, itemColPath, 1.0f,
            OnRowSpawn, onAllFinished));
    }

    public override void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
    {
        base.FreshCurSelectItem(old, curSelect);
        curSelectItemContent.SetActive(curSelect == null ? false : true);
        emptyItemModel.SetActive(curSelect == null);
        if (null != curSelect)
        {
            ConfigItemVo configVo = GameMain.Instance.dataPool.packageModel.getItemVo(curSelect);
            BoxItemGrid boxItemGrid = basePanel.view[0].GetComponent<BoxItemGrid>();
            // The detail icon is drawn through BoxItemGrid with a reward pair: BoxRewardType.item
            // plus an ItemDrop carrying this stack's id and count.
            object[] rew = new object[2] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = curSelect.itemId, num = curSelect.num } };
            boxItemGrid.InitModel(rew);

            curSelecItemNameLabel.text = configVo.name;
            // Text codes 8137 and 8138 are filled with the owned count and the configured sell
            // price.
            curSelecItemTypeLabel.text = GameTools.GetErrCodeText(8137, curSelect.num.ToString());
            // Config descriptions store line breaks as a backslash followed by n; these are turned
            // into real newlines here.
            curSelecItemDescLabel.text = configVo.desc.Replace("\\n", "\n");
            curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, configVo.sell_price.ToString());
            getBtn.SetState(configVo.use_type != ItemUseType.sell);//图册没有来源，这个按钮保存为领取奖品================
            // Selling is offered only when the configured sell price is nonzero.
            sellBtn.SetState(configVo.sell_price != 0);
        }
    }
    public void resp_onSell(object obj)
    {
        // Clearing first matters when the sale emptied the list: FreshItemView then sets no new
        // selection, so the detail area falls back to its empty state.
        GameMain.Instance.dataPool.packageModel.drawTabSelect = null;
        FreshView();
    }
    public void OnResponseUseDrawItem(object obj)
    {
        GameMain.Instance.dataPool.packageModel.drawTabSelect = null;
        FreshView();
    }

}
