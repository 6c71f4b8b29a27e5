using System.Collections.Generic;

/// <summary>
/// Ship equipment. use_type is a ShipEquipType, type a ShipEquipTwoTitleType tab; classid and
/// classsecondaryid group and order it on the making screen. effect1_type is a ShipEquipEffectType
/// and effect1_number its value (for need_shipbuff, the cfg_ship_buff id). comb1 to comb3 are the
/// pieces crafting it needs (comb1 0: it can't be crafted), each with its count, plus gold.
/// </summary>
public class CfgShipEquipVo
{
    public class ComEquipItem
    {
        public int id;
        public int num;
    }

    public int id;
    public string name;
    public int icon;
    public int quality;
    public int use_type;
    public int type;
    public int classid;
    public int classsecondaryid;
    public string classname;
    public string classdes;
    public int energy_use;
    public int space;
    public int effect1_type;
    public int effect1_number;
    public string effect1_type_desc;
    public int gold;
    public int comb1;
    public List<ComEquipItem> comEquips = new List<ComEquipItem>();

    public CfgShipEquipVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]));
            icon = int.Parse(arr[2]);
            quality = int.Parse(arr[3]);
            use_type = int.Parse(arr[4]);
            type = int.Parse(arr[5]);
            classid = int.Parse(arr[6]);
            classsecondaryid = int.Parse(arr[7]);
            classname = GameTools.GetErrCodeText(int.Parse(arr[8]));
            classdes = GameTools.GetErrCodeText(int.Parse(arr[9]));
            energy_use = int.Parse(arr[10]);
            space = int.Parse(arr[11]);
            effect1_type = int.Parse(arr[12]);
            effect1_number = int.Parse(arr[13]);
            effect1_type_desc = GameTools.GetErrCodeText(int.Parse(arr[14]));
            gold = int.Parse(arr[15]);
            comb1 = int.Parse(arr[16]);
            // Columns 16 to 21: up to three piece ids, each followed by its count; id 0 ends the list.
            for (int i = 16; i + 1 < 22 && int.Parse(arr[i]) != 0; i += 2)
            {
                comEquips.Add(new ComEquipItem { id = int.Parse(arr[i]), num = int.Parse(arr[i + 1]) });
            }
        }
    }

    /// <summary>
    /// The cfg_ship_buff ids this equipment gives: its effect1 buff when effect1_type is
    /// need_shipbuff, otherwise none.
    /// </summary>
    public List<int> ShipEquipBuffList
    {
        get
        {
            List<int> list = new List<int>();
            if (effect1_type == (int)ShipEquipEffectType.need_shipbuff)
            {
                list.Add(effect1_number);
            }
            return list;
        }
    }

    /// <summary>
    /// The ShipBuffType (the buff's sort) of the effect1 buff; only meaningful when
    /// ShipEquipBuffList is not empty. cfg_ship_buff is loaded after this table, so it is read here.
    /// </summary>
    public ShipBuffType ShipEquip_BuffType
    {
        get { return (ShipBuffType)int.Parse(Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[effect1_number].sort); }
    }

    /// <summary>
    /// ShipEquipBuffList keyed by its ShipBuffType; empty when the equipment gives no buff.
    /// </summary>
    public Dictionary<ShipBuffType, List<int>> BuffList
    {
        get
        {
            Dictionary<ShipBuffType, List<int>> dic = new Dictionary<ShipBuffType, List<int>>();
            List<int> list = ShipEquipBuffList;
            if (list.Count > 0)
            {
                dic.Add(ShipEquip_BuffType, list);
            }
            return dic;
        }
    }
}
