/*
 * Builds one row of the crafting list. ShipEquipClass takes a ShipEquipClassInfo that holds one
 * class's config entries, shows the class name and description from its first entry, and spawns
 * one crafting item per entry into its grid. When spawning finishes, it calls the parent list's
 * RefreshTable so the parent table is laid out and shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShipEquipClassInfo
{
    public int shipEquipClassId;
    public List<CfgShipEquipVo> listCfgShipEquipVoByClassId;
    public ship_zhizao_equip_2dArrayView parent;
}

public class ShipEquipClass : DragItemPanel
{
    public ShipEquipClassInfo shipEquipClassInfo;
    public UIGrid grid;
    public UILabel labClassName;
    public UILabel labClassDes;
    private Vector3 posClassName;
    private Vector3 posGrid;
    public override void InitModel(object curargs)
    {
        InitDefaultPos();
        shipEquipClassInfo = (ShipEquipClassInfo)curargs;
        InitView();
    }
    void InitDefaultPos()
    {
        posClassName = labClassName.transform.localPosition;
        posGrid = grid.transform.localPosition;
    }
    public void InitView()
    {
        // The list needs at least one entry; the name and description come from entry 0 only.
        labClassName.text = shipEquipClassInfo.listCfgShipEquipVoByClassId[0].classname;
        labClassDes.text = shipEquipClassInfo.listCfgShipEquipVoByClassId[0].classdes;

        ArrayList arrList = new ArrayList();
        for (int i = 0; i < shipEquipClassInfo.listCfgShipEquipVoByClassId.Count; i++)
        {
            // Each spawned item receives just the config id of its entry.
            arrList.Add(new object[] { shipEquipClassInfo.listCfgShipEquipVoByClassId[i].id });
        }

        string srcPath = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItem_HeCheng;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, arrList, srcPath, 1.0f, null, () =>
        {
            shipEquipClassInfo.parent.RefreshTable();
        }, true));

    }
}
