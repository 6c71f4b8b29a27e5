/*
 * Lists the combine chain of equipment as spawned arrow items and tracks the live items. Once all
 * have spawned, it highlights the chosen one and scrolls or trims the list according to why the
 * chain changed. InitView reruns on the chain-change signal while enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using ArrayList = System.Collections.ArrayList;
using System.Linq;

public class ship_hecheng_curShipEquipChainListView : MonoBehaviour
{
    public UIScrollView equip_scrollView;
    public UIGrid equip_grid_list;
    /// <summary>
    /// Holds the spawned items; each one is removed again through its destroy signal.
    /// </summary>
    public List<ShipEquipItemGrid_Arrow> shipItemGrids = new List<ShipEquipItemGrid_Arrow>();

    void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal, InitView);
    }
    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal, InitView);
    }
    void Start()
    {
        InitView();
    }
    public void InitView()
    {

        ArrayList eqiupArr = new ArrayList();
        for (int i = 0; i < ShipModel.Instance.HeChengEquipChian.Count; i++)
        {
            // Each entry passes the equipment ID and its position in the chain.
            eqiupArr.Add(new object[] { ShipModel.Instance.HeChengEquipChian[i], i });
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItem_Arrow;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(equip_grid_list, eqiupArr, path, 1f, OnEquipSpawn, OnAllSpawn, true));
    }

    public void OnEquipSpawn(DragItemPanel dragItemPanel)
    {
        // Lets drags on an item scroll the parent view.
        dragItemPanel.gameObject.AddComponent<UIDragScrollView>();
        shipItemGrids.Add(dragItemPanel as ShipEquipItemGrid_Arrow);
        dragItemPanel.destorySignal += (DragItemPanel deadPanel) =>
        {
            shipItemGrids.Remove(deadPanel as ShipEquipItemGrid_Arrow);
        };
    }

    public void OnAllSpawn()
    {
        ShipEquipItemGrid_Arrow curItemGrid = shipItemGrids.Find(t => t.shipEquipId == ShipModel.Instance.curChoseHeChengEquipId);
        switch (ShipModel.Instance.addCause)
        {
            case ShipModel.ChainAddCause.clickSubEquip:
                {
                    // With more than three items, scrolls horizontally so the chosen item's right
                    // edge lines up with the panel's right edge, plus 10% extra; NGUI corners 2
                    // and 3 are top-right and bottom-right. E.g. an item edge at x 2.0 and a panel
                    // edge at 1.5 give an x offset of -0.55.
                    if (ShipModel.Instance.HeChengEquipChian.Count > 3)
                    {
                        //calcu dis between panel and widget
                        Vector3[] panelCorners = equip_scrollView.panel.worldCorners;
                        Vector3 centerPanel = (panelCorners[2] + panelCorners[3]) * 0.5f;

                        Vector3[] widgetCorners = curItemGrid.GetComponent<UIWidget>().worldCorners;
                        Vector3 centerWidget = (widgetCorners[2] + widgetCorners[3]) * 0.5f;

                        Vector3 offset = Vector3.right * (-1 * (centerWidget - centerPanel).x) * 1.1f;

                        equip_scrollView.MoveAbsolute(offset);
                    }
                    break;
                }
            case ShipModel.ChainAddCause.drag_then_click:
                {
                    // After a drag followed by a click, items past the chosen chain index are
                    // closed, e.g. chosen index 1 closes items 2 and up.
                    List<ShipEquipItemGrid_Arrow> liDestory = shipItemGrids.Where(t => t.index > ShipModel.Instance.curHeChengChoseIndex).ToList();
                    liDestory.ForEach(t => t.Close());
                    break;
                }
        }

        // The chosen item is highlighted whatever the cause.
        curItemGrid.SetChose(true);
    }
}
