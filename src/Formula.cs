/*
 * Static game-balance formulas with no fields of their own. Refresh and purchase costs rise
 * linearly per use up to a cap, and the energy price comes from a config table. Soul combat power
 * sums base, equipment and refactor attribute arrays, and the experience curve is rounded by its
 * digits. Ship stats are built from level, a special-skill buff and equipment effects. The
 * lookup-based methods read the StaticDataPool, GameMain data pool or ShipMgr singletons directly,
 * so those must be populated before they are called.
 */
using UnityEngine;
/// <summary>
/// 公式集合
/// </summary>
public class Formula
{
    /// <summary>
    /// 补签
    /// </summary>
    /// <param name="todayBuDays">今天补签的次数</param>
    /// <returns></returns>
    public static int GetSignInBuCost(int todayBuDays)
    {
        // Cost grows by 10 per make-up sign-in already done today, with no cap: 0 done → 10, 2
        // done → 30.
        return (todayBuDays + 1) * 10;
    }

    /// <summary>
    /// 黑商店刷新花费
    /// </summary>
    /// <param name="aleadyFreshNum"></param>
    /// <returns></returns>
    public static int BlackStoreFreshConsume(int aleadyFreshNum)
    {
        // Adds 40 per refresh already made, capped at 200: 0 → 40, 3 → 160, and from count 4 on
        // always 200.
        return Mathf.Min(40 * aleadyFreshNum + 40,200);
    }

    /// <summary>
    /// 竞技场商店刷新消耗
    /// </summary>
    /// <param name="aleadyFreshNum"></param>
    /// <returns></returns>
    public static int ArenaStoreFreshConsume(int aleadyFreshNum)
    {
        // Adds 50 per refresh, capped at 300 from count 5 onward: 0 → 50, 5 → 300.
        return Mathf.Min(50 * aleadyFreshNum + 50, 300);
    }

    /// <summary>
    /// 破碎海湾商店刷新费用计算
    /// </summary>
    /// <param name="aleadyFreshNum"></param>
    /// <returns></returns>
    public static int TowerStoreFreshConsume(int aleadyFreshNum)
    {
        // Same curve as ArenaStoreFreshConsume.
        return Mathf.Min(50 * aleadyFreshNum + 50, 300);
    }

    /// <summary>
    /// 豆瓶子商店刷新消耗
    /// </summary>
    /// <param name="aleadyFreahNum"></param>
    /// <returns></returns>
    public static int MorraStroeFreshConsume(int aleadyFreahNum)
    {
        // Adds 10 per refresh and reaches the cap of 50 at count 4.
        return Mathf.Min(10 * aleadyFreahNum + 10, 50);        
    }

    /// <summary>
    /// 公会商店刷新消耗
    /// </summary>
    /// <param name="aleadyFreahNum"></param>
    /// <returns></returns>
    public static int GuildStoreFreshConsume(int aleadyFreahNum)
    {
        // Adds 800 per refresh and reaches the cap of 4000 at count 4.
        return Mathf.Min(800 * aleadyFreahNum + 800, 4000);
    }

    /// <summary>
    /// 购买金币奖励消耗钻石数量
    /// </summary>
    /// <param name="aledayBuyNum">当日已经购买的次数</param>
    /// <returns></returns>
    public static int DiamondUse_OnBuyGold(int aledayBuyNum)
    {
        // Adds 10 diamonds per purchase already made today, capped at 100 from count 9: 0 → 10, 9
        // → 100.
        return Mathf.Min(aledayBuyNum * 10 + 10, 100);
    }

    /// <summary>
    /// 消耗钻石购买体力数量
    /// </summary>
    /// <param name="aledayBuyNum">当日已经购买的次数</param>
    /// <returns></returns>
    public static int DiamondUse_OnBuyEreny(int aledayBuyNum)
    {
        // The price comes from the buy-energy config row whose id is one more than today's
        // purchase count, so the first purchase reads row 1. Find takes the first matching row.
        int num = StaticDataPool.Instance.configBuyEnergyPool._datapool.
            Find(t => t.id == aledayBuyNum + 1).cost;
        return num;
    }

    /// <summary>
    /// 计算舰队战力
    /// </summary>
    /// <param name="ship_dbId">舰船ID</param>
    /// <returns></returns>
    public static double GetShipBattlePower(long ship_dbId)
    {
        // Returns the BattlePower already held by the ship found by database id; nothing is
        // computed here.
        return ShipMgr.Instance.GetByDBID(ship_dbId).BattlePower;
    }

    /// <summary>
    /// 计算角色战斗力
    /// </summary>
    /// <param name="soul_dbId"></param>
    /// <returns></returns>
    public static int GetSoulBattlePower(long soul_dbId)
    {
        com.torlebex.xxjn.proto.CacheSoul soul = GameMain.Instance.dataPool.herosDic[soul_dbId];
        ConfigHeroVo soul_configVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
        // The three arrays are summed per stat. The base array uses its own indices (speed at 11,
        // hit at 12, crit at 13), while the equipment and refactor arrays agree with each other
        // where both are used. Only HP, attack, armor and speed take a refactor term.
        double[] ori_attributes = GameMain.Instance.dataPool.getHeroAttribute(soul_dbId, true);
        double[] equip_attributes = GameMain.Instance.dataPool.getHeroEquipExternAttribute(soul_dbId, true);
        double[] reform_attributes = GameMain.Instance.dataPool.getHeroRefactorAttribute(soul_dbId, true);

        //生命
        double HP = ori_attributes[0] + equip_attributes[0] + reform_attributes[0];
        //护甲
        double armor = ori_attributes[2] + equip_attributes[2] + reform_attributes[2];
        //移动速度
        double speed = ori_attributes[11] + equip_attributes[3] + reform_attributes[3];
        //普攻暴击率
        double crit_rate1 = ori_attributes[13] + equip_attributes[5];
        //攻击力
        double atk = ori_attributes[1] + equip_attributes[1] + reform_attributes[1];
        //攻速
        double atk_speed = ori_attributes[5] + equip_attributes[8];
        //射程
        double range = ori_attributes[3] + equip_attributes[6];
        //命中
        double hit = ori_attributes[12] + equip_attributes[4];
        //必杀命中率
        double hit2 = ori_attributes[6] + equip_attributes[9];

        //获得技能总等级
        double skill_lv = soul.skill_lv_1 + soul.skill_lv_2 + soul.skill_lv_3 + soul.skill_lv_4 + soul.skill_lv_5;

        // The defensive part (HP/10 + armor/2 + speed/2) is scaled by the crit bonus
        // crit/((20+crit)·1.5+100)·0.5, which is 0 at crit 0 and stays below 1/3. The offensive
        // part scales attack by (attack speed + 2)/2.5 and by (range + 495)/500. Its hit bonus is
        // multiplied by hit2/4, so with hit2 = 0 the hit value adds nothing.
        double battle_power = (HP / 10f + armor / 2f + speed / 2F) * (1f + crit_rate1 / ((20 + crit_rate1) * 1.5f + 100f) * 0.5f)
             + atk * (atk_speed + 2F) / 2.5F * (range + 495f) / 500f * (1f + hit / ((20 + hit) * 1.5f + 100f) * (hit2 / 4f));
        // Each skill level adds 1%, and each quality step above the hero's configured quality adds
        // 20%. Skill levels totalling 10 and one step above give ×1.1 × 1.2 = ×1.32. A quality
        // below the config value lowers the result.
        battle_power = battle_power * (skill_lv * 0.01 + 1) * (1 + (soul.quality - soul_configVo.quality) * 0.2);

        // The cast truncates the fraction.
        return (int)battle_power;
    }

    /// <summary>
    /// 获得武将指定等级所需的总经验值
    /// </summary>
    /// <param name="soul_level">武将等级</param>
    /// <returns></returns>
    public static int GetSoulExp(int soul_level)
    {
        // Levels of zero and below need no experience. For positive levels the raw curve (10+L)² −
        // 15L − 101 is scaled by an integer factor that the cast truncates: 1 for levels 1–14, 2
        // for 15–32, 3 for 33–49.
        if (soul_level <= 0)
        {
            return 0;
        }

        //系数 1.7的意思是
        //每3级，曲线参数上涨0.17
        int factor = (int)((soul_level / 3.0 + 1) * 1.7 / 10 + 1);

        //得到原始所需经验
        int exp = (10 + soul_level) * (10 + soul_level) - 15 * soul_level - 101;

        //得到通过系数计算后的升级经验
        exp *= factor;

        // The scaled value is then rounded down through its digit string. Below 10 it is unchanged
        // (level 1 gives 5). From 11 to 999 it loses its last digit (level 15: 299 × 2 = 598 →
        // 590). From 1000 up it loses its last two digits (level 30: 1049 × 2 = 2098 → 2000).
        string exp_str = exp.ToString();

        //如果小于10, 则真实所需经验就为其本身
        int real_exp = 0;
        if (exp < 10)
        {
            real_exp = exp;
        }
        //如果大于10且小于1000时, 则其真实所需经验等于其最后一位为0
        else if (exp > 10 && exp < 1000)
        {
            exp_str = exp_str.Substring(0, exp_str.Length - 1);
            exp_str += "0";
            real_exp = int.Parse(exp_str);
        }
        //反之，其真实所需经验等于其最后两位为0
        else
        {
            exp_str = exp_str.Substring(0, exp_str.Length - 2);
            exp_str += "00";
            real_exp = int.Parse(exp_str);
        }
        return real_exp;
    }

    /// <summary>
    /// 战斗力计算
    /// </summary>
    /// <param name="shipId">舰船Id</param>
    /// <param name="level">舰船等级</param>
    /// <param name="shipEquipId">舰船装备Id列表</param>
    /// <returns></returns>
    public static float GetAtkShipPower(int shipId, int level, System.Collections.Generic.List<int> shipEquipId)
    {
        float  result = 0f;
        // The ship's config row gives the base ship_skill plus ship_skill_lvup for each level
        // above 1, so level 1 is the bare base value.
        CfgShipVo shipConfigInfo = StaticDataPool.Instance.configShipPool._datapool.Find(t=>t.id == shipId);
        //结算技能基础值
        int atkSkill = shipConfigInfo.ship_skill + (level - 1) * shipConfigInfo.ship_skill_lvup;
        // 比率
        float rate = 0f;
        // 所有
        int allAdd = 0;
        // 技能额外加成
        if(shipConfigInfo.special_skill != 0)
        {
            // A non-zero special_skill indexes a buff whose type string is parsed as an integer.
            // Type 17 adds number1 as a flat amount, type 36 adds number1 as a per-mille rate, and
            // other types are ignored.
            cfg_ship_buff buff = StaticDataPool.Instance.configShipBuffPool._datapool[shipConfigInfo.special_skill];
            if(int.Parse(buff.type) == 17)
            {
                allAdd += buff.number1;
            }else if(int.Parse(buff.type) == 36)
            {
                rate += buff.number1 / 1000f;
            }
        }
        // 装备上的额外加成
        shipEquipId.ForEach(v=>{
            // Only the first effect of each listed equipment is read, using the same two type
            // codes. Flat amounts and rates from the buff and from all equipment accumulate in the
            // captured locals.
            CfgShipEquipVo shipEquipInfo = StaticDataPool.Instance.configShipEquipPool._datapool[v];
            if(shipEquipInfo.effect1_type == 17)
            {
                allAdd += shipEquipInfo.effect1_number;
            }else if(shipEquipInfo.effect1_type == 36)
            {
                rate += shipEquipInfo.effect1_number / 1000f;
            }
        });

        // Rates multiply only the level-scaled base, and flat amounts are added afterwards: base
        // 100, a buff rate of 200‰ and an equipment flat 15 give 100 × 1.2 + 15 = 135.
        result = (atkSkill) * (1f + rate) + allAdd;
        return result;
    }
    /// <summary>
    /// 战斗力计算
    /// </summary>
    /// <param name="shipId">舰船Id</param>
    /// <param name="level">舰船等级</param>
    /// <param name="shipEquipId">舰船装备Id列表</param>
    /// <returns></returns>
    public static float GetAtkPower(int shipId, int level, System.Collections.Generic.List<int> shipEquipId)
    {
        float result = 0f;
        // Same scheme as GetAtkShipPower, using the lan_skill and lan_skill_up columns with 16 as
        // the flat type and 35 as the per-mille rate type.
        CfgShipVo shipConfigInfo = StaticDataPool.Instance.configShipPool._datapool.Find(t => t.id == shipId);
        //结算技能基础值
        int atkSkill = shipConfigInfo.lan_skill + (level - 1) * shipConfigInfo.lan_skill_up;
        // 比率
        float rate = 0f;
        // 所有
        int allAdd = 0;
        // 技能额外加成
        if(shipConfigInfo.special_skill != 0)
        {
            cfg_ship_buff buff = StaticDataPool.Instance.configShipBuffPool._datapool[shipConfigInfo.special_skill];
            if(int.Parse(buff.type) == 16)
            {
                allAdd += buff.number1;
            }else if (int.Parse(buff.type) == 35)
            {
                rate += buff.number1 / 1000f;
            }
        }
        // 装备上的额外加成
        shipEquipId.ForEach(v => {
            CfgShipEquipVo shipEquipInfo = StaticDataPool.Instance.configShipEquipPool._datapool[v];
            if(shipEquipInfo.effect1_type == 16)
            {
                allAdd += shipEquipInfo.effect1_number;
            }else if(shipEquipInfo.effect1_type == 35)
            {
                rate += shipEquipInfo.effect1_number / 1000f;
            }
        });

        result = (atkSkill) * (1f + rate) + allAdd;
        return result;
    }
    /// <summary>
    /// 冲刺等级
    /// </summary>
    /// <param name="shipId"></param>
    /// <param name="level"></param>
    /// <param name="shipEquipId"></param>
    /// <returns></returns>
    public static float Recover(int shipId, int level, System.Collections.Generic.List<int> shipEquipId)
    {
        float result = 0f;
        // Same scheme on the charge_skill columns with types 20 (flat) and 39 (rate). The
        // energy_use of every listed equipment is also subtracted, whatever its effect type.
        CfgShipVo shipConfigInfo = StaticDataPool.Instance.configShipPool._datapool.Find(t => t.id == shipId);
        //结算技能基础值
        int chargeSkill = shipConfigInfo.charge_skill + (level - 1) * shipConfigInfo.charge_skill_lvup;
        // 比率
        float rate = 0f;
        // 所有
        int allAdd = 0;
        // 能量消耗
        int eneryUse = 0;
        // 技能额外加成
        if(shipConfigInfo.special_skill != 0)
        {
            cfg_ship_buff buff = StaticDataPool.Instance.configShipBuffPool._datapool[shipConfigInfo.special_skill];
            if(int.Parse(buff.type) == 20)
            {
                allAdd += buff.number1;
            }else if(int.Parse(buff.type) == 39)
            {
                rate += buff.number1 / 1000f;
            }
        }
        // 装备上的额外加成
        shipEquipId.ForEach(v => {
            CfgShipEquipVo shipEquipInfo = StaticDataPool.Instance.configShipEquipPool._datapool[v];
            if(shipEquipInfo.effect1_type == 20)
            {
                allAdd += shipEquipInfo.effect1_number;
            }else if(shipEquipInfo.effect1_type == 39)
            {
                rate += shipEquipInfo.effect1_number / 1000f;
            }
            eneryUse += shipEquipInfo.energy_use;
        });

        // Base 80 with no buffs and two equipments using 5 energy each gives 80 − 10 = 70; the
        // result can go negative.
        result = (chargeSkill) * (1f + rate) + allAdd - eneryUse;
        return result;
    }
    /// <summary>
    /// 推进
    /// </summary>
    /// <param name="shipId"></param>
    /// <param name="level"></param>
    /// <param name="shipEquipId"></param>
    /// <returns></returns>
    public static float GetECM(int shipId, int level, System.Collections.Generic.List<int> shipEquipId)
    {
        float result = 0f;
        // Same scheme on the ecm_skill columns, with types 18 (flat) and 37 (rate).
        CfgShipVo shipConfigInfo = StaticDataPool.Instance.configShipPool._datapool.Find(t => t.id == shipId);
        //结算技能基础值
        int ecmSkill = shipConfigInfo.ecm_skill + (level - 1) * shipConfigInfo.ecm_skill_lvup;
        // 比率
        float rate = 0f;
        // 所有
        int allAdd = 0;
        // 技能额外加成
        if(shipConfigInfo.special_skill != 0)
        {
            cfg_ship_buff buff = StaticDataPool.Instance.configShipBuffPool._datapool[shipConfigInfo.special_skill];
            if(int.Parse(buff.type) == 18)
            {
                allAdd += buff.number1;
            }else if(int.Parse(buff.type) == 37)
            {
                rate += buff.number1 / 1000f;
            }
        }
        // 装备上的额外加成
        shipEquipId.ForEach(v => {
            CfgShipEquipVo shipEquipInfo = StaticDataPool.Instance.configShipEquipPool._datapool[v];
            if(shipEquipInfo.effect1_type == 18)
            {
                allAdd += shipEquipInfo.effect1_number;
            }else if(shipEquipInfo.effect1_type == 37)
            {
                rate += shipEquipInfo.effect1_number / 1000f;
            }
        });

        result = (ecmSkill) * (1f + rate) + allAdd;
        return result;
    }
    /// <summary>
    /// 抵抗
    /// </summary>
    /// <param name="shipId"></param>
    /// <param name="level"></param>
    /// <param name="shipEquipId"></param>
    /// <returns></returns>
    public static float GetResistECM(int shipId, int level, System.Collections.Generic.List<int> shipEquipId)
    {
        float result = 0f;
        // Same scheme on the combat_ecm_skill columns, with types 19 (flat) and 38 (rate).
        CfgShipVo shipConfigInfo = StaticDataPool.Instance.configShipPool._datapool.Find(t => t.id == shipId);
        //结算技能基础值
        int resistEcmSkill = shipConfigInfo.combat_ecm_skill + (level - 1) * shipConfigInfo.combat_ecm_skill_lvup;
        // 比率
        float rate = 0f;
        // 所有
        int allAdd = 0;
        // 技能额外加成
        if(shipConfigInfo.special_skill != 0)
        {
            cfg_ship_buff buff = StaticDataPool.Instance.configShipBuffPool._datapool[shipConfigInfo.special_skill];
            if(int.Parse(buff.type) == 19)
            {
                allAdd += buff.number1;
            }else if(int.Parse(buff.type) == 38)
            {
                rate += buff.number1 / 1000f;
            }
        }
        // 装备上的额外加成
        shipEquipId.ForEach(v => {
            CfgShipEquipVo shipEquipInfo = StaticDataPool.Instance.configShipEquipPool._datapool[v];
            if(shipEquipInfo.effect1_type == 19)
            {
                allAdd += shipEquipInfo.effect1_number;
            }else if(shipEquipInfo.effect1_type == 38)
            {
                rate += shipEquipInfo.effect1_number / 1000f;
            }
        });

        result = (resistEcmSkill) * (1f + rate) + allAdd;
        return result;
    }
    /// <summary>
    /// 提升等级所需金钱
    /// </summary>
    /// <param name="skillLv">技能等级</param>
    /// <returns></returns>
    public static int GetShipSkilUpdateGold(int skillLv)
    {
        // 10,000 gold per current skill level, so level 3 costs 30,000.
        return skillLv * 10000;
    }
    /// <summary>
    /// 提升等级所需材料数量
    /// </summary>
    /// <param name="skillLv">技能等级</param>
    /// <returns></returns>
    public static int GetShipSkilUpdateMaterialNum(int skillLv)
    {
        // Levels of 20 and above are costed as level 19, which fixes the maximum at 19 × 2^10 / 2
        // = 9728.
        if (skillLv >= 20)
        {
            skillLv = 19;
        }
        // Level × 2^ceil(level/2) / 2, truncated: level 3 gives 3 × 4 / 2 = 6, level 4 gives 4 × 4
        // / 2 = 8, and level 0 gives 0.
        int nextSkillNum = (int)(skillLv * System.Math.Pow(2, System.Math.Ceiling(skillLv / 2.0)) / 2);
        return nextSkillNum;
    }
    /// <summary>
    /// 装备强化Icon显示数据
    /// </summary>
    /// <param name="quality">品质</param>
    /// <param name="curLevel">当前等级</param>
    /// <returns></returns>
    public static int GetEquipStrengthGoldV2(int quality,int curLevel)
    {
        // Quality 3 at level 5 gives 3 × 5 × 20 + 10 = 310.
        return quality * curLevel * 20 + 10;
    }

    public static int GetCurShowEnergyLimit(int level)
    {
        // 60 plus level, capped at 200 from level 140.
        return Mathf.Min(200, 60 + level);
    }
    public static int GetCurEnergyAddUp(int level)
    {
        // Uncapped, so level 10 gives 25.
        return 15 + level;
    }

    /// <summary>
    /// Selects the direction in which GetCurSoulNumLimit reads its single level-to-slot table.
    /// </summary>
    public enum CurSoulNumLimitType
    {
        getLevelFromNum,
        getNumFromLevel
    }
    /// <summary>
    /// 配置方格模块开启
    /// </summary>
    /// <param name="value"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public static int GetCurSoulNumLimit(int value, CurSoulNumLimitType type = CurSoulNumLimitType.getNumFromLevel)
    {
        // Level to slot count: below 5 → 3, 5–9 → 4, 10–14 → 5, 15 and above → 6.
        if (type == CurSoulNumLimitType.getNumFromLevel)
        {
            if (value >= 15)
            {
                return 6;
            }
            else if (value >= 10)
            {
                return 5;
            }
            else if (value >= 5)
            {
                return 4;
            }
            else
            {
                return 3;
            }
        }

        else
        {
            // Slot count to required level, the inverse of the table above: 4 → 5, 5 → 10, 6 → 15.
            // Any other count, including the base count 3, returns 1.
            switch (value)
            {
                case 4:
                    return 5;
                case 5:
                    return 10;
                case 6:
                    return 15;
                default:
                    return 1;
            }
        }

    }
}
