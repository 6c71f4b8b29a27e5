/*
 * Base for bag tab panels. It keeps the list of BagItem cells spawned into drag rows and tracks
 * which cell is highlighted. Subclasses build rows in FreshItemView and pass OnRowSpawn as the row
 * callback. That callback stores each cell and subscribes to its destroy signal, so OnCellDesrory
 * can drop it again. FreshCurSelectItem then matches a selected CacheItem against the stored
 * cells.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public abstract class BaeTab_ItemModelPanel : PanelUnit
{
    //选中物品详情
    public GameObject curSelectItemContent;
    public UILabel curSelecItemNameLabel;
    public UILabel curSelecItemTypeLabel;
    public UILabel curSelecItemDescLabel;
    public UILabel curSelecItemPriceLabel;
    //未选择物品时
    public GameObject emptyItemModel;

    public List<BagItem> bagItems = new List<BagItem>();
    public BagItem curBagItem;

    public override void InitWidget()
    {
        // Fixed index layout: subclasses must call this base before touching the detail fields.
        curSelectItemContent = this.basePanel.view[1];
        emptyItemModel = this.basePanel.view[2];
        curSelecItemNameLabel = basePanel.label[0];
        curSelecItemTypeLabel = basePanel.label[1];
        curSelecItemDescLabel = basePanel.label[2];
        curSelecItemPriceLabel = basePanel.label[3];
    }
    public override void RealseWidget()
    {
        bagItems.Clear();
    }

    public abstract void BtnClick(GameObject goObj);
    /*----------------------------------------------------数据填充---------------------------------*/
    public abstract void FreshView();

    public abstract void FreshItemView(List<CacheItem> curSelect, Callback onAllFinished = null);

    /// <summary>
    /// A null selection leaves the current highlight as it is. Otherwise the old cell is
    /// unhighlighted first, and if no cell holds the item, curBagItem still points at that
    /// unhighlighted cell.
    /// </summary>
    public virtual void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
    {
        if (curSelect != null)
        {
            if (curBagItem != null)
            {
                curBagItem.SetSelect(false);
            }

            // Cells are matched by their model compared with ==, so the selection only highlights
            // once the rows holding it have spawned.
            BagItem beenSelectItem = bagItems.Find(t => t.model == curSelect);
            if(beenSelectItem != null)
            {
                this.curBagItem = beenSelectItem;
                this.curBagItem.SetSelect(true);
            }
        }
    }

    public void OnRowSpawn(DragItemPanelList dragItemList)
    {
        foreach (DragItemPanel item in dragItemList.items)
        {
            // The cast uses as, so a cell that is not a BagItem adds null to the list.
            this.bagItems.Add(item as BagItem);
            item.destorySignal += OnCellDesrory;
        }
    }

    public void OnCellDesrory(DragItemPanel item)
    {
        // The handler is detached before removal so the destroyed cell keeps no link back to this
        // panel.
        item.destorySignal -= OnCellDesrory;
        this.bagItems.Remove(item as BagItem);
    }
}
