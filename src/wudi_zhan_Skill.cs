/*
 * Plays a hero skill in three phases. First, a "_pre" animation runs whose events broadcast "zp"
 * commands. When it completes, an effect named fxName is created and a synthetic "hurt" command is
 * dispatched. Finally, an "_end" animation plays once onUse sees that effect dead. The timing and
 * effect values come from the colon-separated show-type parameter. The end phase turns the pause
 * light off, broadcasts "resume" and cancels the skill normally.
 */
using com.lorlatra.battlemodule;
using Spine;
using System.Collections.Generic;
using UnityEngine;

public class wudi_zhan_Skill : HeroSkill
{
    private float delay;
    /// <summary>
    /// Kept as text and passed through unchanged as the second "hurt" argument.
    /// </summary>
    private string isOne;
    public float interval;
    public int num;
    public string fxName;

    public wudi_zhan_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, string showtype_paramters)
        : base(invoker, invokerFightData, curSkillData, showtype_paramters)
    {
        // Expects five fields, delay:isOne:num:interval:fxName; for example, "0.5:1:3:0.2:fxA"
        // gives delay 0.5, isOne "1", num 3, interval 0.2 and fxName "fxA". Fewer fields throw an
        // IndexOutOfRangeException.
        var strs = showtype_paramters.Split(':');
        // Floats are parsed with the invariant culture, so the decimal separator is a dot under
        // any locale.
        var de = float.Parse(strs[0], System.Globalization.CultureInfo.InvariantCulture);
        var io = strs[1];
        var nu = int.Parse(strs[2]);
        var it = float.Parse(strs[3], System.Globalization.CultureInfo.InvariantCulture);
        var fx = strs[4];

        delay = de;
        isOne = io;
        num = nu;
        interval = it;
        fxName = fx;

        effect = null;
    }

    /// <summary>
    /// Set when the pre animation finishes; onUse watches it to start the end phase.
    /// </summary>
    public SkillSingleEffect effect;

    public override void StartReallyPlaySkill()
    {
        // A missing target cancels the skill before any cooldown or animation starts.
        if (mainGoal == null)
        {
            JNDebugger.Debugger.Log(" .............................. 奇怪 这里怎么目标就死亡了");
            Cancel(FinishCause.noTarget);
            return;
        }


        var curHC = (invoker as HeroControl);
        if (curHC == null)
        {
            JNDebugger.Debugger.Log(" .............................. 奇怪 这里怎么英雄就死亡了");
            Cancel(FinishCause.force);
            return;
        }

        // The cooldown starts only after both checks pass.
        Singleton<SkillManager>.Instance.AddSkillCd(invoker, curSkillData);
        curHC.WhenPauseNeedLight(true);
        JNDebugger.Debugger.Log(curHC.name + " 主动技能开始蓄力 " + Time.time);
        //先播放预备动作
        string preAnimationName = "skill" + curSkillData.skillIndex + "_pre";
        var animation = (curHC.animatorMgr as HeroAnimatorMgr).skeletonAnimation;
        animation.loop = false;
        animation.AnimationName = preAnimationName.ToString();
        // These handlers are added to the shared animation state and removed once the pre
        // animation completes.
        Spine.AnimationState.EventDelegate onPreEvent = null;
        Spine.AnimationState.CompleteDelegate onPreComplete = null;
        onPreEvent = new Spine.AnimationState.EventDelegate(delegate(Spine.AnimationState state, int trackIndex, Spine.Event e)
        {
            // Events without a string payload are ignored.
            if (e == null || string.IsNullOrEmpty(e.String))
            {
                return;
            }


            // The parsed commands also replace this skill's commands field.
            commands = AnimatorMgr.event_ParseAnimationSystemCommand(e.String);
            foreach (var c in commands)
            {
                if (c.command == "zp")
                {
                    Messenger.Broadcast<string[]>
                    (
                        "zp"
                        ,
                        c.content
                    );
                }
            } // end of foreach
        });
        animation.state.Event += onPreEvent;


        onPreComplete = new Spine.AnimationState.CompleteDelegate(delegate(Spine.AnimationState state, int trackIndex, int loopCount)
        {
            // Both handlers are removed first so neither fires for later animations on the same
            // state.
            animation.state.Event -= onPreEvent;
            animation.state.Complete -= onPreComplete;
            JNDebugger.Debugger.Log(" 生成无敌斩特效 ");
            // The target is checked again because it may be gone by the end of the pre animation.
            if (mainGoal == null)
            {
                JNDebugger.Debugger.Log("..............................  奇怪 这里怎么目标就死亡了1");
                Cancel(FinishCause.noTarget);
                return;
            }

            List<cfg_single_fx> poolDataList = Singleton<StaticDataPool>.Instance.configSingleFxPoolV2._datapool;
            // fxName must match a config entry by name, since Find returns null when none does.
            var fxTbl = poolDataList.Find((t) => (t).name == fxName);
            var tblFxID = fxTbl.id;
            effect = Singleton<SkillEffectMgr>.Instance.CreateSingleEffect(this, tblFxID);

            // Builds one "hurt" command whose content repeats delay, isOne, num and interval as
            // strings, with floats in the invariant culture to match the constructor's parsing.
            Singleton<SkillManager>.Instance.DispatchSkillCommand
                (
                    this
                    ,
                    new List<AnimatorMgr.CommandInfo>()
                  {
                      new AnimatorMgr.CommandInfo()
                      {
                            command = "hurt"
                            ,content = new string[]
                            {
                                delay.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                isOne,
                                num.ToString(),
                                interval.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            }
                      }
                  }
                );
        });
        animation.state.Complete += onPreComplete;
    }

    public override void onUse()
    {
        base.onUse();
        // effect is cleared first so the end animation starts only once, even if onUse runs again.
        if (effect != null && effect.isDead)
        {
            effect = null;
            PlayEndSkillAnim();
        }
    }


    public void PlayEndSkillAnim()
    {
        var curHC = (invoker as HeroControl);
        // The name follows the same pattern, for example "skill1_end".
        string preAnimationName = "skill" + curSkillData.skillIndex + "_end";
        var animation = (curHC.animatorMgr as HeroAnimatorMgr).skeletonAnimation;
        animation.loop = false;
        animation.AnimationName = preAnimationName.ToString();
        Spine.AnimationState.CompleteDelegate onEndComplete = null;
        onEndComplete = new Spine.AnimationState.CompleteDelegate(delegate(Spine.AnimationState state, int trackIndex, int loopCount)
        {
            // Removed at once so the handler runs for this completion only.
            animation.state.Complete -= onEndComplete;
            JNDebugger.Debugger.Log(" 无敌斩特效 完毕");
            curHC.WhenPauseNeedLight(false);
            // Resumes the battle after the pause light, turned on when the pre animation started,
            // has been switched off, then finishes the skill.
            Messenger.Broadcast("resume");
            Cancel(FinishCause.normal);
        });
        animation.state.Complete += onEndComplete;
    }
}
