/*
 * Shows one buff entry for the tip panel: its icon, its config strength as text 501, and an effect
 * description from the ship equipment that carries this buff id.
 */
using UnityEngine;

public class ShipEquipBuffTipGrid : DragItemPanel
{
    public int id;
    public UI2DSprite icon;
    public UILabel strength;
    public UILabel desc;

    public override void InitModel(object curargs)
    {
        object[] curArgs = (object[])curargs;
        id = (int)curArgs[0];

        InitView();
    }

    public void InitView()
    {
        GameTools.ShowMotherShipEquipBuffIconById(icon, id);
        cfg_ship_buff cfg = (cfg_ship_buff)Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[id];
        strength.text = GameTools.GetErrCodeText(501, cfg.strength);
        CfgShipEquipVo vo = Singleton<StaticDataPool>.Instance.configShipEquipPool.GetCfgShipEquipVoByBuffId(id);
        // When no equipment has this buff id, desc keeps whatever text it had before.
        if (vo != null)
        {
            desc.text = vo.effect1_type_desc;
        }
    }
}
