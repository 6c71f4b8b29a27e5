/*
 * List cell for one equipment item. InitModel takes the item config and an installed flag and
 * shows the item's icon and quality frame, and a click opens the origin panel for that item id.
 */
using UnityEngine;

public class mSelectPartEquipSelectListCell : DragItemPanel
{
    public ConfigItemVo itemVo;
    public UI2DSprite itemQuality;
    public UI2DSprite itemIcon;
    public bool isInstall;

    public override void InitModel(object curargs)
    {
        object[] args = curargs as object[];

        itemVo = (ConfigItemVo)args[0];
        isInstall = (bool)args[1];
        GameTools.ShowItemQualityIcon(itemQuality, itemVo.id);
        GameTools.ShowItemIcon(itemIcon, itemVo.id);

        // Items that are not installed are tinted black on both sprites. Installed items reset
        // only the icon to white and leave the quality frame's colour as it was.
        if (!isInstall)
        {
            itemIcon.color = new UnityEngine.Color(0, 0, 0);
            itemQuality.color = new UnityEngine.Color(0, 0, 0);
        }
        else
        {
            itemIcon.color = new UnityEngine.Color(1, 1, 1);
        }
    }

    public void OnClick()
    {
        GameTools.OpenPanelID(PANEL_ID.OriginPanel, (panelUnit) =>
        {
            OriginPanel originPanel = panelUnit as OriginPanel;
            originPanel.itemId = itemVo.id;
        });
    }

    public void OnUpdateItem(com.torlebex.xxjn.proto.CacheItem curitem)
    {

    }

}
