/// <summary>
/// Type of a ship equipment buff: cfg_ship_buff.type and .pair hold its number. The _N members
/// are the equipment effect types of ShipEquipEffectType (add1..add5 = 16..20, _add1.._add5 =
/// 35..39, need_shipbuff = 40) and the win bonuses (28 items, 29 money, 30 experience). The code
/// gives no number for the named members: theirs fill unused numbers and must be checked against
/// the cfg_ship_buff table. Names are also icon file names (GameTools.ShowMoterShipEquipBuffIcon).
/// </summary>
public enum ShipEquipBuffType
{
    // Electronic warfare (ShipBuffType.DianZiZhan), read by MotherShipData.AdjustAfterEcm.
    rong_LiYangXing = 1,
    rong_LiYangFa = 2,
    rong_MingZhongReducr = 3,
    rong_MingZhongAdd = 4,
    rong_AddChengBen = 5,
    rong_AddChongFu = 6,
    rong_AddZhongBeiGail = 7,
    rong_MinusHuifu = 8,

    // Support (ShipBuffType.ZhiYuan): raises a fight property of the own side.
    add_InitAttack = 9,
    add_InitDefense = 10,
    add_InitlightResist = 11,
    add_InitCrit = 12,
    add_InitDodge = 13,
    add_InitHP = 14,

    _16 = 16,
    _17 = 17,
    _18 = 18,
    _19 = 19,
    _20 = 20,

    // any_tool..item_rate: the item and reward types the fight scene shows by icon.
    any_tool = 27,
    _28 = 28,
    _29 = 29,
    _30 = 30,
    item_rate = 31,

    _35 = 35,
    _36 = 36,
    _37 = 37,
    _38 = 38,
    _39 = 39,
    _40 = 40,
}
