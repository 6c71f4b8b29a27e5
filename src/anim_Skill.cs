/*
 * Plays a hero skill as one animation. StartReallyPlaySkill starts the cooldown, registers this
 * skill on the caster's animator manager and sets the clip for the skill index. When the clip's
 * callback fires, the skill is cancelled with a normal cause. Targeting and the pre-cast stage
 * come from HeroSkill.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class anim_Skill : HeroSkill
{
    public anim_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, string showtype_paramters)
        : base(invoker, invokerFightData, curSkillData, showtype_paramters)
    {
        this.showtype_paramters = showtype_paramters;
    }

    public override void StartReallyPlaySkill()
    {
        Singleton<SkillManager>.Instance.AddSkillCd(invoker, curSkillData);

        JNDebugger.Debugger.Log(invoker.name + " 开始播放 " + curSkillData.skillName + "技能动画");
        var curHC = (invoker as HeroControl);

        // The config has to be a HeroSkillDataV2 for skillIndex to be read through curAgent.
        var curAgent = curSkillData as HeroSkillDataV2;
        curHC.animatorMgr.curUseSkill = this;
        curHC.animatorMgr.SetSkillAnimationClip
                (
                curAgent.skillIndex,
                delegate(Spine.AnimationState state, int trackIndex, int loopCount)
                {
                    Cancel(FinishCause.normal);
                }
                );
    }
}
