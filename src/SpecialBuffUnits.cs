/*
 * BuffUnit subclasses with behaviour beyond a plain stat change. Each one parses its numbers from
 * buff.paramters, mostly with the invariant culture. Most hook signals on the owner, its allies or
 * its side's mothership in BeforeUse and unhook them in AfterUse, then act through OnEffect. The
 * reflect buff is driven from outside through CusTomEffect. Rebirth chains a delay timer and an
 * effect's destroy signal. Stealth runs a two-state machine ticked from Update, with a separate
 * cooldown timer.
 */
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;
using com.lorlatra.battlemodule;
   
/// <summary>
/// 友方英雄回血时，按比例为自身回血
/// </summary>
public class Buff_2021_Unit : BuffUnit
{
    /// <summary>
    /// Fraction of each ally's healing that is copied onto the owner.
    /// </summary>
    private float rate;
    
    public Buff_2021_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
      
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);

        // Subscribes to the hero of every army on the owner's side at the moment of use. AfterUse
        // walks the same list again to unsubscribe.
        List<ArmyControlV2> array = owner.armyControlV2.sideControl.allArmyList;
        for (int i = 0; i < array.Count; i++)
        {
            HeroControl heroControl = array[i].heroControl;
            if (heroControl != null)
            {
                heroControl.addHpSignal += OnAfterAddHp;
            }
            
        }
    }

    private void OnAfterAddHp(float initValue, float _curHp)
    {
        // Heals the owner by the difference between the two signal values times rate. With 400 and
        // 500 and rate 0.3, the owner gains 30 hp.
        float addValue = (_curHp - initValue) * rate;
        fightData.curhp += addValue;
    }

    public override void AfterUse()
    {
        base.AfterUse();
        List<ArmyControlV2> array = owner.armyControlV2.sideControl.allArmyList;
        for (int i = 0; i < array.Count; i++)
        {
            HeroControl heroControl = array[i].heroControl;
            if (heroControl != null)
            {
                heroControl.addHpSignal -= OnAfterAddHp;
            }

        }
    }
}

/// <summary>
/// 磨碎buff
/// </summary>
public class Buff_2022_Unit : BuffUnit
{

    /// <summary>
    /// Public running total; nothing in this class adds to it. AfterUse deals the current total to
    /// the owner as forced damage.
    /// </summary>
    public float curCollectHurt;
    public Buff_2022_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    public override void AfterUse()
    {
        base.AfterUse();
        // Runs for every finish cause, including ownerDead and gameOver.
        owner.BeForceAttacked(curCollectHurt, NormalControl.ForceSource.maSuiCollect);
    }
}

/// <summary>
/// 重生buff
/// </summary>
public class Buff_2023_Unit : BuffUnit
{
    /// <summary>
    /// Captured in OnEffect and used later by the timer and effect callbacks.
    /// </summary>
    private ArmyControlV2 army;
    private HeroData newData;
    private Vector3 initPos;
    public Buff_2023_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    /// <summary>
    /// Does not call base, so no effect plays immediately; the use_fx name is fetched after the
    /// delay in ReBornFx.
    /// </summary>
    public override void OnEffect()
    {
        float rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        army = owner.armyControlV2;
        // The new hero data is a copy scaled by rate. The cast requires the owner's fightData to
        // be HeroData.
        newData = (owner.fightData as HeroData).CopyOne(rate);
        initPos = owner.transform.position;
        army.SwitchState(ArmyStateID.idle);
        army.isReborningHero = true;// 重生期间 不能执行状态不
        // After 3 seconds the rebirth effect plays, and the hero is spawned only when that effect
        // is destroyed.
        vp_Timer.In(3, ReBornFx);

    }

    private void ReBornFx()
    {
        // 1 播放重生特效
        string reBornFx = HasEffectFx();
        Debugger.Log(" 播放重生特效 " + reBornFx);
        string res_path = ResourcePath.FxTmp.Buff.BuffPrePath;
        // Hooks RebornHero to the effect's destroy signal so the respawn follows the effect's
        // lifetime.
        Singleton<SkillEffectMgr>.Instance._CreateSimpleSkillEffect(res_path, reBornFx, initPos).destroySignal = RebornHero;  //特效进入睡眠 回收时 执行该方法
    }

    private void RebornHero(ISkillEffect effect)
    {
        Debugger.Log(" 重新生成英雄 ");
        // Cleared first so the recycled effect does not trigger another respawn.
        effect.destroySignal = null;
        // The second argument is true only for the Left (own) side.
        army.SpawnHeroControl(newData.heroId, (newData.side_Type != SideType.Left ? 0 : 1) != 0);
        army.heroControl.transform.position = initPos;
        // The hero is spawned, placed at the saved position, initialised with the scaled data and
        // started. Only then does the army resume searching and drop the rebirth flag.
        army.heroControl.Init(army, newData);
        newData.owner = army.heroControl;

        army.heroControl.reBornSign = true;
        army.heroControl.mStart();

        army.SwitchState(ArmyStateID.searchEnemyArmy);
        army.isReborningHero = false;
    }
}

/// <summary>
/// 反弹
/// 反弹攻击的效果 在伤害结算处 根据buff 触发
/// </summary>
public class Buff_2024_Unit : BuffUnit
{
    public Buff_2024_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    /// <summary>
    /// Called from damage settlement. OnEffect plays the effect on every call, but reflection is
    /// skipped for self-hits, for non-NormalControl sources and for misses. For example, 200 damage
    /// with rate 0.25 sends 50 forced damage back.
    /// </summary>
    public void CusTomEffect(BaseControl hurt, NormalControl.DamageType damageType, float damage)
    {
        OnEffect();
        if (hurt != null && hurt is NormalControl && hurt != owner)
        {
            if (damageType != NormalControl.DamageType.Miss)
            {
                float rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                (hurt as NormalControl).BeForceAttacked(damage * rate, NormalControl.ForceSource.fanTan);
            }
        }
    }

}

/// <summary>
/// 掠夺
/// </summary>
public class Buff_2027_Unit : BuffUnit
{

    public int moraleUse;
    public Buff_2027_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        // Parsed as a plain integer: the morale added per normal attack.
        moraleUse = int.Parse(buff.paramters[0]);
        owner.attaskSignal += OnNormalAttack;
    }

    public void OnNormalAttack(NormalControl attacker)
    {
        OnEffect();
    }

    public override void OnEffect()
    {
        base.OnEffect();

        SideType motherShipSideType = owner.fightData.side_Type;
        // Guards the mothership array, which is indexed by the side's integer value.
        if (ArmyManager.Current.motherShips.Length > (int)motherShipSideType)
        {
            MotherShipData data = ArmyManager.Current.motherShips[(int)motherShipSideType].motherShipData;

            // Each normal attack by the owner adds moraleUse to its side's mothership, for example
            // +5 per hit.
            data.curMorale += moraleUse;
        }
    }

    public override void AfterUse()
    {
        base.AfterUse();
        owner.attaskSignal -= OnNormalAttack;
    }
}

/// <summary>
/// 战船炮击 可以通过buff 给玩家类型一次战船释放技能的buff
/// </summary>
public class Buff_2028_Unit : BuffUnit
{
    private float rate;
    private int width;
    private int height;
    public Buff_2028_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        rate = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // Width and height are in map cells and are converted to world size in OnEffect.
        width = int.Parse(buff.paramters[1]);
        height = int.Parse(buff.paramters[2]);
        SideType motherShipSideType = owner.fightData.side_Type;
        if (ArmyManager.Current.motherShips.Length > (int)motherShipSideType)
        {
            MotherShipControl motherShipControl = ArmyManager.Current.motherShips[(int)motherShipSideType];
            // Subscribes only when this side's mothership exists, so every ship skill use fires
            // OnEffect.
            motherShipControl.useMotherShipSkillSignal += OnShipUseSkill;
        }
    }

    public override void AfterUse()
    {
        base.AfterUse();
        SideType motherShipSideType = owner.fightData.side_Type;
        if (ArmyManager.Current.motherShips.Length > (int)motherShipSideType)
        {
            MotherShipControl motherShipControl = ArmyManager.Current.motherShips[(int)motherShipSideType];
            motherShipControl.useMotherShipSkillSignal -= OnShipUseSkill;
        }
    }

    public void OnShipUseSkill(MotherShipControl shipContorl)
    {
        OnEffect();
    }


    public override void OnEffect()
    {
        base.OnEffect();
        List<NormalControl> allEnemys = SkillManager.ReSide_AllUnits(owner.fightData.side_Type, false);
        List<NormalControl> effectUnits = new List<NormalControl>();
        // The hit box size in world units. Height uses the bevel cell height times the sine of
        // ANGLE, and 0.017453292 converts degrees to radians. Width 4 accepts enemies within 2
        // cells of the owner along x.
        float w = width * GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;
        float h = height * GlobalFightConfig.MapConfig.CELLSIZE_BEVEL_HEIGHT * Mathf.Sin(GlobalFightConfig.MapConfig.ANGLE * 0.017453292f);
        foreach (var item in allEnemys)
        {
            // An axis-aligned box centred on the owner: an enemy is hit only if it passes both
            // half-extent checks.
            if (Mathf.Abs(item.transform.position.x - owner.transform.position.x) > w * 0.5f)
                continue;
            if (Mathf.Abs(item.transform.position.y - owner.transform.position.y) > h * 0.5f)
                continue;
            effectUnits.Add(item);
        }

        foreach (var item in effectUnits)
        {
            SideType myType = owner.fightData.side_Type;
            MotherShipControl myMohtherShip = ArmyManager.Current.motherShips[(int)myType];

            // Damage is the ship's atk times rate, so atk 1000 with rate 1.5 deals 1500, using the
            // ship's element type.
            float hurtValue = myMohtherShip.motherShipData.GetProp<float>(FightProp.atk.ToString()).Value * rate;
            ShuXingType shuXingType = myMohtherShip.motherShipData.GetProp<ShuXingType>(BaseFightProp.shuXing_Type).Value;

            item.BeSkillAttacked(myMohtherShip, myMohtherShip.motherShipData, hurtValue, shuXingType);

        }
    }
}

/// <summary>
/// 生命值低于阈值时进入隐身状态，不可被自动攻击的单位锁定攻击；
/// 每次隐身持续一段时间，冷却结束后才可再次触发
/// </summary>
public class Buff_2029_Unit : BuffUnit
{
    private enum State
    {
        none,
        yinShen,
    }
    public ArmyControlV2 army;
    /// <summary>
    /// limit is the hp fraction that triggers stealth, intervalCd is the cooldown in seconds, and
    /// durationTime is how long each stealth lasts.
    /// </summary>
    private float limit;
    private float intervalCd;
    /// <summary>
    /// Becomes false on entering stealth and true again intervalCd seconds later, counted from
    /// entry and independent of durationTime.
    /// </summary>
    private bool canYinShen = true;
    private float durationTime;
    private State curState;
    private float timer;
    public Buff_2029_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        limit = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        intervalCd = float.Parse(buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);
        durationTime = float.Parse(buff.paramters[2], System.Globalization.CultureInfo.InvariantCulture);
        canYinShen = true;
        army = owner.armyControlV2;
        curState = State.none;
        BeforeNone();
    }

    public void BeforeNone()
    {
    }

    public void OnNone()
    {
        // Checks only while the owner object exists and is not dead. With hpLimit 1000 and limit
        // 0.3, stealth starts at curhp 300 or less if the cooldown is over.
        if (owner && owner.curStateID != NormalControlStateID.deadState)
            if (fightData.curhp <= fightData.hpLimit * limit)
            {
                if (canYinShen)
                {
                    SwtichState(State.yinShen);
                }
            }
    }

    public void AfterNone()
    {
        
    }

    public void BeforeyinShen()
    {
        Debugger.Log(" Buff_2029_Unit  BeforeyinShen " + Time.time);
        timer = 0;
        canYinShen = false;
        // Starts the cooldown at the moment of entry.
        vp_Timer.In(intervalCd, () => { canYinShen = true; });
        OnEffect();
        SetArmyView(true);
    }

    public void OnyinShen()
    {
        // Accumulates frame time and returns to none once durationTime is passed.
        if ((timer += Time.deltaTime) > durationTime)
        {
            SwtichState(State.none);
        }

    }

    public void AfteryinShen()
    {
        Debugger.Log(" Buff_2029_Unit  AfteryinShen " + Time.time);
        SetArmyView(false);
    }

    private void SetArmyView(bool isYinShen)
    {
        if (army != null)
        {
            army.SetYinSheng(isYinShen);
        }
    }

    private void SwtichState(State targetState)
    {
        // Runs the exit hook of the old state and then the entry hook of the new one. Switching to
        // the current state does nothing.
        if (curState != targetState)
        {
            switch (curState)
            {
                case State.none:
                    AfterNone();
                    break;
                case State.yinShen:
                    AfteryinShen();
                    break;
                default:
                    break;
            }
            curState = targetState;
            switch (curState)
            {
                case State.none:
                    BeforeNone();
                    break;
                case State.yinShen:
                    BeforeyinShen();
                    break;
                default:
                    break;
            }
        }
    }

    public override void Update()
    {
        // The base countdown and the state tick both run every frame, and the tick runs even after
        // a timeout cancel in the same frame.
        base.Update();
        switch (curState)
        {
            case State.none:
                OnNone();
                break;
            case State.yinShen:
                OnyinShen();
                break;
            default:
                break;
        }
    }


    public override void OnEffect()
    {
        base.OnEffect();
    }


    public override void AfterUse()
    {
        base.AfterUse();
        // If the buff ends while hidden, the exit hook restores the army's visible view.
        switch (curState)
        {
            case State.none:
                AfterNone();
                break;
            case State.yinShen:
                AfteryinShen();
                break;
            default:
                break;
        }
    }
}

/// <summary>
/// 强制弱点
/// 自身移速高于当前敌人时，按移速差值乘以系数增加幸运率
/// </summary>
public class Buff_2048_Unit : BuffUnit
{
    public float addCoefficient;

    public Buff_2048_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addCoefficient = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
    }

    public override void OnEffect()
    {
        base.OnEffect();



        // Reads the owner's current enemy. Self speed 5, enemy speed 3 and coefficient 0.1 add 0.2
        // luck. Each OnEffect adds again, so the bonus accumulates.
        float selfSpeed = owner.fightData.curMoveSpeed;
        float enemySpeed = owner.curEnemy.fightData.curMoveSpeed;
        owner.fightData.curLuckRate += selfSpeed > enemySpeed ? (selfSpeed - enemySpeed) * addCoefficient : 0;
    }
}

/// <summary>
/// 致命修正
/// 单位获得一层致命修正，幸运率额外增加
/// </summary>
public class Buff_2049_Unit : BuffUnit
{
    public float addNum;
    public float originalCrit;

    public Buff_2049_Unit(NormalControl owner, SkillBuffEffectParamters buff) : base(owner, buff)
    {
    }

    public override void BeforeUse()
    {
        base.BeforeUse();
        addNum = float.Parse(buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
        // Snapshot taken at use. restCrit writes it back, which also drops any other luck changes
        // made since.
        originalCrit = owner.fightData.curLuckRate;
    }

    public override void OnEffect()
    {
        base.OnEffect();
        // Each call adds addNum once more, so repeated effects stack.
        owner.fightData.curLuckRate += addNum;
    }

    public void restCrit() {
        owner.fightData.curLuckRate = originalCrit;
    }
}
