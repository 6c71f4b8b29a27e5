/*
 * A passive skill that refreshes its targets and turns each add_buff or add_debuff effect into a
 * command. The command carries the effect's type as an integer string. Other effect types are only
 * logged. If no targets or no commands result, the skill cancels with noTarget. Otherwise it runs
 * for a fixed 10-second countdown in onUse.
 */
using System;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using JNDebugger;
using UnityEngine;

public class passvie_Skill : ISkill
{
    float timer;
    public passvie_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData) : base(invoker, invokerFightData, curSkillData)
    {


    }

    public override void beforeUse()
    {
        Debugger.Log(GameTools.GetArrStringToString(new string[] { invoker.name, " 开始使用 passvie_Skill 技能 ",
           curSkillData.skillName }));

        FreshSkillGoals();
        if (goals != null && goals.Count > 0)
        {
            // Commands are built from the skill's effect list rather than from a config string;
            // each command holds one content item.
            List<AnimatorMgr.CommandInfo> commands = new List<AnimatorMgr.CommandInfo>();

            foreach (var e in curSkillData.skillEffects)
            {
                switch (e.effectType)
                {
                    case EffectTypeV2.add_buff:
                        commands.Add(new AnimatorMgr.CommandInfo()
                        {
                            command = EffectTypeV2.add_buff.ToString(),
                            content = new string[] {
                            ((int)(e.effectParamters as SkillBuffEffectParamters).buffType).ToString()}
                        });
                        break;
                    case EffectTypeV2.add_debuff:
                        commands.Add(new AnimatorMgr.CommandInfo()
                        {
                            command = EffectTypeV2.add_debuff.ToString(),
                            content = new string[] {
                           ((int)(e.effectParamters as SkillDebuffEffectParamters).deBuffType).ToString()}
                        });
                        break;
                    default:
                        Debugger.Log(" .................. this ?> " + e.effectType);
                        break;
                }

                // Reset on every effect, so whenever the list has at least one effect the skill
                // lasts 10 seconds.
                timer = 10f;
            }
            // Effects that were all of unhandled types leave this empty, and the skill is treated
            // as having no target.
            if (commands.Count > 0)
            {
                InvokeSkillCommand(commands);
            }
            else
            {
                Debugger.Log(" THIS ?  commands.Count  => " + commands.Count);
                Cancel(FinishCause.noTarget);
            }
        }
        else
        {

            Debugger.Log(" THIS ?  一般范围筛选的最终对象 怎么会是 => " + (goals == null ? 0 : goals.Count));
            Cancel(FinishCause.noTarget);
        }
    }

    public override void onUse()
    {
        base.onUse();
        // Runs the base per-frame logic first, then finishes normally once the 10-second timer
        // drops below zero.
        if ((timer -= Time.deltaTime) < 0)
        {
            Cancel(FinishCause.normal);

        }
    }
}
