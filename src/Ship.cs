/*
 * Models a ship together with its skill slots and equipment slots, where slots hold only database
 * ids. Each slot resolves its object on every access through ShipSkillMgr or ShipEquipPackage, and
 * config rows come from StaticDataPool. All stats are computed on each property read, so nothing
 * is cached and results always reflect the current slot contents and level. The "nextLevel"
 * variants repeat the same calculation with level + 1 for upgrade previews. Skill-slot unlocking
 * combines a level requirement with cost entries whose affordability is checked against DataPool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
public class ShipSkillSlot
{
    public bool isLock;//是否锁住

    public long skillDbId = 0;// 当前解锁的技能哪个位置
    public ShipSkill shipSkill
    {
        get
        {
            // Resolves the skill on each read without checking isLock or whether skillDbId is 0.
            // What comes back for id 0 depends on GetByDBID.
            return Singleton<ShipSkillMgr>.Instance.GetByDBID(skillDbId);
        }
    }
}
public class ShipEquipSlot
{
    public bool isLock = false;
    public ShipEquipType shipEquipType;//装备类型
    public long shipEquipDbId = 0;// 当前解锁的装备哪个位置
    public ShipEquip shipEquip
    {
        get
        {
            // A locked slot reports no equipment even if shipEquipDbId is set. An id of 0 means
            // the slot is empty.
            if (isLock)
            {
                return null;
            }
            if (shipEquipDbId == 0)
            {
                return null;
            }
            return Singleton<ShipEquipPackage>.Instance.GetByDBID(shipEquipDbId);
        }
    }

    public List<ShipEquip> backList
    {
        get
        {
            // Builds a new list on each read from the package's equipment of this slot's type, so
            // changes to the returned list do not affect the package.
            List<ShipEquip> list = new List<ShipEquip>();
            list.AddRange(Singleton<ShipEquipPackage>.Instance.getCountByShipEquipType(shipEquipType));
            return list;
        }
    }
   
}
public class ShipSkill
{
    /// <summary>
    /// 技能表里的id
    /// </summary>
    public long shipSkillDbId;
    public int shipSkillId;
    public int skillLv;

    public CfgShipskillVo skillVo
    {
        get
        {
            // Runs a linear Find over the skill config on every read. It returns null when no row
            // has this skillId.
            return GameMain.Instance.staticDataPool.configShipSkillPool._datapool.Find(t => t.skillId == shipSkillId);
        }
    }
}
public class ShipEquip
{
    public long shipEquipDbId;
    public long ownerId;
    public int shipEquipId;
    public CfgShipEquipVo vo
    {
        get
        {
            // Indexes the config pool directly by shipEquipId, unlike the Find lookups used
            // elsewhere.
            return Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool[shipEquipId];
        }
    }

    public int spaceUpNum
    {
        get
        {
            int allSapce = 0;
            // Only the first effect is checked. For example, effect1_type equal to add7 with
            // effect1_number 5 gives 5, and any other first effect gives 0.
            if (vo.effect1_type == (int)ShipEquipEffectType.add7)
            {
                allSapce += vo.effect1_number;
            }
            return allSapce;
        }
    }
}
public class Ship
{
    public int index = 0;
    public long dbId;
    public int shipId;
    public bool onBattle = false;
    public bool onExpedition = false;

    public CfgShipVo vo
    {
        get
        {
            // Linear Find over the ship config on every read. Almost every stat below dereferences
            // this, so an unknown shipId makes them throw.
            return Singleton<StaticDataPool>.Instance.configShipPool._datapool.Find(t => t.id == shipId);
        }
    }

    /// <summary>
    /// Array slots start as null. The stat getters dereference each element, so every entry must be
    /// assigned before those getters run.
    /// </summary>
    public ShipSkillSlot[] skill_slots = new ShipSkillSlot[SystemDataContant.curMotherShipSkillNum];
    public ShipEquipSlot[] equip_slots = new ShipEquipSlot[SystemDataContant.curMotherShipEquipSlotNum];
    public int durable;

    /// <summary>
    /// 等级
    /// </summary>
    public int level;

    /// <summary>
    /// 装备后增加的buff
    /// </summary>
    public Dictionary<ShipBuffType, List<int>> ShipEquipBuffList
    {
        get
        {
            // All five buff types are pre-seeded with empty lists, so each one is present in the
            // result even with no equipment. Every key in an equipment's BuffList must be one of
            // these five, or the indexer below throws KeyNotFoundException.
            Dictionary<ShipBuffType, List<int>> total_ship_buff = new Dictionary<ShipBuffType, List<int>>();
            total_ship_buff.Add(ShipBuffType.DianZiZhan, new List<int>());
            total_ship_buff.Add(ShipBuffType.KangGanRao, new List<int>());
            total_ship_buff.Add(ShipBuffType.HuoLiQiangHua, new List<int>());
            total_ship_buff.Add(ShipBuffType.ZhiYuan, new List<int>());
            total_ship_buff.Add(ShipBuffType.HouQingQiangHua, new List<int>());
            foreach (var item in equip_slots)
            {
                if (item.shipEquip != null)
                {
                    Dictionary<ShipBuffType, List<int>> ship_equip_buff = item.shipEquip.vo.BuffList;
                    foreach (var v in ship_equip_buff.Keys)
                    {
                        total_ship_buff[v].AddRange(ship_equip_buff[v]);
                    }
                }
            }
            return total_ship_buff;
        }
    }


    /// <summary>
    /// 高达战力
    /// </summary>
    public float AtkShipPower
    {
        get
        {
            // Collects the config ids of all equipped items, skipping empty or locked slots.
            // Formula then combines them with the ship id and level. The same list is rebuilt for
            // each stat below.
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.GetAtkShipPower(vo.id, level, list);
        }
    }


    /// <summary>
    /// 下一級高达战力
    /// </summary>
    public float nextLevelAtkShipPower
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            // Identical to AtkShipPower except that level + 1 is passed, for a preview of the next
            // level.
            return Formula.GetAtkShipPower(vo.id, level + 1, list);
        }
    }

    /// <summary>
    /// 攻击力
    /// </summary>
    public float AtkPower
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.GetAtkPower(vo.id, level, list);
        }
    }

    /// <summary>
    /// 下一級攻击力
    /// </summary>
    public float nextLevelAtkPower
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.GetAtkPower(vo.id, level + 1, list);
        }
    }

    /// <summary>
    /// 回复
    /// </summary>
    public float Recover
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.Recover(vo.id, level, list);
        }
    }

    /// <summary>
    /// 下一級回复
    /// </summary>
    public float nextLevelRecover
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.Recover(vo.id, level + 1, list);
        }
    }

    /// <summary>
    /// 电磁干扰
    /// </summary>
    public float ECM
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.GetECM(vo.id, level, list);
        }
    }

    /// <summary>
    /// 下一級电磁干扰
    /// </summary>
    public float nextLevelECM
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.GetECM(vo.id, level + 1, list);
        }
    }

    /// <summary>
    /// 抗干扰
    /// </summary>
    public float ResistECM
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.GetResistECM(vo.id, level, list);
        }
    }

    /// <summary>
    /// 下一級抗干扰
    /// </summary>
    public float nextLevelResistECM
    {
        get
        {
            var list = equip_slots.Where(t => t.shipEquip != null).Select(t => t.shipEquip.shipEquipId).ToList();
            return Formula.GetResistECM(vo.id, level + 1, list);
        }
    }

    public int LeftSpace
    {
        get
        {
            // Free capacity is capacity minus what is used. For example, a capacity of 14 with
            // equipment taking 9 leaves 5, and the result can be negative if usage exceeds
            // capacity.
            return AllCanUseSpace - AllEquip_SlotSpace;
        }
    }

    public int AllEquip_SlotSpace //目前已占用每件装备槽位和
    {
        get
        {
            int allspace = 0;
            for (int i = 0; i < equip_slots.Length; i++)
            {
                if (equip_slots[i].shipEquip != null)
                {
                    // Each equipped item contributes the space value from its config row.
                    allspace += equip_slots[i].shipEquip.vo.space;
                }
            }
            return allspace;
        }
    }

    public int AllCanUseSpace //目前所有能用的空间总和
    {
        get
        {
            // Base space grows linearly from level 1. For example, basics_space 10,
            // basics_space_lvup 2 and level 3 give 10 + 2*2 = 14, and the space bonuses of
            // equipped items are added on top.
            int allspace = vo.basics_space + (level - 1) * vo.basics_space_lvup;
            int upspace = 0;
            for (int i = 0; i < equip_slots.Length; i++)
            {
                if (equip_slots[i].shipEquip != null)
                {
                    upspace += equip_slots[i].shipEquip.spaceUpNum;
                }
            }
            return allspace + upspace;
        }
    }

    public int nextLevelAllCanUseSpace //下一级所有能用的空间总和
    {
        get
        {
            // Same as AllCanUseSpace with level + 1, which reduces to basics_space + level *
            // basics_space_lvup. Equipment bonuses do not depend on level.
            int allspace = vo.basics_space + ((level + 1) - 1) * vo.basics_space_lvup;
            int upspace = 0;
            for (int i = 0; i < equip_slots.Length; i++)
            {
                if (equip_slots[i].shipEquip != null)
                {
                    upspace += equip_slots[i].shipEquip.spaceUpNum;
                }
            }
            return allspace + upspace;
        }
    }

    /// <summary>
    /// 获取
    /// </summary>
    public int GetRequireSkillSlotUnLockLevel(int pos)
    {
        // pos is zero-based while field_number is one-based, so slot 0 matches field_number 1. If
        // no row matches, Find returns null and reading up_level throws.
        var shipUP = Singleton<StaticDataPool>.Instance.configShipSkillSlotUnlockPool._datapool.Find(t => t.ship_id == shipId && t.field_number == pos + 1);
        return shipUP.up_level;
    }

    public double BattlePower
    {
        get
        {
            // Only slots that are unlocked and hold a skill id count toward the level sum.
            int sum_lv = 0;
            foreach (var item in skill_slots)
            {
                if (!item.isLock && item.skillDbId != 0)
                {
                    sum_lv += Singleton<ShipSkillMgr>.Instance.GetByDBID(item.skillDbId).skillLv;
                }
            }
            // For example, skill levels 4 and 6 give 1 + 10 * 0.005 = 1.05. With no skills the
            // result is 1.
            return 1 + sum_lv * 0.005;
        }
    }


    /// <summary>
    /// 是否锁住
    /// </summary>
    public bool IsLock(int pos)
    {
        // The level requirement is checked first. Only when the level is high enough are the costs
        // checked.
        int levelRequire = GetRequireSkillSlotUnLockLevel(pos);
        if (level < levelRequire)
        {
            return true;
        }
        List<object[]> unlock = GetUnLockItems(pos);
        // GetUnLockItems returns pairs, so indices 1, 3, 5 and so on hold the affordability flags.
        // If any cost cannot be paid, the slot counts as locked.
        for (int i = 1; i < unlock.Count; i+=2)
        {
            if (!(bool)unlock[i][0])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For each non-zero cost it adds two entries: first {reward type, amount or ItemDrop}, then
    /// {bool meaning the player holds enough}. This gives an even-length list, which IsLock relies
    /// on. A row with no costs gives an empty list.
    /// </summary>
    public List<object[]> GetUnLockItems(int pos)
    {
        var shipUP = Singleton<StaticDataPool>.Instance.configShipSkillSlotUnlockPool._datapool.Find(t => t.ship_id == shipId && t.field_number == pos + 1);
        List<object[]> lstRest = new List<object[]>();
        if (shipUP.gold != 0)
        {
            lstRest.Add(new object[] { BoxRewardType.gold, shipUP.gold });
            // True when the current gold is at least the required amount.
            lstRest.Add(new object[] { (Singleton<DataPool>.Instance.roleInfo.gold < shipUP.gold) ? false : true });
        }
        if (shipUP.diamond != 0)
        {
            lstRest.Add(new object[] { BoxRewardType.diamond, shipUP.diamond });
            lstRest.Add(new object[] { (Singleton<DataPool>.Instance.roleInfo.diamond < shipUP.diamond) ? false : true });
        }
        // 道具1
        if (shipUP.item_id1 != 0)
        {
            lstRest.Add(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = shipUP.item_id1, num = shipUP.item_num1 } });
            // Only the first stack returned by getItemsById is compared with the required count.
            // If the player holds no stack, the flag is false.
            lstRest.Add(new object[] { (Singleton<DataPool>.Instance.getItemsById(shipUP.item_id1).Count <= 0 || Singleton<DataPool>.Instance.getItemsById(shipUP.item_id1)[0].num < shipUP.item_num1) ? false : true });
        }
        if (shipUP.item_id2 != 0)
        {
            lstRest.Add(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = shipUP.item_id2, num = shipUP.item_num2 } });
            lstRest.Add(new object[] { (Singleton<DataPool>.Instance.getItemsById(shipUP.item_id2).Count <= 0 || Singleton<DataPool>.Instance.getItemsById(shipUP.item_id2)[0].num < shipUP.item_num2) ? false : true });
        }
        if (shipUP.item_id3 != 0)
        {
            lstRest.Add(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = shipUP.item_id3, num = shipUP.item_num3 } });
            lstRest.Add(new object[] { (Singleton<DataPool>.Instance.getItemsById(shipUP.item_id3).Count <= 0 || Singleton<DataPool>.Instance.getItemsById(shipUP.item_id3)[0].num < shipUP.item_num3) ? false : true });
        }
        return lstRest;
    }
}
