/*
 * Fills the post-battle summary for the default ship: special skill description, bonus money,
 * experience and goods from equipped items, and durability. A bonus comes from each equipped item
 * whose effect1_type is 40. Its effect1_number indexes a ship buff config entry, and that entry's
 * type string decides which total its number1 adds to.
 */
using System;
using UnityEngine;

public class WinShipPanel : MonoBehaviour
{
    [Header("母舰属性显示")]
    public UILabel descTxt = null;
    [Header("金钱图标")]
    public UI2DSprite sprMoney = null;
    [Header("金币增加提示")]
    public UILabel labMoney = null;
    [Header("经验图标")]
    public UI2DSprite sprExp = null;
    [Header("经验增加提示")]
    public UILabel labExp = null;

    [Header("物品图标")]
    public UI2DSprite sprGoods = null;
    [Header("图纸增加提示")]
    public UILabel labGoods = null;

    [Header("母舰图标")]
    public UI2DSprite carrierIcon = null;
    [Header("母舰耐久")]
    public UILabel labNaiJiuZong = null;
    [Header("母舰耐久减少值")]
    public UILabel labSubNaiJiuZong = null;

    void Start()
    {
        ShowShipInfo();
    }

    public void ShowShipInfo()
    {
        Ship shipInfo = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        //显示母舰技能
        if (shipInfo.vo.special_skill != 0)
        {
            var configShip = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool;
            cfg_ship_buff skill = configShip[shipInfo.vo.special_skill];
            descTxt.text = skill.des;
            // The description is white only for these six avatar ids and gray for every other
            // ship.
            if (shipInfo.vo.avatar_id == 19501 || shipInfo.vo.avatar_id == 19502 || shipInfo.vo.avatar_id == 19503 || shipInfo.vo.avatar_id == 19504 || shipInfo.vo.avatar_id == 19505 || shipInfo.vo.avatar_id == 19506)
            {
                descTxt.color = Color.white;
            }
            else
            {
                descTxt.color = Color.gray;
            }
        }

        int extraMoney = 0;
        int extraExp = 0;
        int extraGoods = 0;
        // The portrait comes from ShipModel.curSelectShip, not from shipInfo, so it follows
        // whichever ship is currently selected.
        GameTools.ShowMotherShipPicIcon(carrierIcon, Singleton<ShipModel>.Instance.curSelectShip.shipId);

        for (int i = 0; i < shipInfo.equip_slots.Length; i++)
        {
            ShipEquipSlot slot = shipInfo.equip_slots[i];
            if (slot.shipEquip != null)
            {
                if (slot.shipEquip.vo.effect1_type == 40)
                {
                    cfg_ship_buff Motherinfo = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[
                        slot.shipEquip.vo.effect1_number];
                    // Parses the buff type name into ShipEquipBuffType. Only _29, _30 and _28 add
                    // to a total; other types add nothing.
                    if (Enum.Parse(typeof(ShipEquipBuffType), Motherinfo.type) is ShipEquipBuffType)
                    {
                        ShipEquipBuffType bufftype = (ShipEquipBuffType)Enum.Parse(typeof(ShipEquipBuffType), Motherinfo.type);
                        if (bufftype == ShipEquipBuffType._29)//金钱
                        {
                           // Integer division by 10 drops remainders: number1 25 adds 2, and
                           // number1 9 adds nothing.
                           extraMoney +=Motherinfo.number1 / 10;
                        }

                        if (bufftype == ShipEquipBuffType._30)//经验
                        {
                            extraExp +=Motherinfo.number1 / 10;
                        }

                        if (bufftype == ShipEquipBuffType._28)//物品
                        {
                            extraGoods += Motherinfo.number1 / 10;
                        }
                    }
                }
            }
        }

        //显示多余的金钱/经验/物品
        if (extraMoney == 0)
        {
            // A zero total grays the icon and shows the fixed text for code 1095. A positive total
            // whitens the icon and fills the total into code 1098. Experience and goods follow the
            // same pattern with their own codes.
            sprMoney.color = Color.gray;
            labMoney.text = GameTools.GetErrCodeText(1095);
        }
        else
        {
            sprMoney.color = Color.white;
            labMoney.text = GameTools.GetErrCodeText(1098,extraMoney.ToString());
        }
        if (extraExp == 0)
        {
            sprExp.color = Color.gray;
            labExp.text = GameTools.GetErrCodeText(1096);
        }
        else
        {
            sprExp.color = Color.white;
            labExp.text = GameTools.GetErrCodeText(1099, extraExp.ToString());
        }
        if (extraGoods == 0)
        {
            sprGoods.color = Color.gray;
            labGoods.text = GameTools.GetErrCodeText(1097);
        }
        else
        {
            sprGoods.color = Color.white;
            labGoods.text = GameTools.GetErrCodeText(1100, extraGoods.ToString());
        }

        //母舰耐久
        labNaiJiuZong.text = GameTools.GetErrCodeText(517,new string[]{shipInfo.durable.ToString(), shipInfo.vo.durable.ToString()});
        // The total label gets current and config durability through code 517. The per-win cost is
        // shown negated, e.g. win_durable 3 displays -3.
        labSubNaiJiuZong.text = (-shipInfo.vo.win_durable).ToString();
    }
}
