/*
 * Item tab of the bag. It lists the items in rows of cells, fills a detail area for the selected
 * item, and opens confirm panels for use and sell. FreshView sorts the items, selects the first
 * one, and spawns the rows in a coroutine. Once all rows exist, it re-applies the selection so the
 * cell highlight can be found. Server responses to use, sell and energy use trigger a full
 * refresh, and the model's itemTabSelectChangeSignal drives FreshCurSelectItem between refreshes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class MainScene_ItemPanel : BaeTab_ItemModelPanel
{
    //按钮
    public SetButtonAtate useBtn { get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); } }
    public SetButtonAtate sellBtn { get { return basePanel.btns[1].GetComponent<SetButtonAtate>(); } }
    public UI2DSprite moneyIcon { get { return basePanel.sprite[0]; } }
    public GameObject useBtnAnimate { get { return basePanel.view[3]; } }

    public MainScene_ItemPanel()
    {
       
    }

    /*----------------------------------------------------初始化---------------------------------*/
    public override void InitWidget()
    {
        // The base assigns the detail views and labels that FreshCurSelectItem writes to.
        base.InitWidget();
        useBtn.gameObject.GetOrAddComponent<UIEventListener>().onClick += BtnClick;
        sellBtn.gameObject.GetOrAddComponent<UIEventListener>().onClick += BtnClick;
    }
    public override void OnEnable()
    {
        this.FreshView();
        // Each time the tab is enabled, the MainScene_SellAllDaoJuItems panel is opened alongside
        // it.
        GameTools.OpenPanelID(PANEL_ID.MainScene_SellAllDaoJuItems, null);
    }
    public override void OnDisable()
    {
        // Clears the stored selection and money icon when the tab is left.
        GameMain.Instance.dataPool.packageModel.itemTabSelect = null;
        moneyIcon.sprite2D = null;
    }
    /*------------------------------------事件监听----------------------------------------*/
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USEITEM,resp_onUse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SELLITEM, resp_onSell);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USEENERGY, this.ResultUseEnergy);

        GameMain.Instance.dataPool.packageModel.itemTabSelectChangeSignal += FreshCurSelectItem;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USEITEM, resp_onUse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SELLITEM, resp_onSell);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USEENERGY, this.ResultUseEnergy);

        GameMain.Instance.dataPool.packageModel.itemTabSelectChangeSignal -= FreshCurSelectItem;
    }
    /*---------------------------------按钮事件---------------------------------------------*/
    public override void BtnClick(GameObject goObj)
    {
        // These buttons only open confirm panels; the use and sell responses handled below trigger
        // the refresh.
        switch (goObj.name)
        {
            case "shiyongB":
                //使用
                GameTools.OpenPanelID(PANEL_ID.MainScene_UseConfirmPanel, null);
                break;
            case "chushouB":
                //售出
                GameTools.OpenPanelID(PANEL_ID.MainScene_SellItemPanel, null);
                break;
        }
    }
    /*----------------------------------------------------数据填充---------------------------------*/
    public override void FreshView()
    {
        // The callback runs after all rows have spawned, because highlighting needs the cells
        // already in bagItems.
        this.FreshItemView(GameMain.Instance.dataPool.packageModel.groupByTablType(BagTabType.item), () =>
        {
            FreshCurSelectItem(null, GameMain.Instance.dataPool.packageModel.itemTabSelect);
        });
    }
    public override void FreshItemView(List<CacheItem> curSelectItem, Callback onAllFinished = null)
    {
        //按照物品的类型和名称排序
        curSelectItem.Sort(GameTools.ItemSortOrder);

        // Each inner array becomes one row, and each cell is wrapped as a one-element object[]
        // because BagItem.InitModel reads datas[0].
        CacheItem[][] cacheItemAarry = Util.SpliteToArrays_CertainCols(curSelectItem.ToArray(), 6);
        ArrayList[] itemArrArray = null;
        // A null split leaves itemArrArray null and sets no selection.
        if (cacheItemAarry != null)
        {
            itemArrArray = new ArrayList[cacheItemAarry.Length];
            for (int i = 0; i < itemArrArray.Length; i++)
            {
                itemArrArray[i] = new ArrayList();
                for (int j = 0; j < cacheItemAarry[i].Length; j++)
                {
                    itemArrArray[i].Add(new object[] { cacheItemAarry[i][j] });
                }
            }
        }

        // This overwrites any earlier selection, so after every refresh the first sorted item is
        // the one selected.
        if (cacheItemAarry != null && cacheItemAarry.Length > 0 && cacheItemAarry[0].Length > 0)
        {
            GameMain.Instance.dataPool.packageModel.itemTabSelect = cacheItemAarry[0][0];
        }

        string prePath = UI.DragItem.prePath;
        string rowItemPath = prePath + "/" + UI.DragItem.daojuItem_row;
        string itemPath = prePath + "/" + UI.DragItem.daojuItem;

        // The coroutine runs on GameMain rather than this panel. OnRowSpawn registers the cells of
        // each row, and onAllFinished runs once spawning is done.
        GameMain.Instance.StartCoroutine(
            NGUITools.SpawnDrag2dArrayItems(
                                       basePanel.grid[0]
                                        , rowItemPath
                                        , itemArrArray
                                        , itemPath
                                        , 1.0f
                                        , OnRowSpawn
                                        , onAllFinished)

                                        );
    }

    private void SwapCacheItem(ref CacheItem storeLeft, ref CacheItem storeRight)
    {
        CacheItem temp = storeLeft;
        storeLeft = storeRight;
        storeRight = temp;
    }

    public override void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
    {
        base.FreshCurSelectItem(old, curSelect);

        // The detail area and the empty placeholder are mutually exclusive.
        curSelectItemContent.SetActive(curSelect == null?false:true);
        emptyItemModel.SetActive(curSelect == null ? true : false);

        if (curSelect!= null)
        {
            ConfigItemVo curItem = GameMain.Instance.dataPool.packageModel.getItemVo(curSelect);

            this.basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = curSelect.itemId, num = curSelect.num } });

            curSelecItemNameLabel.text = curItem.name;
            curSelecItemTypeLabel.text = GameTools.GetErrCodeText(8137, curSelect.num.ToString());
            // Descriptions contain literal backslash-n pairs, which are turned into real line
            // breaks here.
            curSelecItemDescLabel.text = curItem.desc.Replace("\\n", "\n");
            // A sell price of 0 disables sell, shows text 8139 and hides the money icon.
            sellBtn.SetState(curItem.sell_price==0?false:true);
            if (curItem.sell_price != 0)
            {
                curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, curItem.sell_price.ToString());
                moneyIcon.gameObject.SetActive(true);
                // Type 23 is priced in gaodaMetal and every other type in gold.
                if (curItem.type == 23)
                {
                    GameTools.ShowMoneyIcon(moneyIcon, MoneyType.gaodaMetal);
                }else
                {

                    GameTools.ShowMoneyIcon(moneyIcon, MoneyType.gold);
                }
            }
            else
            {
                curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8139);
                moneyIcon.gameObject.SetActive(false);
            }

            // The animation is hidden first so that each path below sets it explicitly.
            useBtnAnimate.SetActive(false);
            // For types 9, 10 and 11, value1 names another item that must be held before use. A
            // value1 of 0 means no such item: the button is enabled and the method returns early.
            if (curItem.type == 11 || curItem.type == 10 || curItem.type == 9)
            {

                if (curItem.value1 == 0)
                {
                    useBtn.SetState(true);
                    useBtnAnimate.SetActive(true);
                    return;
                }

                ConfigItemVo beenNeedUseItem = StaticDataPool.Instance.configItemPool.GetConfigItemVo(curItem.value1);

                CacheItem item = null;
                // Scans every cached item; only whether a match exists matters.
                foreach (var cache in GameMain.Instance.dataPool.itemsDic.Values)
                {
                    if (cache.itemId == beenNeedUseItem.id)
                    {
                        item = cache;
                    }
                }
                var state = (item == null) ? false : true;
                useBtn.SetState(state);
                useBtnAnimate.SetActive(state);
            }
            else
            {
                // Other types can be used only when use_type is nonzero.
                var state = (curItem.use_type == 0) ? false : true;
                useBtn.SetState(state);
                useBtnAnimate.SetActive(state);
            }
        }
    }

    public void resp_onUse(object obj)
    {
        FreshView();
    }

    public void resp_onSell(object obj)
    {
        // The selection is cleared before the refresh because the sold item may no longer exist.
        // FreshView then selects the first item again.
        GameMain.Instance.dataPool.packageModel.itemTabSelect = null;
        FreshView();

    }

    private void ResultUseEnergy(object param)
    {
        // The payload is a protobuf UseEnergyDrugResponse. Only result 0 refreshes the list; any
        // other result leaves the view unchanged.
        byte[] reslut = (byte[])param;
        System.IO.Stream stream = new System.IO.MemoryStream(reslut);
        UseEnergyDrugResponse resp = ProtoBuf.Serializer.Deserialize<UseEnergyDrugResponse>(stream);
        if ((int)resp.result == 0)
        {
            FreshView();
        }
    }
}
