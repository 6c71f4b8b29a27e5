/*
 * Debuff counterpart of BuffUnit: it uses the debuff type as its view-config id, takes its
 * lifetime from continueTime, and builds effects with false as the second argument. The two
 * subclasses each subtract a share of a base stat once, at start.
 */
using UnityEngine;
    using com.lorlatra.battlemodule;

    public class DeBuffUnit : BaseUnit
    {
        public SkillDebuffEffectParamters deBuff;
      
        public DeBuffUnit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner)
        {
            this.deBuff = deBuff;
            // Seeds the countdown that BaseUnit.Update decrements.
            startTime = this.deBuff.continueTime;
        }

        public override int id()
        {
            return (int)deBuff.deBuffType;
        }

        public override Buff_Or_DeBuffEffect CreateTriggerFx(string load_res)
        {
            return Singleton<SkillEffectMgr>.Instance.Create_Buff_Debuff_Effect(this, false, load_res);
        }
    }

/// <summary>
/// 削弱敌军攻击力
/// </summary>
public class Debuff_1011_Unit : DeBuffUnit
{
    public Debuff_1011_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();
        // The invariant culture makes "0.2" parse the same on any locale. With attack 100 and
        // percent 0.2, curAttack drops by 20.
        float percent = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        float initValue = fightData.attack * percent;
        fightData.curAttack -= initValue;
    }

}

/// <summary>
/// 削弱敌军防御力
/// </summary>
public class Debuff_1029_Unit : DeBuffUnit
{
    public Debuff_1029_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();
        // Same pattern on defense: defense 50 with percent 0.1 lowers curDefense by 5.
        float percent = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        float initValue = fightData.defense * percent;
        fightData.curDefense -= initValue;
    }

}
