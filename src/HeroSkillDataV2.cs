/*
 * Builds a hero skill from its config row. The skill id and level form the pool key, and the row's
 * strings are parsed into targeting enums and arena arguments. Except for activeType 5, the row's
 * effects are also parsed into an effect list.
 */
using System;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;

public class HeroSkillDataV2 : SkillDataV2
{
    public int activeType;
    public float jinChangCd;
    public float triggerRate;
    public int viewId;

    public HeroSkillDataV2(int skillIndex, int tmpskillId, int skilllevel)
    {
        // skillIndex comes from the last digit of tmpskillId, e.g. 1023 gives 3.
        this.skillIndex = tmpskillId%10;
        this.viewId = tmpskillId;
        this.skillLevel = skilllevel;
        // The pool key is id*100+level, e.g. id 1023 at level 5 gives 102305.
        this.skillId = tmpskillId * 100 + skilllevel;
        cfg_skill_value data = Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[this.skillId];

        this.skillName = data.skillName;
        skillDescription = data.skillDescription;
        activeType = data.isActive;
        jinChangCd = data.jinChangCd;
        triggerCd = data.triggerCd;
        triggerRate = data.trigger_Rate;
        isCD = false;
        this.skillSideType = (SkillSideType)Enum.Parse(typeof(SkillSideType), data.side);
        this.skillFilterType = (SkillFilterType)Enum.Parse(typeof(SkillFilterType), data.filter_type);
        this.isArenaSelect = data.isArenaSelect == "1" ? true : false;
        this.targetType = (FilterParamtersV2)Enum.Parse(typeof(FilterParamtersV2), data.target_type);
        if (isArenaSelect)
        {
            var tempArenaSplitStrings = data.arena_paramters.Split(':');
            this.arenaType = (FilterAreaTypeV2)Enum.Parse(typeof(FilterAreaTypeV2), tempArenaSplitStrings[0]);
            arenaArgs = tempArenaSplitStrings.Where((t, index) => index > 0).ToList();
        }
        this.isPoint = data.isPoint == "1" ? true : false;
        // For activeType 5 the effects field is read in GlobalShareFightData.Init as a plain count
        // of FightData slots, so it is not parsed as effects here.
        if (activeType != 5)
        {
            this.skillEffects = ParseSkillEffectDatas(data.effects);
        }

        
    }


}
