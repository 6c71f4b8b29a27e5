/*
 * Runs a skill with no pre-cast stage: beforeUse refreshes targets and plays straight away when
 * any are found. Unlike anim_Skill, StartReallyPlaySkill adds no cooldown and cancels when the
 * caster is dead. Otherwise it sets the clip and cancels normally when the clip's callback fires.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class passsive_anim_Skill : anim_Skill
{


    public passsive_anim_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData)
        : base(invoker, invokerFightData, curSkillData, string.Empty)
    {
    }


    public override void beforeUse()
    {
        FreshSkillGoals();
        if (goals != null
            && goals.Count > 0)
        {
            StartReallyPlaySkill();
        }

    }



    public override void StartReallyPlaySkill()
    {

        JNDebugger.Debugger.Log(invoker.name + " 开始播放 " + curSkillData.skillName + "技能动画");
        var curHC = (invoker as HeroControl);
        // A dead caster is cancelled before the clip is set.
        if (curHC.curStateID == NormalControlStateID.deadState)
        {
            Cancel(FinishCause.some_special_condition);
            return;
        }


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
