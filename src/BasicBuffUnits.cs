/*
 * Implements a set of battle buffs as BuffUnit subclasses. Most of them read numeric settings from
 * buff.paramters with invariant-culture parsing in BeforeUse, then shift the owner's current
 * combat stats (curAttack, curAtkSpeed, curDefense, curLightResist, curLuckRate, curhp) by a base
 * stat times a rate. Where a bonus is taken back, the amount is recomputed the same way, in
 * AfterUse or in a signal handler. Timed variants count Time.deltaTime in Update and call OnEffect
 * again at an interval. Event-driven variants subscribe to owner or hero signals in BeforeUse and
 * unsubscribe later. Buff_addDebuffUnit subclasses push a debuff onto a target field that must be
 * set before OnEffect runs.
 */
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;
using DG.Tweening;

	/// <summary>
	/// Adds a share of the owner's max HP to current attack for as long as the buff lasts. For
	/// example, with hpLimit 1000 and addRate 0.05, BeforeUse adds 50 attack and AfterUse takes 50
	/// away.
	/// </summary>
	public class Buff_1003_Unit : BuffUnit
	{
		/// <summary>
		/// Fraction of hpLimit converted into attack, read from paramters[0].
		/// </summary>
		float addRate;
		public Buff_1003_Unit(NormalControl owner, SkillBuffEffectParamters buff):base(owner,buff)
		{
		}

		public override void BeforeUse()
		{
			addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
			// Nothing in this class calls OnEffect again, so the bonus is applied exactly once, at
			// start.
			OnEffect();
		}

        public override void OnEffect()
        {
            base.OnEffect();
            float value = fightData.hpLimit * addRate;
            fightData.curAttack += value;
        }

		public override void AfterUse()
		{
			base.AfterUse();
			// The value is recomputed from the current hpLimit rather than stored, so the amount
			// removed equals the amount added only if hpLimit has not changed in the meantime.
			float value = fightData.hpLimit * addRate;

			fightData.curAttack -= value;
		}
		
	}
/// <summary>
/// Grants attack in proportion to missing HP and refreshes it every interval seconds. Each refresh
/// removes the previously applied amount, held in lastChangValue, and adds the new one, so the
/// bonus never stacks. Example: hpLimit 1000, curhp 600, addRate 0.1 gives +40. If curhp later
/// reaches 800, the refresh removes 40 and adds 20.
/// </summary>
public class Buff_1004_Unit : BuffUnit
{
    float timer;
    float addRate;
    float interval;
    /// <summary>
    /// Stays 0 until the first application. This lets OnEffect tell that nothing has been added yet
    /// and nothing needs removing.
    /// </summary>
    int index;
    /// <summary>
    /// Attack amount currently included in curAttack by this buff.
    /// </summary>
    float lastChangValue;
    float hp_interval;

    public Buff_1004_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        timer = 0;
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        interval = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void Update()
    {
        base.Update();
        // The timer is reset to zero rather than reduced by interval, so time beyond the interval
        // is dropped. An interval of 0 or less refreshes every frame.
        if ((timer += Time.deltaTime) >= interval)
        {
            timer = 0;
            OnEffect();
        }
    }

    public override void OnEffect()
    {
        base.OnEffect();
        if (index == 0)
        {
           
            hp_interval = fightData.hpLimit - fightData.curhp;
            lastChangValue = hp_interval * addRate;
            fightData.curAttack += lastChangValue;
            index++;
        }
        else
        {
            // Removing the old amount before recomputing keeps exactly one bonus in curAttack.
            // Without this step, every refresh would pile on another bonus.
            fightData.curAttack -= lastChangValue;
            hp_interval = fightData.hpLimit - fightData.curhp;
            lastChangValue = hp_interval * addRate;
            fightData.curAttack += lastChangValue;
        }
    }
}
/// <summary>
/// Gives an immediate attack boost of attack*addRate, then takes attack*reduceRate off at each
/// interval until the boost is spent. Example in exact arithmetic: with addRate 0.3 and reduceRate
/// 0.1, the ticks with index 0, 1 and 2 each remove 0.1 of attack. From index 3 on, 3*0.1 &lt; 0.3
/// fails and nothing more is removed.
/// </summary>
public class Buff_1005_Unit : BuffUnit
{
    float addRate;
    float reduceRate;
    float interval;
    float timer;
    int index;

    public Buff_1005_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        reduceRate = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        interval = float.Parse(buff.paramters[2], System.Globalization.CultureInfo.InvariantCulture);
        timer = 0; index = 0;
        // Scales from base attack, not curAttack, so other buffs active at the time do not change
        // the size of this boost.
        float value = fightData.attack * addRate;
        fightData.curAttack += value;
    }

    public override void Update()
    {
        base.Update();
        // Strict comparison, so a tick fires only once the timer has passed the interval. The
        // timer then restarts from zero.
        if ((timer += Time.deltaTime) > interval)
        {
            timer = 0;
            if ((index * reduceRate) < addRate)
            {
                OnEffect();
            }
            // index advances on every tick, even when no reduction happens, so it counts elapsed
            // intervals rather than reductions.
            index++;
        }
    }

    public override void OnEffect()
    {
        base.OnEffect();
        float value = fightData.attack * reduceRate;
        fightData.curAttack -= value;
    }
}

/// <summary>
/// Adds an attack stack every interval seconds, stopping once index*addRate exceeds max_addRate. No
/// stack is added at start; the first one comes after a full interval.
/// </summary>
public class Buff_1006_Unit : BuffUnit
{
    float addRate;
    float interval;
    float max_addRate;
    int index;
    public Buff_1006_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        interval = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        max_addRate = float.Parse(buff.paramters[2], System.Globalization.CultureInfo.InvariantCulture);
        index = 0;
    }

    public override void Update()
    {
        base.Update();
        // The interval field is used directly as a countdown and is refilled from paramters[1]
        // each time it runs out.
        if ((interval -= Time.deltaTime) < 0)
        {
            interval = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
            OnEffect();
        }

    }

    public override void OnEffect()
    {
        // The comparison is inclusive. With addRate 0.1 and max_addRate 0.3 in exact arithmetic,
        // stacks are added at index 0 through 3, giving four stacks (0.4 of attack) before the
        // check fails.
        if ( (index*addRate) <=max_addRate )
        {
            float value = fightData.attack * addRate;
            fightData.curAttack += value;
            // base.OnEffect runs only when a stack is actually added.
            base.OnEffect();
        }
        index++;
    }
}

/// <summary>
/// Holds an attack bonus only while HP equals its limit. nowAdd records whether the bonus is
/// currently included in curAttack, so repeated full-HP notifications add it once and a drop below
/// full removes it once.
/// </summary>
public class Buff_1007_Unit : BuffUnit
{
    float addRate;
    bool isEnough;
    bool nowAdd;

    public Buff_1007_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // Evaluates the current HP once before subscribing, so a hero that starts at full HP gets
        // the bonus without waiting for an HP change.
        OnShowHpValueChagne(fightData.curhp, fightData.hpLimit);
        owner.OnCurHpChagneSignal += OnShowHpValueChagne;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        owner.OnCurHpChagneSignal -= OnShowHpValueChagne;
        nowAdd = false;

    }

    public void OnShowHpValueChagne(float curHp, float curHpLimit)
    {
        // This is exact float equality, so any HP even slightly below hpLimit counts as not full.
        isEnough = curHp == curHpLimit ? true : false;
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();
        if (isEnough)
        {
            if (nowAdd == false)
            {
                float value = fightData.attack * addRate;
                fightData.curAttack += value;
                nowAdd = true;
                JNDebugger.Debugger.Log(owner.name + " ................................. Buff_1007_Unit 生效  因为血量是100%加一次攻击 ");
            }
        }
        else
        {
            if (nowAdd)
            {
                nowAdd = false;
                float value = fightData.attack * addRate;
                fightData.curAttack -= value;
                JNDebugger.Debugger.Log(owner.name + " .................................  Buff_1007_Unit 生效  因为血量不是100%减少一次攻击 ");
            }
        }
    }
}
/// <summary>
/// Adds an attack stack each time OnEffect is invoked. Stacks continue while curAddIndex*addRate
/// &lt; maxRate. This class never calls OnEffect itself. With addRate 0.1 and maxRate 0.3 in exact
/// arithmetic, three stacks are allowed.
/// </summary>
public class Buff_1008_Unit : BuffUnit
{
    float addRate;
    float maxRate;
    int curAddIndex;

    public Buff_1008_Unit(NormalControl owner, SkillBuffEffectParamters buff):base(owner,buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        maxRate = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
    }

    public override void OnEffect()
    {
        base.OnEffect();
        if (curAddIndex*addRate<maxRate)
        {
            float value = fightData.attack * addRate;
            fightData.curAttack += value;
            curAddIndex++;
        }
    }
}
/// <summary>
/// Adds one attack stack for every army in the owner's side list at start, and removes one stack
/// each time one of those heroes raises destroySignal. Example: 5 armies, attack 100, unitRate 0.02
/// gives +10 at start and −2 per destroyed hero.
/// </summary>
public class Buff_1009_Unit : BuffUnit
{
    float unitRate;

    public Buff_1009_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        unitRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        List<ArmyControlV2> allArmyList = owner.armyControlV2.sideControl.allArmyList;
        for (int i = 0; i < allArmyList.Count; i++)
        {
            HeroControl ctrl = allArmyList[i].heroControl;
            ctrl.destroySignal += OnOneHeroDead;
            float value = fightData.attack * unitRate;
            fightData.curAttack += value;
        }
    }

    void OnOneHeroDead(NormalControl hero)
    {
        // The handler unsubscribes itself, so each hero can remove its stack at most once.
        hero.destroySignal -= OnOneHeroDead;
        float value = fightData.attack * unitRate;
        fightData.curAttack -= value;
    }
}
/// <summary>
/// Starts with no bonus and gains attack*unitRate each time an enemy hero in the enemy side's list
/// raises destroySignal.
/// </summary>
public class Buff_1010_Unit : BuffUnit
{
    float unitRate;

    public Buff_1010_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        unitRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
       
        List<ArmyControlV2> allArmyList = owner.armyControlV2.sideControl.enemySideControl.allArmyList;
        for (int i = 0; i < allArmyList.Count; i++)
        {
            HeroControl ctrl = allArmyList[i].heroControl;
            ctrl.destroySignal += OnOneHeroDead;
        }
    }

    void OnOneHeroDead(NormalControl hero)
    {
        hero.destroySignal -= OnOneHeroDead;
        float value = fightData.attack * unitRate;
        fightData.curAttack += value;

    }
}
/// <summary>
/// Like Buff_1009_Unit, but counts only allied heroes whose heroVo.type equals the configured type,
/// and buffs attack speed as well as attack.
/// </summary>
public class Buff_2047_Unit : BuffUnit
{
    int type;
    float unitRate;
    float atkSpeedRate;

    public Buff_2047_Unit(NormalControl owner, SkillBuffEffectParamters buff)
   : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        // Parsed with int.Parse without an explicit culture, unlike the float settings.
        type = int.Parse(buff.paramters[0]);
        unitRate = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        atkSpeedRate = float.Parse(buff.paramters[2], System.Globalization.CultureInfo.InvariantCulture);

        int count = 0;
        List<ArmyControlV2> allArmyList = owner.armyControlV2.sideControl.allArmyList;
        for (int i = 0; i < allArmyList.Count; i++)
        {
            HeroControl ctrl = allArmyList[i].heroControl;

            if( ctrl.heroData.heroVo.type == type)
            {
                // The owner is skipped, so it never counts toward its own bonus, even when its
                // type matches.
                if (ctrl == owner)
                {
                    continue;
                }
                fightData.curAttack += fightData.attack * unitRate;
                fightData.curAtkSpeed += fightData.atkSpeed * atkSpeedRate;
                ctrl.destroySignal += OnOneHeroDead;
                count++;
            }
        }
    }

    void OnOneHeroDead(NormalControl hero)
    {
        hero.destroySignal -= OnOneHeroDead;
        fightData.curAttack -= fightData.attack*unitRate;
        fightData.curAtkSpeed -= fightData.atkSpeed * atkSpeedRate;
    }
}

/// <summary>
/// Heals rate*hpLimit every interval seconds. The first heal comes only after one full interval,
/// because the timer starts at interval and counts down.
/// </summary>
public class Buff_1013_Unit : BuffUnit
{
    public float rate;
    public int interval;

    float timer;
    public Buff_1013_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // Parsed as an int, so the interval is whole seconds. Fractional text would make int.Parse
        // throw.
        interval = int.Parse(buff.paramters[1]);
        timer = interval;
    }

    public override void Update()
    {
        base.Update();
        if ((timer -= Time.deltaTime) < 0)
        {
            timer = interval;
            OnEffect();
        }
    }

    public override void OnEffect()
    {
        base.OnEffect();
        float value = owner.fightData.hpLimit * rate;
        owner.fightData.curhp += value;
    }
}


/// <summary>
/// Stores a trigger chance that other code can query through DetectIsFire.
/// </summary>
public class Buff_1017_Unit : BuffUnit
{
    float triggerRate;

    public Buff_1017_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {

    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        triggerRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
    }

    public bool DetectIsFire()
    {
        // Passes SkillManager.Choose the weights {triggerRate, 1 − triggerRate} and treats a
        // result of 0 as firing. For example, 0.25 gives weights {0.25, 0.75}.
        int index = SkillManager.Choose(new float[]{ triggerRate, 1 - triggerRate});
        return index == 0;
    }

}

/// <summary>
/// Raises current defense by defense*rate for the buff's lifetime. AfterUse recomputes and removes
/// the same amount.
/// </summary>
public class Buff_1019_Unit : BuffUnit
{
    public float rate;

    public Buff_1019_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {

    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();
        float value = fightData.defense * rate;
        fightData.curDefense += value;
    }
    public override void AfterUse()
    {
        base.AfterUse();
        float value = fightData.defense * rate;

        fightData.curDefense -= value;

    }
}

/// <summary>
/// Every hit with nonzero damage adds a stack to both defense and lightResist, continuing while
/// index*addRate &lt; maxRate.
/// </summary>
public class Buff_1020_Unit : BuffUnit
{
    public float addRate;
    public float maxRate;
    public float interval;
    int index;


    public Buff_1020_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {

    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        maxRate = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        // The parsed interval is not read anywhere else in this class.
        interval = float.Parse(buff.paramters[2], System.Globalization.CultureInfo.InvariantCulture);

        owner.beHurtSignal += OnHurt;

    }

    void OnHurt(float damage)
    {
        // Zero-damage hits are ignored, so they do not use up stacks.
        if (damage != 0)
        {
            OnEffect();
        }
    }

    public override void AfterUse()
    {
        base.AfterUse();
        owner.beHurtSignal -= OnHurt;

    }

    public override void OnEffect()
    {
        if ((index * addRate) < maxRate)
        {
            base.OnEffect();
            // 物防
            float value = fightData.defense * addRate;
            fightData.curDefense += value;
            // 法防
            value = fightData.lightResist * addRate;
            fightData.curLightResist += value;
            index++;
        }

    }
}

/// <summary>
/// 法抗
/// </summary>
public class Buff_1021_Unit : BuffUnit
{
    public float rate;

    public Buff_1021_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    /// <summary>
    /// Raises current lightResist by lightResist*rate at start. AfterUse removes the same
    /// recomputed amount.
    /// </summary>
    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();
        float value = fightData.lightResist * rate;
        owner.fightData.curLightResist += value;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        float value = fightData.lightResist * rate;
        owner.fightData.curLightResist -= value;
    }
}

/// <summary>
/// Same stacking defense and lightResist gain as Buff_1020_Unit, but triggered by addHpSignal. Its
/// handler ignores both arguments and counts every signal.
/// </summary>
public class Buff_1025_Unit : BuffUnit
{
    public float addRate;
    public float maxRate;
    int index;


    public Buff_1025_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {

    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        maxRate = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        owner.addHpSignal += OnHurt;
    }

    void OnHurt(float init,float cur)
    {
        OnEffect();
    }

    public override void AfterUse()
    {
        base.AfterUse();
        owner.addHpSignal -= OnHurt;
    }

    public override void OnEffect()
    {
        if ((index * addRate) < maxRate)
        {
            base.OnEffect();
            // 物防
            float value = fightData.defense * addRate;
            fightData.curDefense += value;
            // 法防
            value = fightData.lightResist * addRate;
            fightData.curLightResist += value;
            index++;
        }

    }
}

/// <summary>
/// Adds hpLimit*rate to current defense once, when the buff starts.
/// </summary>
public class Buff_1027_Unit : BuffUnit
{
    public float rate;

    public Buff_1027_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();
    	float value = owner.fightData.hpLimit * rate;
        owner.fightData.curDefense += value;
	}



}

/// <summary>
/// Adds hpLimit*rate to current lightResist once, when the buff starts.
/// </summary>
public class Buff_1028_Unit : BuffUnit
{
    public float rate;
    public Buff_1028_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();
       
        float value = owner.fightData.hpLimit * rate;
        owner.fightData.curLightResist += value;
	}

	

}
/// <summary>
/// Raises attack speed in two places: the owner's AttackSpeedRate, by addRate, and curAtkSpeed, by
/// atkSpeed*addRate. AfterUse undoes both.
/// </summary>
public class Buff_1033_Unit : BuffUnit
{
    public float addRate;
    public Buff_1033_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    public override void BeforeUse()
    {
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        owner.AttackSpeedRate += addRate;
        float value = fightData.atkSpeed * addRate;
        fightData.curAtkSpeed += value;
    }

    public override void AfterUse()
    {
        // paramters[0] is re-read here, so the amount removed matches what BeforeUse added even if
        // addRate was changed in between.
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        owner.AttackSpeedRate -= addRate;
        float value = fightData.atkSpeed * addRate;
        fightData.curAtkSpeed -= value;

	}
}

/// <summary>
/// Adds nothing to Buff_1033_Unit and behaves the same way.
/// </summary>
public class Buff_1034_Unit : Buff_1033_Unit
{
    public Buff_1034_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }
}

/// <summary>
/// Reuses the attack-speed fields from Buff_1033_Unit, but adds a stack each time
/// whenBeNoramlAttackYouMiSS fires, while curIndex*addRate &lt; maxRate, instead of applying one
/// bonus at start.
/// </summary>
public class Buff_1037_Unit : Buff_1033_Unit
{
    public float maxRate;
    int curIndex;
    public Buff_1037_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    /// <summary>
    /// Replaces the inherited BeforeUse entirely, so no stack is applied when the buff starts.
    /// </summary>
    public override void BeforeUse()
    {
        addRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        maxRate = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        owner.whenBeNoramlAttackYouMiSS += OnEffect;

    }


    public override void OnEffect()
    {
        // OnEffect is not overridden in Buff_1033_Unit, so this reaches BuffUnit.OnEffect.
        base.OnEffect();
        if (curIndex *addRate<maxRate)
        {
            owner.AttackSpeedRate += addRate;
            float value = fightData.atkSpeed * addRate;
            fightData.curAtkSpeed += value;
            curIndex++;
        }
    }

    public override void AfterUse()
    {
        base.AfterUse();
		// Together with the one addRate the inherited AfterUse takes off, removes every stack added
		// in OnEffect at once, so curIndex must not be reset before this runs.
		owner.AttackSpeedRate -= addRate * (curIndex - 1);
        
		// Example: curIndex 3, addRate 0.1, atkSpeed 2. The inherited AfterUse removes 0.2 and
		// this step removes 0.4, which clears all three stacks. With curIndex 0 the factor is −1,
		// so this adds back the one stack the inherited call removed, leaving a net change of
		// zero.
		float value = fightData.atkSpeed * addRate;
        fightData.curAtkSpeed -= value * (curIndex - 1);

        owner.whenBeNoramlAttackYouMiSS -= OnEffect;
    }
}



/// <summary>
/// Raises current luck by luckRate*rate for the buff's lifetime and removes the recomputed amount
/// in AfterUse.
/// </summary>
public class Buff_1043_Unit : BuffUnit
{
    public float rate;

    public Buff_1043_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();

        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate += value;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate -= value;

    }

}

/// <summary>
/// Same luck adjustment as Buff_1043_Unit, with its own rate from paramters[0].
/// </summary>
public class Buff_1044_Unit : BuffUnit
{
    public float rate;
    public Buff_1044_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();

        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate += value;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate -= value;

    }
}

/// <summary>
/// Same luck adjustment as Buff_1043_Unit.
/// </summary>
public class Buff_1046_Unit : BuffUnit
{
    public float rate;

    public Buff_1046_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();

        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate += value;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate -= value;

    }
}
/// <summary>
/// Same luck adjustment as Buff_1043_Unit.
/// </summary>
public class Buff_1047_Unit : BuffUnit
{
    public float rate;

    public Buff_1047_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    { }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();

        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate += value;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        float value = owner.fightData.luckRate * rate;
        owner.fightData.curLuckRate -= value;

    }
}


/// <summary>
/// Only forwards BeforeUse and AfterUse to BuffUnit, so it has no effect of its own.
/// </summary>
public class Buff_1054_Unit : BuffUnit
{

    public Buff_1054_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {
        
    }
    public override void BeforeUse()
    {
        base.BeforeUse();


    }

    public override void AfterUse()
    {
        base.AfterUse();


    }


}
/// <summary>
/// Only forwards BeforeUse and AfterUse to BuffUnit, so it has no effect of its own.
/// </summary>
public class Buff_1055_Unit : BuffUnit
{

    public Buff_1055_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {

    }
    public override void BeforeUse()
    {
        base.BeforeUse();


    }

    public override void AfterUse()
    {
        base.AfterUse();


    }


}

/// <summary>
/// On each OnEffect, shows a popup at the owner's child transform named hpChangeSpawnPos.
/// </summary>
public class Buff_2004_Unit : BuffUnit
{
    public Buff_2004_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {

    }

    public override void OnEffect()
    {
        base.OnEffect();
        // 冲击有增益效果 ---- 弹出tips 免疫眩晕
        mPopEntryManagerV2.Instance.AddEntry(owner.transform.Find("hpChangeSpawnPos").position,owner.isFacingRight,PopEntryType.zhuangTaiMianyi);
    }

}

/// <summary>
/// 注意 ， 所有调用Buff_addDeBuffUnit 的脚本， 加入target
/// </summary>
public class Buff_addDebuffUnit : BuffUnit
{
    /// <summary>
    /// Chance, read from paramters[0], for canTrirgger. Subclasses that read paramters[0]
    /// themselves get this same value.
    /// </summary>
    public float triggerRate;
    /// <summary>
    /// Debuff duration, read from paramters[1], passed to AddDeBuff as continueTime.
    /// </summary>
    public float triggerTime;
    public NormalControl target;

    public Buff_addDebuffUnit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {
        
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        triggerRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        triggerTime = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
    }

    public bool canTrirgger()
    {
        // The same weighted choice as Buff_1017_Unit.DetectIsFire: a result of 0 means the debuff
        // should be applied.
        int index = SkillManager.Choose(new float[] { triggerRate, 1 - triggerRate });
        return index == 0;
    }

}

public class Buff_2010_Unit : Buff_addDebuffUnit
{
    public Buff_2010_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {

    }

    public override void OnEffect()
    {
        base.OnEffect();
        // target must already be assigned when this runs, because the debuff is added to it
        // directly.
        target.AddDeBuff(new SkillDebuffEffectParamters() { deBuffType = DeBuffType.knock, continueTime = triggerTime });
    }

}
public class Buff_2011_Unit : Buff_addDebuffUnit
{
    public float reduceRate;
    public int addNum;
    public Buff_2011_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {

    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        // Reads paramters[2] and paramters[3], so this buff needs at least four parameters. The
        // first two are used by the base class.
        reduceRate = float.Parse(buff.paramters[2], System.Globalization.CultureInfo.InvariantCulture);
        addNum = int.Parse(buff.paramters[3]);
    }

    public override void OnEffect()
    {
        base.OnEffect();
        // reduceRate and addNum are handed to the debuff as strings through paramters.
        target.AddDeBuff(new SkillDebuffEffectParamters() { deBuffType = DeBuffType.biaoJi, continueTime = triggerTime,paramters= new List<string> {reduceRate+"", addNum+"" } });
    }
}

public class Buff_2012_Unit : Buff_addDebuffUnit
{
    public float reduceRate;
    public int addNum;
    public Buff_2012_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {

    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        // These are the same entries the base class reads as triggerRate and triggerTime, so
        // reduceRate equals triggerRate. paramters[1] must also be an integer string for int.Parse
        // to succeed.
        reduceRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        addNum = int.Parse(buff.paramters[1]);
	}

    public override void OnEffect()
    {
        base.OnEffect();
        target.AddDeBuff(new SkillDebuffEffectParamters() { deBuffType = DeBuffType.ranshao, continueTime = triggerTime, paramters = new List<string> { reduceRate + "", addNum+"" } });
    }
}

public class Buff_2013_Unit : Buff_addDebuffUnit
{
    public Buff_2013_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {

    }

    public override void OnEffect()
    {
        base.OnEffect();
        // Applies a fenYing debuff to target for triggerTime seconds.
        target.AddDeBuff(new SkillDebuffEffectParamters() { deBuffType = DeBuffType.fenYing, continueTime = triggerTime });
    }
}

public class Buff_2014_Unit : Buff_addDebuffUnit
{
    public Buff_2014_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {

    }

    public override void OnEffect()
    {
        base.OnEffect();
        // Applies a freeze debuff to target for triggerTime seconds.
        target.AddDeBuff(new SkillDebuffEffectParamters() { deBuffType = DeBuffType.freeze, continueTime = triggerTime });
    }
}

public class Buff_2015_Unit : Buff_addDebuffUnit
{
    float adJustRate;

    public Buff_2015_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {
        
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        // paramters[0] is also the base class's triggerRate, so both fields hold the same value.
        adJustRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
    }

    public override void OnEffect()
    {
        base.OnEffect();
        target.AddDeBuff(new SkillDebuffEffectParamters() { deBuffType = DeBuffType.fushi, continueTime = triggerTime,paramters = new List<string> { adJustRate+"" } });
    }
}
/// <summary>
/// A shield whose remaining amount is shown by a HUD bar added under the owner's topHUD_bg. The
/// shield starts at initTrueHurt*triggerRate, and the bar's x scale is curValue/initValue. Example:
/// 200*0.5 gives 100, and curValue 25 scales the bar to 0.25. Update cancels the buff once curValue
/// reaches 0 or below.
/// </summary>
public class Buff_2016_Unit : BuffUnit
{
    float initValue;
    public float _curValue;
    CyraNia.Resource.ResourceUnit hudUnit;
    public Transform hudDunHud;

    public Buff_2016_Unit(NormalControl owner, SkillBuffEffectParamters buff)
        : base(owner, buff)
    {
        
    }
    public float curValue
    {
        get { return _curValue; }
        set
        {
            _curValue = value;
            // The setter dereferences hudDunHud, so it only works after BeforeUse has created the
            // HUD.
            hudDunHud.parent.GetComponent<Hero_HeadHUD>().OnShowHpValueChagne(fightData.curhp, fightData.hpLimit);
            hudDunHud.Find("text").localScale = new Vector3(curValue / initValue, 1, 1);
        }
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        float triggerRate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        float initTrueHurt = float.Parse(buff.specailParamters[0], System.Globalization.CultureInfo.InvariantCulture);
        initValue = initTrueHurt*triggerRate;
        // Written to the backing field rather than through curValue, because the setter would
        // touch hudDunHud before it exists.
        _curValue = initTrueHurt * triggerRate;

        hudUnit = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.loadFx(ResourcePath.FxTmp.Buff.BuffPrePath,"2016_HUD");

        // Paired with Release_Reference in AfterUse, so the loaded resource is held only while the
        // HUD object exists.
        hudUnit.Add_Reference();
        Transform topHub = owner.transform.Find("topHUD_bg");
        hudDunHud = NGUITools.AddChild(topHub.gameObject, hudUnit.Asset as GameObject).transform;
        hudDunHud.transform.localPosition = (hudUnit.Asset as GameObject).transform.localPosition;
        hudDunHud.Find("text").localScale = Vector3.one;
        topHub.GetComponent<Hero_HeadHUD>().InitView();
        JNDebugger.Debugger.Log(" Buff_2016_Unit BeforeUse "+owner.name+" this.curValue "+curValue);
    }

    public override void AfterUse()
    {
        base.AfterUse();

        // hudDunHud is null if BeforeUse never got as far as creating the HUD.
        if (hudDunHud != null)
        {
            NGUITools.Destroy(hudDunHud.gameObject);
            hudDunHud.transform.parent.GetComponent<Hero_HeadHUD>().InitView();
            hudUnit.Release_Reference();
        }

    }


    public override void Update()
    {
        base.Update();

        // This class never lowers curValue. Once other code has drained it, the buff ends with
        // FinishCause.noUse.
        if (curValue <= 0)
        {
            Cancel(FinishCause.noUse);
        }
    }
}


/// <summary>
/// A counter that starts at paramters[0] and drops by one per OnEffect. It shows the remaining
/// count in a popup and cancels at zero. Example: maxIndex 3 shows 2, then 1, and the third call
/// cancels, so at most maxIndex − 1 popups appear.
/// </summary>
public class Buff_2017_Unit : BuffUnit
{
    public int maxIndex;
    public int leftNum;
    public Buff_2017_Unit(NormalControl owner,SkillBuffEffectParamters buff)
        :base(owner,buff)
    {

    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        maxIndex = int.Parse(buff.paramters[0]);
        leftNum = maxIndex;
    }

    public override void OnEffect()
    {
        // Decrementing before the check means the call that reaches zero cancels instead of
        // showing a popup.
        leftNum--;
        if (leftNum <= 0)
        {
            Cancel(FinishCause.ownerDead);
        }
        else
        {
            base.OnEffect();
            mPopEntryManagerV2.Instance.AddEntry(owner.transform.Find("hpChangeSpawnPos").position, owner.isFacingRight, PopEntryType.didang, leftNum);
        }
    }


}
