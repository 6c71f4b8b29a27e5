/*
 * A slot in a ship's equipment buff row. InitModel takes the ship's dbid and a ShipEquipSlot.
 * InitView shows the first buff of that equipment with a strength read from the buff config, or
 * shows nothing when there is no slot. A click either shows tip 3193 or fills the ShipModel
 * singleton with the equipment's buff list and type and then opens the buff tip panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Core;

public class ShipEquipBuffGrid : DragItemPanel
{
    public long shipDbid = 0L;
    public ShipEquipSlot shipEquipSlot = null;
    public UI2DSprite icon;
    public UILabel strength;
    int nLevel = 0;

    public override void InitModel(object curargs)
    {
        object[] curArgs = (object[])curargs;
        shipDbid = (long)curArgs[0];
        shipEquipSlot = (ShipEquipSlot)curArgs[1];

        InitView();
    }

    public void OnClick()
    {
        // nLevel is zero until InitView finds a slot with a non-zero buff strength, so both empty
        // and zero-strength slots show the tip instead of the panel.
        if (shipEquipSlot == null || nLevel == 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3193));
        }
        else
        {
            ShowBuffTip();
        }
    }

    void ShowBuffTip()
    {
        // The buff data goes into the shared model before Show, because the tip panel reads it
        // from there.
        Singleton<ShipModel>.Instance.buffList = this.shipEquipSlot.shipEquip.vo.ShipEquipBuffList;
        Singleton<ShipModel>.Instance.shipBuffType = shipEquipSlot.shipEquip.vo.ShipEquip_BuffType;
        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipBuffTipPanel].Show();
    }

    void InitView()
    {
        icon.gameObject.SetActive(false);
        strength.gameObject.SetActive(false);
        if (shipEquipSlot != null)
        {
            List<int> list = this.shipEquipSlot.shipEquip.vo.ShipEquipBuffList;
            // Only the first buff id is displayed. The list must have at least one entry, or
            // indexing it throws.
            int iId = list[0];
            icon.gameObject.SetActive(true);
            GameTools.ShowMotherShipEquipBuffIconById(icon, iId);
            // nLevel is reset before adding, so calling InitView again does not add to the
            // previous strength.
            nLevel = 0;
            icon.color = Color.white;
            strength.gameObject.SetActive(true);
            cfg_ship_buff cfg = (cfg_ship_buff)Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[iId];
            // The config stores strength as a string, and a non-numeric value makes int.Parse
            // throw.
            nLevel += int.Parse(cfg.strength);
            strength.text = GameTools.GetErrCodeText(501, nLevel.ToString());
            if ( nLevel == 0 )
            {
                icon.color = Color.black;
                strength.gameObject.SetActive(false);
            }
        }
    }

    public void showRentShipEquipBuff(ShipBuffType buffType)
    {
        icon.color = Color.black;
        strength.gameObject.SetActive(false);
        GameTools.ShowMoterShipEquipBuffSortIcon(icon, buffType);
    }
}
