/*
 * Shows a tip that lists the ship model's current buffs. On enable, the title is taken from the
 * ShipBuffType_Desc attribute of ShipModel.shipBuffType. One grid item is then spawned per entry
 * in ShipModel.buffList. A click on the view closes the tip through the ship controller.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;
using System;
using CyraNia.Resource;
public class ShipBuffTipPanel : PanelUnit
{

    public UILabel name { get { return basePanel.label[0]; } }
    public UIGrid grid { get { return basePanel.grid[0]; } }

    public GameObject view { get { return basePanel.view[0]; } }

    public override void InitWidget()
    {
        UIEventListener.Get(view).onClick += OnClick;
    }

    public void OnClick(GameObject btn)
    {
        Singleton<ShipCtrl>.Instance.CloseShipBuffTipPanel();
    }



    public override void OnEnable()
    {
        InitView();
    }

    void InitView()
    {
        
        // The title and list are rebuilt from the model on every enable, so they reflect whatever
        // buff type and buff list the model holds at that moment.
        var attr = Util.Attribute.GetAttribute<ShipBuffType_Desc>(Singleton<ShipModel>.Instance.shipBuffType);
        name.text = attr.Name;

        var positionsIds = new ArrayList();
        foreach (var item in Singleton<ShipModel>.Instance.buffList)
        {
            // Each buff is wrapped in a one-element object array, the same per-item argument shape
            // the other grids in these panels pass to SpawnDragItems.
            positionsIds.Add(new object[]
            {
                item
            });
        }

        string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipDeBuffGridTip;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, positionsIds, path, 1, null, null, true));

    }
}
