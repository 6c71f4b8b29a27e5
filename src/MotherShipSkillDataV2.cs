/*
 * Builds a mothership skill from a ship-skill config row and defines the effect parameter classes.
 * SkillEffectDataV2 pairs an effect type with a parameter object whose subclass holds that
 * effect's values. The constructor fills the same SkillDataV2 fields as the hero version, then
 * always parses the effect list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;

public class MotherShipSkillDataV2 : SkillDataV2
{

    public float moralUse;
    public int viewId;

    public bool isLocked = false;

    public MotherShipSkillDataV2(int skillIndex,int skillId, int skilllevel) 
    {

        this.skillIndex = skillIndex;
        this.skillId = skillId;
        // viewId drops the last two digits of skillId, and the lookup then re-adds skilllevel,
        // e.g. skillId 30502 with level 3 searches for 30503.
        this.viewId = this.skillId/100;
        this.skillLevel = skilllevel;
        // This is a linear search of the pool list; if no row matches, data is the default value
        // and the reads below fail for a reference type.
        CfgShipskillVo data = Singleton<StaticDataPool>.Instance.configShipSkillPool._datapool.Find(t => t.skillId == viewId * 100 + skillLevel);
       
        this.skillName = data.skillName;
        this.skillDescription = data.skillDescription;
        this.moralUse = data.moralUse;
        this.triggerCd = (float)data.trigger_cd;
        this.isCD = false;
        this.skillSideType = (SkillSideType)Enum.Parse(typeof(SkillSideType), data.side);
        this.skillFilterType = (SkillFilterType)Enum.Parse(typeof(SkillFilterType), data.filter_type);
        isArenaSelect = data.isArenaSelect == "1" ? true : false;
        this.targetType = (FilterParamtersV2)Enum.Parse(typeof(FilterParamtersV2), data.target_type);
        if (isArenaSelect)
        {
            var tempArenaSplitStrings = data.arena_paramters.Split(':');
            this.arenaType = (FilterAreaTypeV2)Enum.Parse(typeof(FilterAreaTypeV2), tempArenaSplitStrings[0]);
            // arenaArgs keeps every colon-separated token after the first, which names the area
            // type.
            arenaArgs = tempArenaSplitStrings.Where((t, index) => index > 0).ToList();
        }
        this.isPoint = data.isPoint == "1" ? true : false;



        this.skillEffects = ParseSkillEffectDatas(data.effects);
    }
}

public class SkillEffectDataV2
{
    public EffectTypeV2 effectType;
    public SkillEffectParamtersV2 effectParamters;
}

/// <summary>
/// Empty base type so that effectParamters can hold any of the parameter subclasses below.
/// </summary>
public class SkillEffectParamtersV2
{ 
}

public class SkillSpecialHurtParamtersV2 : SkillEffectParamtersV2
{
    public float rate;
}

/// <summary>
/// Fields shared by damage and healing parameters; the hurt subclass adds an attribute type.
/// </summary>
public class SkillBaseHurtEffectParamtersV2 : SkillEffectParamtersV2
{
    public CalType calType;
    public float baseNum;
    public float hurtRate;
    public com.lorlatra.battlemodule.Attribute attribute;
    public float rate;
    public int waveNum;
}

public class SkillHurtEffectParamtersV2 : SkillBaseHurtEffectParamtersV2
{
    public ShuXingType shuxingType;
}
public class SkillTreatEffectParamtersV2 : SkillBaseHurtEffectParamtersV2
{
}


public class SkillBuffEffectParamters : SkillEffectParamtersV2
{
    public BuffType buffType;
    public float continueTime;
    public List<string> paramters;
    public List<string> specailParamters;
}

public class SkillDebuffEffectParamters : SkillEffectParamtersV2
{
    public DeBuffType deBuffType;
    public float continueTime;
    public List<string> paramters;
}

public class SkillFangZhuEffectParamters : SkillEffectParamtersV2
{
    public float fangZhuTime; 
}

public class SkillFuYouPaoParamters : SkillEffectParamtersV2
{
    public float liveTime;
}
