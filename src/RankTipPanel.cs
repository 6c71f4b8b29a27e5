/*
 * Popup showing one ranked player's details from `model`, which the caller must set before the
 * panel is enabled. On enable, it fills the icon, head frame, level, name, rank and battle power.
 * It then shows the player's ship in a `BoxItemGrid` and spawns one hero frame per entry in
 * `model.unit`. Tapping the "Container" object hides it.
 */
using com.torlebex.xxjn.proto;
using System.Collections;
using UnityEngine;
public class RankTipPanel : PanelUnit
{
  
    public RankType type;
    public TopnUnit model;
        
    #region panel implements
    public override void InitWidget()
    {
        foreach (var btn in basePanel.btns) {
			UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
		}
    }

	public void OnBtnClick(GameObject btn) {
		switch (btn.name)
        {
            case "Container":
                this.Hide();
                break;
            default:
                break;
        }
    }

    public override void OnEnable()

    {

        GameTools.ShowSoulQIcon(this.basePanel.sprite[0], model.avatarId);
        GameTools.ShowHeadFrame(this.basePanel.sprite[1], model.headframe);
        this.basePanel.label[0].text = model.level + "";
        this.basePanel.label[1].text = model.name + "";
        // A negative rank number means no rank, so text 2141 is shown instead of the number.
        if (model.rankNo < 0)
        {
            this.basePanel.label[2].text = GameTools.GetErrCodeText(2141);
        }
        else
        {
            this.basePanel.label[2].text = (model.rankNo) + "";
        }
        this.basePanel.label[3].text = "" + model.battlePower;

        var grid = basePanel.view[0].GetComponent<BoxItemGrid>();
        // The ship is passed as an `ItemDrop` of type 2, with `num` carrying the ship level. The
        // name call gets the same item without a level.
        grid.InitModel(new object[] { BoxRewardType.ship, new ItemDrop { type = 2, frag = 0, itemId = model.shipId, num = model.ship_level } });
        grid.ShowName(new object[] { BoxRewardType.ship, new ItemDrop { type = 2, frag = 0, itemId = model.shipId } });



        var units = model.unit;
        ArrayList gridList = new ArrayList();
        for (int i = 0; i < units.Count; i++)
        {
            // Only the count matters here. Each spawned frame receives its real data from `units`
            // in the callback below.
            gridList.Add(new object[] { new PropertyMgr() });
        }
        string path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        // Captured by the callback and advanced once per spawned item. The i-th spawned frame gets
        // `units[i]` only if the callback runs once per item, in list order.
        int index = 0;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], gridList, path, .8f, dragItemPanel =>
        {
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(units[index]);
            index++;
        }, null, true));
    }
    #endregion
}
