/*
 * Base for soldier animation drivers that turn Spine animation events into game actions. Each
 * event's string is parsed into commands. Skill damage commands are collected and passed to the
 * current skill in one call. Every other command is sent through Unity SendMessage to a method of
 * the same name on the GameObject, such as pause, hL, p_music or normalAttack defined here.
 * Subclasses provide clip playback, pausing and resuming.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;
using JNDebugger;
using Spine;

namespace com.lorlatra.battlemodule
{
    //! @brief 动画管理模块 负责动画状态的切换和动画事件发送
    public abstract class AnimatorMgr : MonoBehaviour
    {
        public NormalControl owner;
        public AnimationClipNameEnum nameEnum;

        public class CommandInfo
        {
            public string command;
            public string[] content;
        }
        /// <summary>
        /// Holds the latest event's commands so that normalAttack, called during the same dispatch,
        /// can look up the trigger_jinzhan_baodian_effect entry.
        /// </summary>
        private List<CommandInfo> commands;
        /// <summary>
        /// Must be set before an event carrying skill damage commands arrives, because invokeSkill
        /// calls it directly.
        /// </summary>
        public ISkill curUseSkill;

        public abstract void SetAnimationClip(AnimationClipNameEnum animationClipName,
            Spine.AnimationState.CompleteDelegate onAnimationCompeleteHandler = null,
            params object[] args
            );

        public abstract void SetSkillAnimationClip(int skillIndex,
            Spine.AnimationState.CompleteDelegate onAnimationCompeleteHandler
            );

        public abstract void Pause();

        public abstract void Resume();

        public abstract void OnSwitchAnim();

        public virtual string clipName { get; set; }

        public Solider_Meta_Info.AnimationClipInfo GetClipInfo(AnimationClipNameEnum animationClipName)
        {
            // Returns null when the soldier's meta info has no entry for that clip.
            return owner.solider_Meta_Info.animationInfos.Find(t => t.curAnimationName == animationClipName);
        }



        /// <summary>
        /// Matches Spine's event delegate signature; events without a string are ignored.
        /// </summary>
        public void handleTriggerAnimationCommandPatch(Spine.AnimationState state, int trackIndex, Spine.Event e)
        {
            if (e == null || string.IsNullOrEmpty(e.String))
            {
                return;
            }

            // Assigned before the dispatch loop because receivers read this field while the loop
            // runs.
            commands = event_ParseAnimationSystemCommand(e.String);

            List<CommandInfo> curcommands = new List<CommandInfo>();


            foreach (var command in commands)
            {
                // 判断是否需要动作事件
                if (!isNeedHandle(command))
                {
                    continue;
                }
                if (isSkillHurtCommand(command))
                {
                    Debugger.Log("动画事件命令" + e.String);
                    curcommands.Add(command);
                    continue;
                }

                // With RequireReceiver, Unity logs an error when no component on the GameObject
                // has a method named after the command.
                SendMessage(command.command, command, SendMessageOptions.RequireReceiver);
            }

            // 处理技能伤害 此处是全体技能的处理
            if (curcommands.Count > 0)
            {
                // All hurt commands from one event reach the skill together, after the other
                // commands have been dispatched.
                invokeSkill(curcommands);
            }
        }


        public void pause(CommandInfo commandInfo)
        {
            // 主动技能表演的时候 自己一闪 一闪
            (owner as HeroControl).WhenPauseNeedLight(true);

            // Each frame counts as 30/900 seconds, one thirtieth of a second. An argument of "15"
            // gives 0.5 seconds before the light turns off and resume is broadcast.
            var clickFrame = int.Parse(commandInfo.content[0]);
            var increaseTime = 30f / 900f;
            var lastTime = increaseTime * clickFrame;

            Debugger.Log(owner.name + " 主动技能开始蓄力 " + Time.time + " : " + clickFrame);

            vp_Timer.In(lastTime, () =>
            {
                Debugger.Log(owner.name + " 主动技能开始结束 " + Time.time);
                if (owner != null)
                    (owner as HeroControl).WhenPauseNeedLight(false);
                Messenger.Broadcast("resume");
            });
        }

        public void hL(CommandInfo commandInfo)
        {
            // Sends the first argument and the owner's transform under the name hL, the message
            // mTestRenderImageV2 handles to start a highlight.
            AppFacade.Instance.SendMessageCommand("hL", commandInfo.content[0], owner.transform);
        }
        public void p_music(CommandInfo commandInfo)
        {
            // Passes every argument of the command to the audio manager.
            Audio.AudioManagerV2.Instance.OnPlayMusic(commandInfo.content);
        }
        public void normalAttack(CommandInfo command)
        {
            if (owner.attackFunction != null)
            {
                // isNeedHandle keeps this command out of dispatch, so it reaches the attack logic
                // only here: as a one-item list, or as null when the event lacks it.
                var heaviestNormalAttackCommand = commands.Find(t => t.command == "trigger_jinzhan_baodian_effect");
                owner.attackFunction(owner, owner.curEnemy, clipName,
                    heaviestNormalAttackCommand != null ? new List<CommandInfo>() { heaviestNormalAttackCommand } : null);

                // 飞行船火箭炮特有属性番外章
                if(owner.attaskSignal != null)
                {
                    owner.attaskSignal(owner);
                }
            }
            else
            {
                Debugger.Log(" this ? " + owner.attackFunction);
            }

        }
        public void invokeSkill(List<CommandInfo> curcommands)
        {
            curUseSkill.InvokeSkillCommand(curcommands);
        }



        /// <summary>
        /// Splits the string on '*' into commands, then each command on ':' into a name and
        /// arguments. "pause:15*hL:x" gives pause with [15] and hL with [x]. A part without ':' has
        /// no arguments, and null or empty input gives an empty list.
        /// </summary>
        public static List<CommandInfo> event_ParseAnimationSystemCommand(string command)
        {
            List<CommandInfo> list = new List<CommandInfo>();
            if (!string.IsNullOrEmpty(command))
            {
                string[] commands = command.Split(new char[] { '*' });
                foreach (var c in commands)
                {
                    string c0 = c.Split(new char[] { ':' })[0];
                    string[] c1 = c.Split(new char[] { ':' }).Where((string t, int index) => { return index > 0; }).ToArray();

                    CommandInfo temp;
                    temp = new CommandInfo();
                    temp.command = c0;
                    temp.content = c1;

                    list.Add(temp);
                }
            }
            return list;
        }

        public bool isNeedHandle(CommandInfo command)
        {
            // Only this command is kept out of SendMessage dispatch.
            if (command.command == "trigger_jinzhan_baodian_effect")
            {
                return false;
            }

            return true;
        }

        //! @brief 判断是否是和技能伤害有关系的动画事件
        public bool isSkillHurtCommand(CommandInfo curCommand)
        {
            // 探针飞行技能
            if (curCommand.command == "tsfx")
            {
                return true;
            }

            if (curCommand.command == "zp")
            {
                return true;
            }

            // 其他范围技能
            EffectTypeV2[] allEffectV2 = (EffectTypeV2[])Enum.GetValues(typeof(EffectTypeV2));

            foreach(var ele in allEffectV2)
            {
                if(ele.ToString() == curCommand.command)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
