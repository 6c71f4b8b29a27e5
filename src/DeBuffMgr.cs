/*
 * Keeps one list of active debuff units across all fighters and drives them. Update ticks each
 * live unit and, once a unit reports IsFinish, calls its AfterUse before removing it; Release ends
 * every unit the same way. AddDeBuff and AppendDebuff build units through CreateDebuffUnit, which
 * maps a DeBuffType to its unit class. Each new unit then runs BeforeUse and joins the list, with
 * the config's canAdd value limiting stacking. The query methods filter the list by owner and type
 * to answer whether a fighter is controlled, marked or carrying a given debuff.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;

public class DebuffMgr : Singleton<DebuffMgr>
{
    /// <summary>
    /// 当前debuff目标列表
    /// </summary>
    public List<DeBuffUnit> debuffUnits = new List<DeBuffUnit>();

    public DebuffMgr()
    {
    }

    public void Init()
    {
        // Replaces the list instead of clearing it, so units still in the old list get no
        // AfterUse. Call Release first when their stat changes must be undone.
        debuffUnits = new List<DeBuffUnit>();
    }

    /// <summary>
    /// Debuff动态更新入口
    /// </summary>
    public void Update()
    {
        if (debuffUnits.Count > 0)
        {
            // Walks backwards so RemoveAt does not shift the entries still to be visited.
            for (int i = debuffUnits.Count - 1; i >= 0; i--)
            {
                DeBuffUnit deBuffUnit = debuffUnits[i];
                if (deBuffUnit.IsFinish)
                {
                    // AfterUse runs before removal so units such as the speed debuffs can add
                    // their reduction back.
                    deBuffUnit.AfterUse();
                    debuffUnits.RemoveAt(i);
                }
                else
                {
                    deBuffUnit.Update();
                }
            }
        }
    }

    public void Release()
    {
        if (debuffUnits.Count > 0)
        {
            for (int i = debuffUnits.Count - 1; i >= 0; i--)
            {
                DeBuffUnit deBuffUnit = debuffUnits[i];
                // Every unit is ended here regardless of how long it had left.
                deBuffUnit.isFinish = true;
                deBuffUnit.AfterUse();
                debuffUnits.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// 检查是否需要清除debuff
    /// </summary>
    /// <param name="target"></param>
    public bool isNeedClear(DeBuffType target)
    {
        // Six types count as clearable; every other type returns false.
        return target == DeBuffType.knock || target == DeBuffType.freeze ||
        target == DeBuffType.ranshao || target == DeBuffType.fenYing || target == DeBuffType.fushi || target == DeBuffType.biaoJi;
    }

    #region debuff方面
    public bool DetectSingleDeBuff(NormalControl owner, DeBuffType debuffType, out DeBuffUnit debuffUnit)
    {
        debuffUnit = null;
        // Returns the first match in list order, which is the earliest still-listed unit of that
        // type on that owner.
        for (int i = 0; i < debuffUnits.Count; i++)
        {
            DeBuffUnit deBuffUnit = debuffUnits[i];
            if (deBuffUnit.owner == owner && deBuffUnit.deBuff.deBuffType == debuffType)
            {
                debuffUnit = deBuffUnit;
                return true;
            }
        }

        return false;
    }

    public bool DetectDeBuff(NormalControl owner, DeBuffType debuffType, out List<DeBuffUnit> debuffUnit)
    {
        // The out list is always a new list and is empty when nothing matches, so callers can use
        // it without a null check.
        debuffUnit = new List<DeBuffUnit>();
        for (int i = 0; i < debuffUnits.Count; i++)
        {
            DeBuffUnit deBuffUnit = debuffUnits[i];
            if (deBuffUnit.owner == owner && deBuffUnit.deBuff.deBuffType == debuffType)
            {
                debuffUnit.Add(deBuffUnit);
            }
        }

        return debuffUnit.Count > 0;
    }

    public void AppendDebuff(DeBuffUnit source,int num, params object[] args)
    {
        List<DeBuffUnit> tempList = new List<DeBuffUnit>();

        // The config row is looked up with the numeric DeBuffType value as key.
        cfg_buff buffInfo = Singleton<StaticDataPool>.Instance.configBuffPoolV2._datapoolv2[(int)source.deBuff.deBuffType];
        /// 同一个人身上 同种debuff 几次
        int canSkill = buffInfo.canAdd;
        /// 当前身上已经有了几个
        int curNum = 0;
        List<DeBuffUnit> existedDebuff;
        // The count is taken before the source unit is in the list. AddDeBuff runs BeforeUse,
        // which calls this method, and only afterwards adds the source.
        if (DetectDeBuff(source.owner, source.deBuff.deBuffType, out existedDebuff))
        {
            curNum = existedDebuff.Count;
        }

        // All num copies are built even when the cap admits fewer; the surplus is dropped without
        // BeforeUse.
        for (int i = 0; i < num; i++)
        {
            tempList.Add(CreateDebuffUnit(source.owner, source.deBuff, args));
        }

        // Admits at most canAdd minus the current count. With canAdd 3, one existing unit and num
        // 5, two copies are started and listed; a cap at or below the current count adds none.
        for (int i = 0; i < canSkill - curNum && i < tempList.Count; i++)
        {
            tempList[i].BeforeUse();
            debuffUnits.Add(tempList[i]);
        }
    }

    public DeBuffUnit CreateDebuffUnit(NormalControl owner,SkillDebuffEffectParamters arg, params object[] args)
    {
        DeBuffUnit debuffUnit = null;
        switch (arg.deBuffType)
        {
            case DeBuffType.freeze:
                debuffUnit = new Debuff_2032_Unit(owner, arg);
                break;
            case DeBuffType.ranshao:
                // Any extra argument marks the unit as an appended copy. AppendDebuff passes true,
                // while AddDeBuff called with no extra arguments yields false.
                bool appended = false;
                if (args != null && args.Length > 0)
                {
                    appended = true;
                }
                debuffUnit = new Debuff_2033_Unit(owner, arg, appended);
                break;
            case DeBuffType.fushi:
                debuffUnit = new Debuff_2035_Unit(owner, arg);
                break;
            case DeBuffType.biaoJi:
                bool appended2 = false;
                if (args != null && args.Length > 0)
                {
                    appended2 = true;
                }
                debuffUnit = new Debuff_2036_Unit(owner, arg, appended2);
                break;
            case DeBuffType.reduce_def:
                debuffUnit = new Debuff_1029_Unit(owner, arg);
                break;
            case DeBuffType.reduce_def_1:
                debuffUnit = new Debuff_1030_Unit(owner, arg);
                break;
            case DeBuffType.reduce_light_def:
                debuffUnit = new Debuff_1031_Unit(owner, arg);
                break;
            case DeBuffType.reduce_light_def_1:
                debuffUnit = new Debuff_1032_Unit(owner, arg);
                break;
            case DeBuffType.reduce_atk_speed:
                debuffUnit = new Debuff_1039_Unit(owner, arg);
                break;
            case DeBuffType.reduce_move_speed:
                debuffUnit = new Debuff_1042_Unit(owner, arg);
                break;
            case DeBuffType.reduce_atk:
                debuffUnit = new Debuff_1011_Unit(owner, arg);
                break;
            case DeBuffType.reduce_baoji:
                debuffUnit = new Debuff_1045_Unit(owner, arg);
                break;
            case DeBuffType.reduce_shanbi:
                debuffUnit = new Debuff_1049_Unit(owner, arg);
                break;
            default:
                // Types without a dedicated class get a plain DeBuffUnit, which still lets
                // BeControl and the other queries see the type.
                debuffUnit = new DeBuffUnit(owner, arg);
                break;
        }

        return debuffUnit;
    }

    /// <summary>
    /// 给owner添加deBuff
    /// </summary>
    /// <param name="owner"></param>
    public void AddDeBuff(NormalControl owner,SkillDebuffEffectParamters arg, params object[] args)
    {
        // 检查是否已经拥有同效果的技能，是的话，效果会覆盖
        List<DeBuffUnit> existedDeBuff;
        if (DetectDeBuff(owner, arg.deBuffType, out existedDeBuff))
        {
            cfg_buff tempInfo = Singleton<StaticDataPool>.Instance.configBuffPoolV2._datapoolv2[(int)arg.deBuffType];
            //模型表里面的属性 canAdd 当为 数值 0 时，为无法叠加，（清除自身身上的同类 Debuff，释放当前buff） 
            if (tempInfo.canAdd == 0)
            {
                // A canAdd of 0 means no stacking: every existing unit of the type is cancelled
                // before the new one is added.
                existedDeBuff.ForEach((t) => { t.Cancel(BaseUnit.FinishCause.conflict); });
            }
            else if (tempInfo.canAdd > 0 && existedDeBuff.Count >= tempInfo.canAdd)
            {
                // When a positive cap is already reached, only the last match (the most recently
                // added) is cancelled. A negative canAdd cancels nothing.
                existedDeBuff[existedDeBuff.Count - 1].Cancel(BaseUnit.FinishCause.conflict); 
            }
        }

        DeBuffUnit debuffUnit = CreateDebuffUnit(owner, arg, args);
        // BeforeUse runs before the unit joins the list, so any appended copies it triggers land
        // in the list ahead of it.
        debuffUnit.BeforeUse();
        debuffUnits.Add(debuffUnit);
    }

    public void AddDebuff_State2(SkillDebuffEffectParamters arg)
    {
        
    }

    /// <summary>
    /// 手动清除DeBuff（如反应状态解除、技能不打断）
    /// </summary>
    /// <param name="arg"></param>
    public void RemoveBuffManual(DeBuffType arg)
    {
    }

    /// <summary>
    /// 判断单位是否被控制
    /// </summary>
    /// <param name="owner"></param>
    /// <returns></returns>
    public bool BeControl(NormalControl owner, out bool needContorlByOut)
    {
        List<DeBuffUnit> allTargetUnit = new List<DeBuffUnit>();
        for (int i = 0; i < debuffUnits.Count; i++)
        {
            DeBuffUnit deBuffUnit = debuffUnits[i];
            if (deBuffUnit.owner == owner)
            {
                allTargetUnit.Add(deBuffUnit);
            }
        }

        needContorlByOut = false;
        // The flag is set only when a freeze is seen before the loop returns. A knock earlier in
        // the list returns true with the flag still false, even if a freeze follows.
        for (int i = 0; i < allTargetUnit.Count; i++)
        {
            DeBuffUnit deBuffUnit = allTargetUnit[i];
            if (deBuffUnit.deBuff.deBuffType == DeBuffType.freeze)
            {
                needContorlByOut = true;
            }

            if (deBuffUnit.deBuff.deBuffType == DeBuffType.knock ||
                deBuffUnit.deBuff.deBuffType == DeBuffType.freeze)
            {
                return true;
            }
        }

        return false;
    }

    public bool BeFenYing(NormalControl owner)
    {
        return debuffUnits.Where(t=>t.owner == owner).Any(t => t.deBuff.deBuffType == DeBuffType.fenYing);
    }

    /// <summary>
    /// 判断目标身上是否存在标记状态
    /// </summary>
    /// <param name="owner"></param>
    /// <returns></returns>
    public bool HasBiaoJi(NormalControl owner)
    {
        return debuffUnits.Where(t => t.owner == owner).Any(t => t.deBuff.deBuffType == DeBuffType.biaoJi);
    }
    #endregion
}
