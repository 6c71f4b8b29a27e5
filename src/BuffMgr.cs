    /*
     * Singleton that owns every active BuffUnit and drives its lifecycle. AddBuff first settles
     * stacking against existing buffs of the same type on the same owner. It then builds the
     * concrete unit class for that type, runs BeforeUse and registers the unit. Update is meant to
     * run every frame: it ticks live units and runs AfterUse on finished ones before dropping
     * them. Release force-finishes everything. Because Cancel only sets a flag, a buff displaced
     * in AddBuff stays in the list until the next Update tears it down.
     */
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using com.lorlatra.battlemodule;
    using Action = System.Action;

    /// <summary>
    /// buff管理器
    /// </summary>
    public class BuffMgr : Singleton<BuffMgr>
    {
        /// <summary>
        /// Kept in insertion order, so matches from DetectBuff come out oldest first and the last
        /// one is the newest.
        /// </summary>
        public List<BuffUnit> buffUnits = new List<BuffUnit>();

        public BuffMgr()
        {
        }

        public void Init()
        {
            // Only swaps in an empty list. It is Release that runs AfterUse on the units already
            // held.
            buffUnits = new List<BuffUnit>();
        }

        public void Update()
        {
            if (buffUnits.Count > 0)
            {
                // Iterates backwards so RemoveAt does not skip the next element. A unit that
                // cancels itself inside its own Update is torn down on the following pass, not
                // this one.
                for (int i = buffUnits.Count - 1; i >= 0; i--)
                {
                    BuffUnit buff = buffUnits[i];
                    if (buff.IsFinish)
                    {
                        buff.AfterUse();
                        buffUnits.RemoveAt(i);
                    }
                    else
                    {
                        buff.Update();
                    }
                }
            }
        }

        public void Release()
        {
            if (buffUnits.Count > 0)
            {
                for (int i = buffUnits.Count - 1; i >= 0; i--)
                {
                    BuffUnit buff = buffUnits[i];
                    // Sets the flag directly without Cancel, so finishCause keeps its previous
                    // value. If Cancel never ran, that value is timeOut, the first enum member,
                    // and AfterUse may still spawn a disappear effect.
                    buff.isFinish = true;
                    buff.AfterUse();
                    buffUnits.RemoveAt(i);
                }
            }
        }
    
        public bool isNeedClear(BuffType target)
        {
            // True for exactly the nine listed types and false for all others.
            return target == BuffType.mianyi_1 || target == BuffType.mianyi_2 || target == BuffType.at || target == BuffType.hudun || target == BuffType.sheguang || target == BuffType.masui || target == BuffType.fanshang || target == BuffType.lueduo || target == BuffType.yinsheng;
        }

        /// <summary>
        /// 侦测 buff
        /// </summary>
        public bool DetectSingleBuff(NormalControl owner, BuffType buffType, out BuffUnit buffUnit)
        {
            // Returns the first match in list order, which is the oldest buff of that type on that
            // owner.
            buffUnit = null;
            for (int i = 0; i < buffUnits.Count; i++)
            {
                BuffUnit Buff = buffUnits[i];
                if (Buff.owner == owner && Buff.buff.buffType == buffType)
                {
                    buffUnit = Buff;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 侦测 buff
        /// </summary>
        public bool DetectBuff(NormalControl owner, BuffType buffType, out List<BuffUnit> buffUnit)
        {
            // The list is created even when nothing matches, so callers get an empty list rather
            // than null.
            buffUnit = new List<BuffUnit>();
            for (int i = 0; i < buffUnits.Count; i++)
            {
                BuffUnit Buff = buffUnits[i];
                if (Buff.owner == owner && Buff.buff.buffType == buffType)
                {
                    buffUnit.Add(Buff);
                }
            }
            return buffUnit.Count > 0;
        }

        /// <summary>
        /// 添加buff
        /// </summary>
        public void AddBuff(NormalControl owner, SkillBuffEffectParamters arg)
        {
            if (DetectBuff(owner, arg.buffType, out List<BuffUnit> buffUnit))
            {
                // The stacking config is indexed by the integer value of the buff type.
                cfg_buff buffCfg = Singleton<StaticDataPool>.Instance.configBuffPoolV2._datapoolv2[(int)arg.buffType];
                // canAdd 0 means the type does not stack: every existing copy is cancelled with
                // conflict, so the new one replaces them.
                if (buffCfg.canAdd == 0)
                    buffUnit.ForEach(t => { t.Cancel(BaseUnit.FinishCause.conflict); });
                else
                {
                    // A positive canAdd is a cap. For example, with canAdd 3 and three existing
                    // copies, the newest existing copy is cancelled, leaving two plus the new one.
                    // A negative value adds no limit.
                    if (buffCfg.canAdd > 0 && buffUnit.Count >= buffCfg.canAdd)
                        buffUnit[buffUnit.Count - 1].Cancel(BaseUnit.FinishCause.conflict);
                }
            }

            BuffUnit buff = null;
            // Maps each special type to its own subclass. Any unlisted type gets a plain BuffUnit,
            // which has only the base countdown and effects.
            switch(arg.buffType)
            {
                case BuffType.add_atk: buff = new Buff_1001_Unit(owner, arg);break;
                case BuffType.add_atk_1: buff = new Buff_1003_Unit(owner, arg); break;
                case BuffType.add_atk_2: buff = new Buff_1004_Unit(owner, arg); break;
                case BuffType.add_atk_3: buff = new Buff_1005_Unit(owner, arg); break;
                case BuffType.add_atk_4: buff = new Buff_1006_Unit(owner, arg); break;
                case BuffType.add_atk_5: buff = new Buff_1007_Unit(owner, arg); break;
                case BuffType.add_atk_6: buff = new Buff_1008_Unit(owner, arg); break;
                case BuffType.add_atk_7: buff = new Buff_1009_Unit(owner, arg); break;
                case BuffType.add_atk_8: buff = new Buff_1010_Unit(owner, arg); break;
                case BuffType.add_atk_9: buff = new Buff_2047_Unit(owner, arg); break;
                case BuffType.add_hp: buff = new Buff_1013_Unit(owner, arg); break;
                case BuffType.add_hp_3: buff = new Buff_1017_Unit(owner, arg); break;
                case BuffType.add_def: buff = new Buff_1019_Unit(owner, arg); break;
                case BuffType.def_up2: buff = new Buff_1020_Unit(owner, arg); break;
                case BuffType.add_def_1: buff = new Buff_1021_Unit(owner, arg); break;
                case BuffType.add_def_4: buff = new Buff_1025_Unit(owner, arg); break;
                case BuffType.add_def_6: buff = new Buff_1027_Unit(owner, arg); break;
                case BuffType.add_def_7: buff = new Buff_1028_Unit(owner, arg); break;
                case BuffType.add_atk_speed: buff = new Buff_1033_Unit(owner, arg); break;
                case BuffType.add_atk_speed_1: buff = new Buff_1034_Unit(owner, arg); break;
                case BuffType.add_atk_speed_2: buff = new Buff_1037_Unit(owner, arg); break;
                case BuffType.add_luck: buff = new Buff_1043_Unit(owner, arg); break;
                case BuffType.add_luck_1: buff = new Buff_1044_Unit(owner, arg); break;
                case BuffType.add_miss: buff = new Buff_1046_Unit(owner, arg); break;
                case BuffType.add_miss_1: buff = new Buff_1047_Unit(owner, arg); break;

                case BuffType.reduce_hurt: buff = new Buff_1054_Unit(owner, arg); break;
                
                case BuffType.reduce_hurt_1: buff = new Buff_1055_Unit(owner, arg); break;
                case BuffType.mianyi_4: buff = new Buff_2004_Unit(owner, arg); break;
                case BuffType.gongjixuanyun: buff = new Buff_2010_Unit(owner, arg); break;
                case BuffType.gongjibiaoji: buff = new Buff_2011_Unit(owner, arg); break;
                case BuffType.gongjiranshao: buff = new Buff_2012_Unit(owner, arg); break;
                case BuffType.raoluan: buff = new Buff_2013_Unit(owner, arg); break;
                case BuffType.dongjie: buff = new Buff_2014_Unit(owner, arg); break;
                case BuffType.fushi: buff = new Buff_2015_Unit(owner, arg); break;
                case BuffType.hudun: buff = new Buff_2016_Unit(owner, arg); break;
                case BuffType.sheguang: buff = new Buff_2017_Unit(owner, arg); break;
                case BuffType.chuandi: buff = new Buff_2021_Unit(owner, arg); break;
                case BuffType.masui: buff = new Buff_2022_Unit(owner, arg); break;
                case BuffType.chongsheng: buff = new Buff_2023_Unit(owner, arg); break;
                case BuffType.fanshang: buff = new Buff_2024_Unit(owner, arg); break;
                case BuffType.lueduo: buff = new Buff_2027_Unit(owner, arg); break;
                case BuffType.gongcheng: buff = new Buff_2028_Unit(owner, arg); break;
                case BuffType.yinsheng: buff = new Buff_2029_Unit(owner, arg); break;
                case BuffType.weiKuaiBuPo: buff = new Buff_2048_Unit(owner, arg); break;
                case BuffType.danDaoXiuZheng: buff = new Buff_2049_Unit(owner, arg); break;
                default:
                    buff = new BuffUnit(owner, arg); break;
            }
        
            // BeforeUse runs before the unit joins the list. Subclasses read their parameters and
            // subscribe to signals there.
            buff.BeforeUse();
            buffUnits.Add(buff);
        }
    }
