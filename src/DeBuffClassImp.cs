/*
 * Concrete debuff units, each reading its numbers from the deBuff.paramters strings and applying
 * them to the owner's fightData or to the owner itself. The stat reductions apply once from
 * BeforeUse through OnEffect. The attack-speed and move-speed units undo their change in AfterUse,
 * which DebuffMgr calls when a unit ends. The burn and corrosion units deal a share of hpLimit as
 * forced damage about once per second from Update. The burn and mark units also ask DebuffMgr to
 * append extra copies of themselves on first use, and those copies are built with a flag that
 * stops them from appending again.
 */
using System.Globalization;
using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;

/// <summary>
/// 降低防御（本buff非队长光环中的降低防御， 根据paramters中定义的数值来处理具体的数值增减）(id = 1030)
/// </summary>
public class Debuff_1030_Unit : DeBuffUnit
{
    public Debuff_1030_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        // OnEffect runs once here after the base setup, and nothing in this class calls it again.
        OnEffect();
    }
    public override void OnEffect()
    {
        base.OnEffect();
        // float.Parse throws on text that is not a number and reads it with the invariant culture.
        float ratio = float.Parse(deBuff.paramters[0], CultureInfo.InvariantCulture);
        // The cut is a share of the initial defence, not of the current value: with initValue 200
        // and a parameter of 0.1, Value drops by 20 regardless of earlier changes to it.
        float ratioValue = fightData.GetProp<float>(FightProp.def).initValue * ratio;
        fightData.GetProp<float>(FightProp.def).Value -= ratioValue;
    }
}

/// <summary>
/// 降低自身固定光抗值 BUFF(id = 1031)
/// </summary>
public class Debuff_1031_Unit : DeBuffUnit
{
    public Debuff_1031_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        OnEffect();
    }
    public override void OnEffect()
    {
        base.OnEffect();
        float ratio = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // A fraction of the base lightResist comes off curLightResist: with lightResist 50 and a
        // parameter of 0.2, the current value falls by 10.
        float ratioValue = fightData.lightResist * ratio;
        fightData.curLightResist -= ratioValue;
    }
}

/// <summary>
/// 降低目标自身固定光抗值BUFF(id = 1032)
/// </summary>
public class Debuff_1032_Unit : DeBuffUnit
{
    public Debuff_1032_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        OnEffect();
    }
    public override void OnEffect()
    {
        base.OnEffect();
        float ratio = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // Same arithmetic as the 1031 unit: a share of lightResist comes off curLightResist.
        float ratioValue = fightData.lightResist * ratio;
        fightData.curLightResist -= ratioValue;
    }
}

/// <summary>
/// 降目标攻击间隔(id=1039)
/// </summary>
public class Debuff_1039_Unit : DeBuffUnit
{
    /// <summary>
    /// Parsed again in AfterUse from the same parameter. The amount added back equals the amount
    /// removed as long as atkSpeed has not changed in between.
    /// </summary>
    public float reduceRate;
    public Debuff_1039_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        reduceRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);

        // The animator managers read AttackSpeedRate as an offset from normal speed, so a 0.25
        // reduction plays attack clips at 0.75 speed. curAtkSpeed separately loses atkSpeed ×
        // 0.25, for example 0.5 when atkSpeed is 2.
        owner.AttackSpeedRate -= reduceRate;
        float value = fightData.atkSpeed * reduceRate;
        fightData.curAtkSpeed -= value;
    }

    public override void AfterUse()
    {
        reduceRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // Reverses BeforeUse step for step. DebuffMgr calls this when the unit finishes or on
        // Release.
        owner.AttackSpeedRate += reduceRate;
        float value = fightData.atkSpeed * reduceRate;
        fightData.curAtkSpeed += value;
    }
}

/// <summary>
/// 降目标移速(id=1042)
/// </summary>
public class Debuff_1042_Unit : Debuff_1039_Unit
{
    public Debuff_1042_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    /// <summary>
    /// Both overrides replace the parent's versions without calling base. Only the reduceRate field
    /// is inherited, AttackSpeedRate stays untouched, and only curMoveSpeed is lowered by moveSpeed
    /// × rate.
    /// </summary>
    public override void BeforeUse()
    {
        reduceRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        float value = fightData.moveSpeed * reduceRate;
        fightData.curMoveSpeed -= value;
    }

    public override void AfterUse()
    {
        // Adds back the same share of moveSpeed that BeforeUse removed.
        reduceRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        float value = fightData.moveSpeed * reduceRate;
        fightData.curMoveSpeed += value;
    }
}

/// <summary>
/// 降低自身固定暴击率BUFF(id = 1045)
/// </summary>
public class Debuff_1045_Unit : DeBuffUnit
{
    public Debuff_1045_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        OnEffect();
    }
    public override void OnEffect()
    {
        base.OnEffect();
        float ratio = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // The cut scales the base luckRate: with luckRate 0.3 and a parameter of 0.5, curLuckRate
        // drops by 0.15.
        float ratioValue = fightData.luckRate * ratio;
        fightData.curLuckRate -= ratioValue;
    }
}

/// <summary>
/// 降低自身固定闪避率BUFF(id = 1049)
/// </summary>
public class Debuff_1049_Unit : DeBuffUnit
{
    public Debuff_1049_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        OnEffect();
    }
    public override void OnEffect()
    {
        base.OnEffect();
        float ratio = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // Same pattern on missRate: the share of the base value comes off curMissRate.
        float ratioValue = fightData.missRate * ratio;
        fightData.curMissRate -= ratioValue;
    }
}

/// <summary>
/// 定身(id = 2032)
/// </summary>
public class Debuff_2032_Unit : DeBuffUnit
{
    public float addRate;
    public Debuff_2032_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        // DebuffMgr builds this unit for DeBuffType.freeze, and BeControl treats that type as
        // control; the stored rate plays no part in that check.
        addRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
    }
    public override void AfterUse()
    {
        base.AfterUse();
    }
}

/// <summary>
/// 燃烧(id = 2033)
/// </summary>
public class Debuff_2033_Unit : DeBuffUnit
{
    /// <summary>
    /// True for copies created through DebuffMgr.AppendDebuff. Those copies skip the append step in
    /// BeforeUse, so they do not append further copies.
    /// </summary>
    public bool isByAppend;
    public float reduceRate;
    public int addNum;
    public float timer;
    public Debuff_2033_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff, bool isByAppend)
        : base(owner, deBuff)
    {
        this.isByAppend = isByAppend;
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        reduceRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // The second parameter is the number of extra copies requested. This int.Parse uses the
        // current culture, unlike the float parse above.
        addNum = int.Parse(deBuff.paramters[1]);

        if (!isByAppend)
        {
            // The true passed here lands in args, which CreateDebuffUnit reads as the appended
            // flag. How many copies are actually added is capped by the config's canAdd.
            DebuffMgr.Instance.AppendDebuff(this, addNum, true);
        }

        // Zero makes the first Update go negative at once, so the first tick lands on the first
        // frame and later ticks come about one second apart.
        timer = 0f;
    }

    public override void Update()
    {
        base.Update();
        // 1秒结算一次
        if((timer -= Time.deltaTime) < 0f)
        { 
            // At most one tick per frame: a two-second frame still deals a single tick and then
            // resets to a full second.
            timer = 1f;
            OnEffect();
        }
    }

    public override void OnEffect()
    {
        base.OnEffect();
        
        // Each tick removes a share of maximum HP through BeForceAttacked with the burn source:
        // hpLimit 1000 and a parameter of 0.02 give 20 per tick.
        float value = fightData.hpLimit * reduceRate;

        owner.BeForceAttacked(value, NormalControl.ForceSource.raoShangSunShi);
    }
}

/// <summary>
/// 腐蚀(id = 2035)
/// </summary>
public class Debuff_2035_Unit : DeBuffUnit
{
    private float adJustRate;
    /// <summary>
    /// BeforeUse replaces this initial 1 with 0, so ticking starts on the first Update, as in the
    /// burn unit.
    /// </summary>
    private float timer = 1f;
    public Debuff_2035_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff) : base(owner, deBuff) { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        adJustRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        timer = 0f;
    }

    public override void Update()
    {
        base.Update();
        // 1秒结算一次
        if ((timer -= Time.deltaTime) < 0f)
        {
            timer = 1f;
            OnEffect();
        }
    }

    public override void OnEffect()
    {
        base.OnEffect();

        // Corrosion damage per tick is hpLimit × the first parameter, sent with the fuShi source.
        float value = fightData.hpLimit * adJustRate;
        owner.BeForceAttacked(value, NormalControl.ForceSource.fuShi);
    }
}

/// <summary>
/// 标记(id = 2036)
/// </summary>
public class Debuff_2036_Unit : DeBuffUnit
{
    /// <summary>
    /// Same role as in the burn unit: it is set for appended copies so they do not append again.
    /// </summary>
    public bool isByAppend;
    public float reduceRate;
    public int addNum;
    public Debuff_2036_Unit(NormalControl owner, SkillDebuffEffectParamters deBuff, bool isByAppend)
        : base(owner, deBuff)
    {
        this.isByAppend = isByAppend;
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        reduceRate = float.Parse(deBuff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        addNum = int.Parse(deBuff.paramters[1]);

        if (!isByAppend)
        {
            DebuffMgr.Instance.AppendDebuff(this, addNum, true);
        }
    }

    public override void OnEffect()
    {
        base.OnEffect();
        // Nothing in this class calls OnEffect, so this hpLimit-based damage fires only when other
        // code triggers it. HasBiaoJi in DebuffMgr reports whether a mark is present.
        float value = fightData.hpLimit * reduceRate;

        owner.BeForceAttacked(value, NormalControl.ForceSource.biaojiTeshu);
    }
}
