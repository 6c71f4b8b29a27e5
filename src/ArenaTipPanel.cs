/*
 * Fills the opponent detail popup each time the panel is enabled, using the ArenaUnit placed in
 * model. It hides when the button named Container is clicked. Hero frames are spawned one per
 * MatrixUnit in the opponent's formation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

public class ArenaTipPanel : PanelUnit
{
    public int type;
    public ArenaUnit model;

    public override void InitWidget()
    {
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item.gameObject).onClick += OnBtnClick;
        }
    }

    public void OnBtnClick(GameObject btn)
    {

        switch (btn.name)
        {
            case "Container":
                this.Hide();
                break;
        }

    }

    public override void OnEnable()
    {
        GameTools.ShowSoulQIcon(basePanel.sprite[0], model.avatarId);
        GameTools.ShowHeadFrame(basePanel.sprite[1], model.headframe);
        basePanel.label[0].text = model.level + "";
        basePanel.label[1].text = model.name + "";
        basePanel.label[2].text = "" + model.rankNo;
        basePanel.label[3].text = "" + model.battlePower;
        BoxItemGrid boxItem = basePanel.view[0].GetComponent<BoxItemGrid>();
        // The ship level is passed as num of the drop; the name call below uses the same ship id
        // without it.
        boxItem.InitModel(new object[] { BoxRewardType.ship, new ItemDrop { type = 2, frag = 0, itemId = model.shipId, num = model.ship_level } });
        boxItem.ShowName(new object[] { BoxRewardType.ship, new ItemDrop { type = 2, frag = 0, itemId = model.shipId } });
        List<MatrixUnit> units = model.unit;
        ArrayList prefabList = new ArrayList();
        for (int i = 0; i < units.Count; i++)
        {
            // Each entry yields one spawned frame; the frame's actual data is set in the callback
            // below from units.
            prefabList.Add(new System.Object[] { new PropertyMgr() });
        }
        string prefabName = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        // index is shared by the callback and advances once per spawned item. The i-th spawned
        // frame therefore shows units[i] as long as items are created in list order.
        int index = 0;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], prefabList, prefabName, 0.8f, dragItemPanel =>
        {
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(units[index]);
            index++;
        }));
    }
}
