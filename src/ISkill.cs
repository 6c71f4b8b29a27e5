/*
 * Base class for battle skills, holding the caster, its fight properties, the skill config and the
 * chosen targets. InitFilter picks a candidate pool by side and filter type. FreshSkillGoals or
 * GetSkillGoals then narrows that pool to mainGoal, mainPos and goals through SkillManager.
 * Subclasses override the beforeUse, onUse and afterUse hooks; afterUse raises finishSignal, and
 * Cancel marks the skill finished, which IsFinish reports. InvokeSkillCommand keeps the animation
 * commands and hands them to SkillManager.
 */
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using UnityEngine;

public class ISkill
{
    /// <summary>
    ///     Invoker
    /// </summary>
    public BaseControl invoker;
    public PropertyMgr invokerFightData;
    public SkillDataV2 curSkillData;


    
    /// <summary>
    /// First entry of the main-target list chosen in FreshSkillGoals; GetSkillGoals reuses it
    /// without choosing again.
    /// </summary>
    public BaseControl mainGoal;
    /// <summary>
    /// 可能下一刻mainGoal就死了，但是要让技能继续播放直到最后一帧，且可以作为伤害中心点使用。
    /// 【在每次使用技能时(beforeUse)，更新该值】
    /// </summary>
    public Vector3 mainPos;

    /// <summary>
    /// The units the skill finally acts on; the beforeUse paths start playback only when it holds
    /// at least one unit.
    /// </summary>
    public List<NormalControl> goals;

    public enum FinishCause
    {
        normal,
        noTarget,
        force,
        some_special_condition
    }


    /// <summary>
    /// Raised by afterUse with this skill; a null callback is skipped.
    /// </summary>
    public Callback<ISkill> finishSignal;

    public enum Result
    {
        ok_hasUnits,
        not_ok,
    }



    public ISkill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData)
    {
        this.invoker = invoker;
        this.invokerFightData = invokerFightData;
        this.curSkillData = curSkillData;
    }




    public virtual void beforeUse()
    {


    }

    public virtual void onUse()
    {
    }

    public virtual void afterUse()
    {
        if (finishSignal != null)
        {
            finishSignal(this);
        }
    }

    /// <summary>
    /// Set by Cancel and never cleared in this class, so a finished skill stays finished.
    /// </summary>
    private bool isFinish;
    public bool IsFinish
    {
        get { return this.isFinish; }
    }

    public void Cancel(FinishCause finishCause)
    {
        this.isFinish = true;
    }

    /// <summary>
    /// Candidate pool written by InitFilter and read by both goal methods, so InitFilter has to run
    /// first.
    /// </summary>
    List<NormalControl> mainTargets;
    protected Result InitFilter()
    {

        mainTargets = null;
        // The self side passes true and the enemy side passes false to the SkillManager queries,
        // both keyed by the caster's side_Type property.
        switch (curSkillData.skillSideType)
        {
            case SkillSideType.selfSide:
                switch (curSkillData.skillFilterType)
                {
                    case SkillFilterType.none:
                        mainTargets = SkillManager.ReSide_AllUnits(invokerFightData.GetProp<SideType>(BaseFightProp.side_Type).Value, true);
                        break;
                    // The soul filter keeps heroes only and upcasts them to NormalControl, so both
                    // filter branches produce the same list type.
                    case SkillFilterType.soul:
                        mainTargets = SkillManager.ReSide_AllHeros
                            (invokerFightData.GetProp<SideType>(BaseFightProp.side_Type).Value, true)
                            .Select<HeroControl, NormalControl>((t) => t)
                            .ToList();
                        break;
                }
                break;
            case SkillSideType.enemySide:
                switch (curSkillData.skillFilterType)
                {
                    case SkillFilterType.none:
                        mainTargets = SkillManager.ReSide_AllUnits(invokerFightData.GetProp<SideType>(BaseFightProp.side_Type).Value, false);
                        break;
                    case SkillFilterType.soul:
                        mainTargets = SkillManager.ReSide_AllHeros
                            (invokerFightData.GetProp<SideType>(BaseFightProp.side_Type).Value, false)
                            .Select<HeroControl, NormalControl>((t) => t)
                            .ToList();
                        break;
                }
                break;
            // An unknown side type, like an unknown filter type above, leaves mainTargets null,
            // which returns not_ok below.
            default:
                JNDebugger.Debugger.Log(" this !  curSkill.skillSideType " + curSkillData.skillSideType);
                break;
        }

        // ok_hasUnits needs a non-null, non-empty pool; for example, an enemy side with no heroes
        // under the soul filter gives not_ok.
        if (mainTargets != null
            && mainTargets.Count > 0)
        {
            return Result.ok_hasUnits;
        }

        return Result.not_ok;
    }

    /// <summary>
    /// 技能每次使用，重新计算目标
    /// </summary>
    public void FreshSkillGoals()
    {
        Result rs = InitFilter();
        List<BaseControl> mainValidTrgets;
        switch (rs)
        {
            case Result.ok_hasUnits:
                mainValidTrgets = SkillManager.ReHeroMainSkillTarget(invoker, curSkillData, mainTargets);
                if (mainValidTrgets.Count > 0)
                {
                    // 第一个目标为 主目标
                    mainGoal = mainValidTrgets[0];

                    mainPos = mainGoal.transform.position;

                    // Area skills expand around mainPos using the same pool; otherwise every main
                    // target becomes a goal directly.
                    if (this.curSkillData.isArenaSelect)
                    {
                        //技能作用的对象集合勾上 客户端的技能作用范围
                        goals = SkillManager.ReHeroSkillTarget(curSkillData, mainTargets, mainGoal as NormalControl, mainPos);

                        if (goals.Count <= 0)
                        {
                            JNDebugger.Debugger.Log(" THIS ?  一般范围筛选的最终对象 怎么会是 => " + goals.Count);
                            Cancel(FinishCause.noTarget);
                        }
                    }
                    else
                    {
                        //直接点名
                        goals = mainValidTrgets
                            .Select((t) => (NormalControl)t)
                            .ToList();
                    }
                }
                else
                {
                    JNDebugger.Debugger.Log(" THIS ?  一般范围筛选的最终对象 怎么没有 ");
                    Cancel(FinishCause.noTarget);
                }

               

                break;
            // An empty pool cancels the skill, and goals is not reassigned on this path.
            case Result.not_ok:
                JNDebugger.Debugger.Log(" Result.not_ok ");
                Cancel(FinishCause.noTarget);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// 技能只在第一次使用时，占用一次目标
    /// </summary>
    public void GetSkillGoals()
    {
        // Unlike FreshSkillGoals, this picks no new main goal and cancels nothing on failure.
        Result rs = InitFilter();
        switch (rs)
        {
            case Result.ok_hasUnits:

                if (curSkillData.isArenaSelect)
                {
                    // A null mainGoal keeps the previous mainPos as the area center.
                    if (mainGoal != null)
                    {
                        mainPos = mainGoal.transform.position;
                    }
                    goals = SkillManager.ReHeroSkillTarget(curSkillData, mainTargets, mainGoal as NormalControl, mainPos);
                }
                else
                {
                    goals = SkillManager.ReHeroMainSkillTarget(invoker, curSkillData, mainTargets)
                        .Select((t) => (NormalControl)t)
                        .ToList();
                }
                break;
            case Result.not_ok:

                JNDebugger.Debugger.Log(" Result.not_ok ");
                break;
            default:
                break;
        }
    }

    /// <summary>
    ///  技能释放时间 带上 被作用的目标
    /// </summary>
    /// <param name="commands"></param>
    public virtual void InvokeSkillCommand(List<AnimatorMgr.CommandInfo> commands)
    {
        // Stored so a subclass can dispatch the same commands later, as anim_bullet_Skill does.
        this.commands = commands;

        Singleton<SkillManager>.Instance.DispatchSkillCommand(this, this.commands);
    }

    public List<AnimatorMgr.CommandInfo> commands;
}
