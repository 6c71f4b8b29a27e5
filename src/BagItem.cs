/*
 * A bag cell that holds one CacheItem and draws it through a BoxItemGrid. Clicking it stores the
 * item as the selection of its tab in the package model. SetSelect toggles the child named
 * xuanzhong as the highlight.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class BagItem : DragItemPanel
{
    public CacheItem model;
    public Callback<BagItem> selectSignal;

    //icon
    public BoxItemGrid itemGird;
    private void OnEnable()
    {
        // Clears the highlight each time the cell activates, so a reused cell starts unselected.
        SetSelect(false);
    }
    public override void InitModel(object curargs)
    {
        // curargs must be an object[] whose first entry is the CacheItem, matching the rows built
        // in MainScene_ItemPanel.
        object[] datas = (object[])curargs;
        model = (CacheItem)datas[0];

        FreshView(model);
    }
    /// <summary>
    /// This only writes the tab's select property. Panels such as MainScene_ItemPanel react through
    /// that property's change signal and do the highlighting.
    /// </summary>
    private void OnClick()
    {
        //通知背包选中此物品
        BagTabType bagTabType = GameMain.Instance.dataPool.packageModel.getBagTabType(model);
        switch (bagTabType)
        {
            case BagTabType.item:
                GameMain.Instance.dataPool.packageModel.itemTabSelect = model;
                break;
            case BagTabType.equip:
                GameMain.Instance.dataPool.packageModel.equipTabSelect = model;
                break;
            case BagTabType.fragment:
                GameMain.Instance.dataPool.packageModel.fragmentSelect = model;
                break;
            case BagTabType.drawPic:
                GameMain.Instance.dataPool.packageModel.drawTabSelect = model;
                break;
            case BagTabType.qianghuashi:
                GameMain.Instance.dataPool.packageModel.strongFossilTabSelect = model;
                break;
        }
    }

    public virtual void FreshView(CacheItem mode)
    {
        // Drawn as drop type 0, carrying the item's id and count.
        itemGird.InitModel(new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = mode.itemId,num = mode.num} });
    }

    public void SetSelect(bool isSelect)
    {
        // The child is found by name on every call.
        this.transform.Find("xuanzhong").gameObject.SetActive(isSelect);
    }
}
