/*
 * Drives the fragment tab of the main-city bag. FreshView lists BagTabType.fragment items in
 * six-column rows spawned by a coroutine. It selects the first sorted item as
 * packageModel.fragmentSelect and fills the detail area once spawning ends. FreshCurSelectItem
 * reads the required count from the item config's JSON value2 and shows either the synthesize
 * button or the source button, never both. Use and sell responses both rebuild the view, but only
 * the sell handler clears the selection first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;
using SimpleJSON;
using com.lorlatra.battlemodule;
//主城碎片Tab

public class MainScene_FrgmentPanel : BaeTab_ItemModelPanel
{
    /// <summary>
    /// Buttons 0 and 1 are state buttons. Button 2 is used as a plain GameObject that is only shown
    /// or hidden.
    /// </summary>
    public SetButtonAtate hechengBtn { get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); } }
    public SetButtonAtate sellBtn { get { return basePanel.btns[1].GetComponent<SetButtonAtate>(); } }
    public GameObject laiyuanBtn { get { return basePanel.btns[2]; } }
    public override void InitWidget()
    {
        base.InitWidget();
        UIEventListener.Get(hechengBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(laiyuanBtn).onClick += BtnClick;
    }

    public override void OnEnable()
    {
        FreshView();
    }
    /// <summary>
    /// Clearing on hide lets the next show start from the first sorted fragment.
    /// </summary>
    public override void OnDisable()
    {
        GameMain.Instance.dataPool.packageModel.fragmentSelect = null;
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USEITEM, resp_onUse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SELLITEM, resp_onSell);
        GameMain.Instance.dataPool.packageModel.fragmentSelectChangeSignal += FreshCurSelectItem;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USEITEM, resp_onUse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SELLITEM, resp_onSell);
        GameMain.Instance.dataPool.packageModel.fragmentSelectChangeSignal -= FreshCurSelectItem;
    }
    /// <summary>
    /// "hechengB" opens the synthesize confirm panel and "chushouB" the sell panel. "laiyuanB"
    /// opens OriginPanel for the selected fragment, which must be non-null there.
    /// </summary>
    public override void BtnClick(GameObject goObj)
    {
        OriginPanel panel; switch (goObj.name)
        {
            case "hechengB":
                {
                    GameTools.OpenPanelID(PANEL_ID.MainScene_HeChengConfirmPanel);

                }
                break;
            case "chushouB":
                {
                    GameTools.OpenPanelID(PANEL_ID.MainScene_SellItemPanel);
                }
                break;
            case "laiyuanB":
                panel = sceneObj.panels[PANEL_ID.OriginPanel] as OriginPanel;
                panel.itemId =
                    GameMain.Instance.dataPool.packageModel.fragmentSelect.itemId;
                panel.Show();
                break;
        }
    }
    public override void FreshView()
    {
        // The callback runs after all rows have spawned, when fragmentSelect holds the first
        // sorted item if the list is non-empty.
        FreshItemView(GameMain.Instance.dataPool.packageModel.groupByTablType(BagTabType.fragment), () =>
        FreshCurSelectItem(null, GameMain.Instance.dataPool.packageModel.fragmentSelect));
    }
    public override void FreshItemView(List<CacheItem> curSelectItem, Callback onAllFinished = null)
    {
        // The list must be non-null; it is sorted and counted directly.
        curSelectItem.Sort(GameTools.FrgmentSortOrder);
        if (curSelectItem.Count > 0)
            GameMain.Instance.dataPool.packageModel.fragmentSelect = curSelectItem[0];

        // Rows are split by six columns and each cell wrapped in a one-element object[]. Cells use
        // the buJianItem prefab.
        CacheItem[][] arrays = Util.SpliteToArrays_CertainCols(curSelectItem.ToArray(), 6);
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
        string itemRowPath = UI.DragItem.prePath + "/" + UI.DragItem.daojuItem_row;
        string itemColPath = UI.DragItem.prePath + "/" + UI.DragItem.buJianItem;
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
            object[] rew = new object[2] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = curSelect.itemId, num = curSelect.num } };
            boxItemGrid.InitModel(rew);

            curSelecItemNameLabel.text = configVo.name;
            curSelecItemTypeLabel.text = GameTools.GetErrCodeText(8137, curSelect.num.ToString());
            // The description is shown as stored, without turning backslash-n sequences into
            // newlines.
            curSelecItemDescLabel.text = configVo.desc;
            curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, configVo.sell_price.ToString());
            // The required count comes from a second config lookup by item id: value2 is parsed as
            // JSON and its "num" field read as an int.
            var configIte = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(curSelect.itemId);
            JSONNode node = JSONNode.Parse(configIte.value2);
            var num = node["num"].AsInt;
            // Owning at least num pieces shows synthesize and hides source. For example, 7 owned
            // with num 10 shows the source button instead.
            if (curSelect.num >= num)//合成+来源，有哪个显示哪个
            {
                laiyuanBtn.SetActive(false);
                hechengBtn.gameObject.SetActive(true);
            }
            else
            {
                laiyuanBtn.SetActive(true);
                hechengBtn.gameObject.SetActive(false);
            }
   
            sellBtn.SetState(configVo.sell_price != 0);
            // The sprite follows the same test: "suipianhecheng" when enough pieces are owned,
            // "suipian" otherwise.
            if (curSelect.num >= num)
            {
                basePanel.normal_sprite[0].spriteName = "suipianhecheng";
            }
            else {
                basePanel.normal_sprite[0].spriteName = "suipian";
            }
        }
    }
    public void resp_onUse(object obj)
    {
        // The selection is not cleared first. FreshItemView reselects the first fragment when the
        // list is non-empty.
        FreshView();
    }
    public void resp_onSell(object obj)
    {
        // Clearing first lets an emptied list leave the detail area in its empty state.
        GameMain.Instance.dataPool.packageModel.fragmentSelect = null;
        FreshView();
    }
}
