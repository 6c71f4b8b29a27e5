/*
 * Shows where an item comes from. itemId must be set before the panel is enabled. Each enable
 * looks the item up in the item config, shows its icon, quality frame and name, and spawns one
 * origin row per id in the item's comma-separated origin field. The selectManager on view[0] is
 * set to state 0 when there is an origin string and to 1 when there is none.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class OriginPanel : PanelUnit
{
    public int itemId;

    public override void InitWidget()
    {
        UIEventListener.Get(basePanel.btns[0].gameObject).onClick += OnBtnClick;
    }

    /// <summary>
    /// Button 0 hides the panel.
    /// </summary>
    public void OnBtnClick(GameObject btn)
    {
        Hide();
    }

    public override void OnEnable()
    {
        InitView();
    }
    void InitView()
    {

        // Searches the item config for the entry whose id equals itemId.
        ConfigItemVo configItemVo = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(t => t.id == itemId);
        GameTools.ShowItemIcon(basePanel.sprite[0], itemId);
        GameTools.ShowItemQualityIcon(basePanel.sprite[1], itemId);
        basePanel.label[0].text = configItemVo.name;
        // The suipian mark is on for item types 7, 8 and 19 and off for all others, so it does not
        // carry over from an earlier item.
        if (configItemVo.type == 8||configItemVo.type==7||configItemVo.type==19)//将魂类型显示碎片
        {
            mRoot.transform.Find("Sprite/suipian").gameObject.SetActive(true);
        }
        else
        {
            mRoot.transform.Find("Sprite/suipian").gameObject.SetActive(false);
        }
        bool showOrigin = !string.IsNullOrEmpty(configItemVo.origin);
        basePanel.view[0].GetComponent<selectManager>().SetStar(showOrigin ? 0 : 1);
        if (showOrigin)
        {
            ArrayList objects = new ArrayList();
            // Example: origin "3,12" gives rows with ids 3 and 12; int.Parse throws on any part
            // that is not a whole number, such as the empty part in "3,,12".
            string[] stringDrops = configItemVo.origin.Split(',').ToArray<string>();
            foreach (var originId in stringDrops)
            {
                objects.Add(new object[] { int.Parse(originId) });
            }
            
            var preItem = UI.DragItem.prePath + "/" + UI.DragItem.originItem;
            // Each spawned OriginItem also receives this panel's itemId through SetItemID.
            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], objects, preItem, 1, dragItemPanel =>{
                var dragItem = dragItemPanel as OriginItem;
                dragItem.SetItemID(itemId);
            }));
        }
    }

}
