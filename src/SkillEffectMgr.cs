/*
 * Keeps the single registry of live skill and buff effects and creates, ticks and destroys them.
 * Public Create methods look up a config row in StaticDataPool by id or name and choose a resource
 * path prefix. They then call private builders that set the effect's fields, call Show and
 * register the effect. Fields must be set before Show because Show reads them. Update is called
 * from outside once per frame: it ticks every effect and releases the ones that have set isDead.
 * Release tears down all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using UnityEngine;

public class SkillEffectMgr : Singleton<SkillEffectMgr>
{
    public List<ISkillEffect> effects = new List<ISkillEffect>();

    public void Init()
    {
        // Replaces the list without calling OnRelease on effects in the old one; Release is the
        // method that does that.
        effects = new List<ISkillEffect>();

    }


    public void Update()
    {
        if (effects.Count > 0)
        {
            // Walks backwards so RemoveAt on the current index does not shift items that have not
            // been visited yet.
            for (int i = effects.Count - 1; i >= 0; i--)
            {
                var item = effects[i];

                item.Update();

                if (item.isDead)
                {
                    DestroyEffect(item, i);
                }
            }
        }
    }

    public void Release()
    {
        for (int i = effects.Count - 1; i >= 0; i--)
        {
            var item = effects[i];

            // Marks each effect dead before releasing it, so anything still holding a reference
            // sees it as finished.
            item.isDead = true;

            this.DestroyEffect(item, i);
        }
    }

    public void DestroyEffect(ISkillEffect effect, int index)
    {
        // index must be the effect's current position in effects. OnRelease runs before the entry
        // is removed.
        effect.OnRelease();

        effects.RemoveAt(index);
    }


    public SimepleSkillEffect _CreateSimpleSkillEffect(string prePath, string fxName, Vector3 pos)
    {
        var effect = new SimepleSkillEffect();

        effect.prePath = prePath;

        effect.fxName = fxName;

        effect.pos = pos;

        // Show runs before Add, so an effect whose Show throws is never registered.
        effect.Show();

        effects.Add(effect);


        return effect;
    }

    public SkillChianEffect CreateChianEffect(string res, Vector3 start, Vector3 end, float speed)
    {
        var effect = new SkillChianEffect();

        // Chain effects always load from the regular skill prefix, whoever casts them.
        effect.prePath = ResourcePath.FxTmp.Skill.SkillPrePath;

        effect.fxName = res;
      
        effect.start = start;

        effect.end = end;

        effect.speed = speed;

        effect.Show();

        effects.Add(effect);

        return effect;
    }

    private SkillSingleEffect _CreateSingleEffect(Vector3 pos, string prePath,  string fxName, NormalControl owner, bool isGround)
    {
        var effect = new SkillSingleEffect();

        effect.prePath = prePath;

        effect.fxName = fxName;

        effect.pos = pos;

        effect.owner = owner;

        effect.isGround = isGround;

        effect.Show();

        effects.Add(effect);

        return effect;
    }

    private SkillAreanEffectV2 _CreateSkillAreanEffectV2(Vector3 pos,bool isFacingRight, string prePath, string fxName, bool isGround,bool isArenaJudge, params object[] args)
    {
        var effect = new SkillAreanEffectV2();
      
        effect.prePath = prePath;

        effect.fxName = fxName;

        effect.isFacingRight = isFacingRight;

        effect.pos = pos;

        effect.isArenaJudge = isArenaJudge;

        // args depends on the mode. For box judging, args[0] and args[1] must be boxed floats
        // (width and height). Otherwise args[0] must be a List<NormalControl>. A boxed value of
        // another type, such as an int, fails the cast.
        if (effect.isArenaJudge)
        {
            effect.width = (float) args[0];

            effect.height = (float) args[1];
        }
        else
        {
            effect.goals = (List<NormalControl>) args[0];    
        }

        effect.isGround = isGround;

        effect.Show();

        effects.Add(effect);

        return effect;
    }


    private Buff_Or_DeBuffEffect _Create_Buff_Debuff_Effect(NormalControl owner, bool isFront,bool isFacingEffect, string prePath, string fxName, Vector3 pos, Vector3 scale)
    {
        var effect = new Buff_Or_DeBuffEffect();

        effect.owner = owner;

        effect.isFront = isFront;

        effect.isFacingEffect = isFacingEffect;

        effect.prePath = prePath;

        effect.fxName = fxName;

        effect.localPos = pos;

        effect.localScale = scale;

        effect.Show();

        effects.Add(effect);

        return effect;
    }

    private Buff_1034_Effect _Create_Buff_1034_Effect(NormalControl owner, string prePath, string fxName, Vector3 pos, Vector3 scale, bool isStartFront, float[]time, bool isFacingEffect)
    {
        var effect =new Buff_1034_Effect();

        effect.owner = owner;
      
        effect.prePath = prePath;

        effect.fxName = fxName;

        effect.localPos = pos;

        effect.localScale = scale;

        effect.isFacingEffect = isFacingEffect;

        effect.isStartFront = isStartFront;

        effect.time = time;

        effect.Show();

        effects.Add(effect);

        return effect;
    }


    public SimepleSkillEffect CreateSimpleSkillFx(ISkill skill, string name, Vector3 pos)
    {
        var prePath = string.Empty;

        // Mothership casters load from the mothership skill prefix; all other casters load from
        // the regular skill prefix.
        if (skill.invokerFightData is MotherShipData)
        {
            prePath = ResourcePath.FxTmp.Skill.MotherSkillPrePath;
        }
        else
        {
            prePath = ResourcePath.FxTmp.Skill.SkillPrePath;
        }

        return _CreateSimpleSkillEffect(prePath, name, pos);
    }

    public SkillAreanEffectV2 CreateAreanFx(ISkill skill, int fxId)
    {
        var pos = skill.mainGoal.transform.position;

        var vo = Singleton<StaticDataPool>.Instance.configAreanFxPoolV2._datapool.Find(t => t.id == fxId);

        var prePath = string.Empty;

        var fxName = vo.name;

        if (skill.invokerFightData is MotherShipData)
        {
            prePath = ResourcePath.FxTmp.Skill.MotherSkillPrePath;
        }
        else
        {
            prePath = ResourcePath.FxTmp.Skill.SkillPrePath;
        }

        var width = 0f;

        var height = 0f;

        try
        {
            // Converts the cell counts in arenaArgs to world sizes. Width is cells times
            // CELLSIZE_WIDTH. Height is cells times CELLSIZE_BEVEL_HEIGHT times sin(ANGLE). For
            // example, arenaArgs "3","2" give width 3 × CELLSIZE_WIDTH.
            width = int.Parse(skill.curSkillData.arenaArgs[0])*
                                     GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;


            height = int.Parse(skill.curSkillData.arenaArgs[1]) *
                                     GlobalFightConfig.MapConfig.CELLSIZE_BEVEL_HEIGHT * Mathf.Sin(GlobalFightConfig.MapConfig.ANGLE* Mathf.Deg2Rad);


            // This table stores the ground flag as the text "1".
            var isGround = vo.isGoround == "1" ? true : false;

            // Area effects are always built facing right, so they are never mirrored. The true
            // flag turns on the box scan.
            return _CreateSkillAreanEffectV2(pos, true, prePath, fxName, isGround, true, width, height);
        }
        catch (Exception e)
        {
            // A missing or non-numeric arenaArgs entry ends up here. It logs the error and returns
            // null instead of an effect.
            JNDebugger.Debugger.LogError(" 根据策划需求此处 范围特效" + fxName + "需要有范围参数 然而范围参数填了吗? "+ e.ToString());
            return null;
        }
    }

    public SkillSingleEffect CreateSingleEffect(ISkill skill, int fxId)
    {
        var vo = Singleton<StaticDataPool>.Instance.configSingleFxPoolV2._datapool.Find(t => t.id == fxId);

        // The main goal sets both the position and the unit that sorting is measured against.
        var goal = skill.mainGoal as NormalControl;

        var pos = goal.transform.position;

        var prePath = ResourcePath.FxTmp.Skill.SkillPrePath;

        var fxName = vo.name;

        return _CreateSingleEffect(pos, prePath, fxName, goal, false);
    }

    public SkillAreanEffectV2 CreateSingleInvokeEffect(ISkill skill, int fxId)
    {
        var pos = skill.invoker.transform.position;

        // Follows the caster's facing. The skill's goals become the target list for sorting, with
        // no box scan.
        var isFacingRight = (skill.invoker as NormalControl).isFacingRight;

        var vo = Singleton<StaticDataPool>.Instance.configInvokerSingleFxPoolV2._datapool.Find(t => t.id == fxId);
     

        var prePath = ResourcePath.FxTmp.Skill.SkillPrePath;

        var fxName = vo.name;

        // This table stores the ground flag as the number 1.
        var isGround = vo.isGoround == 1 ? true : false;

        return _CreateSkillAreanEffectV2(pos,isFacingRight, prePath, fxName, isGround, false, skill.goals);
    }


    public void CreateAllSingleEffect(ISkill skill, int fxId)
    {
        var vo = Singleton<StaticDataPool>.Instance.configAllSingleFxPoolV2._datapool.Find(t => t.id == fxId);
       
        // Creates one single effect per goal, each loaded from the mothership prefix. The effects
        // are not returned, so they can be reached only through effects.
        foreach (var item in skill.goals)
        {
            var goal = item;

            var pos = goal.transform.position;

            var prePath = ResourcePath.FxTmp.Skill.MotherSkillPrePath;

            var fxName = vo.name;

            var isGround = vo.isGround == "1" ? true : false;

            _CreateSingleEffect(pos, prePath, fxName, goal, isGround);
        }
    }

    public SkillLiZiPaoEffect CreateLiZiPaoEffect(ISkill skill, int fxId)
    {
        var vo = Singleton<StaticDataPool>.Instance.configLiZiPaoFxPoolV2._datapool.Find(t => t.id == fxId);

        // Built here, not through a private builder, because its Show needs skill and vo to be set
        // first.
        var effect = new SkillLiZiPaoEffect();

        effect.prePath = ResourcePath.FxTmp.Skill.SkillPrePath;

        effect.fxName = vo.name;

        effect.skill = skill;

        effect.vo = vo;

        effect.Show();

        effects.Add(effect);

        return effect;
    }

    public Buff_Or_DeBuffEffect Create_Buff_Debuff_Effect(BaseUnit baseUnit, bool isBuff , string fxName)
    {
        // The visual attaches to the buff unit's owner, not to the buff unit itself.
        var owner = baseUnit.owner;

        var prePath = isBuff ? ResourcePath.FxTmp.Buff.BuffPrePath :
            ResourcePath.FxTmp.Debuff.DeBuffPrePath;

        var vo =
            Singleton<StaticDataPool>.Instance.configBuffFxPoolV2._datapool.Find(t => t.name == fxName);

        if (vo == null)
        {
            JNDebugger.Debugger.LogError(fxName + "没有填buff特效表");
        }
        Vector3 localPos;

        Vector3 localScale;

        // Hero owners read the _1 position and scale columns; all other units read the plain ones.
        if (baseUnit.owner is HeroControl)
        {
            localPos = parse(vo.local_pos_1);

            localScale = parse(vo.local_scale_1);
        }
        else
        {
            localPos = parse(vo.local_pos);

            localScale = parse(vo.local_scale);
        }
        
        

        var type = (Buff_Debuff_EffectType) vo.type;

        // For the speical type, the first field is the start side ("1" means in front) and the
        // remaining fields are the durations of each phase. For example, "1,0.5,1.5" gives
        // isStartFront true and time {0.5, 1.5}.
        string[] array = vo.paramters.Split(',');
        
        var isFacingEffect = vo.facingEffect == "1" ? true : false;

        switch (type)
        {
            case Buff_Debuff_EffectType.normal:

                // normal draws in front of the owner and back draws behind it; both use the
                // fixed-side effect.
                return _Create_Buff_Debuff_Effect(owner,true,isFacingEffect, prePath, fxName, localPos, localScale);

            case Buff_Debuff_EffectType.speical:

                JNDebugger.Debugger.Log(" vo.paramters => " + vo.paramters);

                var isStartFront = array[0] == "1" ? true : false;

                var time =
                    array.Where((t, index) => index > 0).Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToArray();

                return _Create_Buff_1034_Effect(owner, prePath, fxName, localPos, localScale, isStartFront, time, isFacingEffect);
              
            case Buff_Debuff_EffectType.back:

                return _Create_Buff_Debuff_Effect(owner,false, isFacingEffect, prePath, fxName, localPos, localScale);   
        }



        // Reached only when type matches none of the three cases; the method then returns null.
        JNDebugger.Debugger.LogError(" this ................ ");

        return null;
    }


    /// <summary>
    /// Parses "x,y,z" with the invariant culture. For example, "0,1.5,0" gives (0, 1.5, 0). Fewer
    /// than three fields, or a field that is not a number, throws.
    /// </summary>
    public Vector3 parse(string content)
    {
        var tmpList = content.Split(',');

        return new Vector3(float.Parse(tmpList[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(tmpList[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(tmpList[2], System.Globalization.CultureInfo.InvariantCulture));
    }
}
