/*
 * Uses the anim_Skill behavior unchanged and passes every constructor argument straight through.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class anim_lizipao_Skill : anim_Skill
{
    public anim_lizipao_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, string showtype_paramters)
        : base(invoker, invokerFightData, curSkillData, showtype_paramters)
    {
    }
}
