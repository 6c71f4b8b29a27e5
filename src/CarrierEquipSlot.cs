/*
 * Shows one carrier equipment slot. A zero status draws it closed, and any other status is cast to
 * ShipEquipType to pick the frame sprite. A non-zero equip id also shows the item's icon and
 * quality art.
 */
using com.lorlatra.battlemodule;
using System;
using UnityEngine;

public class CarrierEquipSlot : DragItemPanel
{
    public int shipEquipId;
    public int statue = 0;
    public GameObject closeSign;
    public UISprite quality;
    public UI2DSprite icon;
    public UI2DSprite equipQuality;

    public override void InitModel(object curargs)
    {
        // args must be an object array with the status int at index 0 and the equip id int at
        // index 1; any other shape throws on the casts.
        var args = (object[])curargs;
        shipEquipId = (int)args[1];
        statue = (int)args[0];
        InitView();
    }

    private void InitView()
    {
        bool isClose = (statue==0)?true:false;
        if (!isClose)
        {
            ShipEquipType shipEquipType = (ShipEquipType)statue;
            ShipEquipType_Desc attr = com.lorlatra.battlemodule.Util.Attribute.GetAttribute<ShipEquipType_Desc>(shipEquipType);
            quality.spriteName = attr.SpriteName;
        }

            if (isClose)
            {
                closeSign.gameObject.SetActive(true);
                icon.gameObject.SetActive(false);
                equipQuality.gameObject.SetActive(false);
            }
            else
            {
                closeSign.gameObject.SetActive(false);
                if (shipEquipId != 0)
                {
                    closeSign.gameObject.SetActive(true);
                    icon.gameObject.SetActive(true);
                    equipQuality.gameObject.SetActive(true);
                    GameTools.ShowShipEquipIcon(icon, shipEquipId);
                    GameTools.ShowShipEquipQualityIcon(equipQuality, shipEquipId);
                }
                else
                {
                    // Clearing sprite2D keeps an empty slot from holding a previous item's
                    // picture.
                    icon.gameObject.SetActive(false);
                    equipQuality.gameObject.SetActive(false);
                    icon.sprite2D = null;
                }
            }

        }
}
