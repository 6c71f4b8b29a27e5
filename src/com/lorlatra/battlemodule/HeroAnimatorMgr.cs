/*
 * Maps battle clip kinds onto Spine animation names for a hero and plays them on its
 * SkeletonAnimation. The clip info from GetClipInfo decides the name: the enum name, the enum name
 * plus a random listed suffix, or a name passed in args. SetSkillAnimationClip uses the last form
 * with "skill" plus the index. On a real switch the event handler is hooked once and the
 * completion handler is swapped. OnSwitchAnim and Resume scale playback by the owner's
 * AttackSpeedRate during normal attacks.
 */
using System;
using Spine;

namespace com.lorlatra.battlemodule
{
    public class HeroAnimatorMgr : AnimatorMgr
    {
        #region 组件
        public SkeletonAnimation skeletonAnimation;
        #endregion

        private AnimationState.CompleteDelegate lastCompleteHandler;

        public HeroControl heroContorl
        {
            get { return owner as HeroControl; }
        }

        public override string clipName
        {
            get
            {
                return skeletonAnimation.AnimationName;
            }

            set
            {
                skeletonAnimation.AnimationName = value;
            }
        }

        /// <summary>
        /// 动态设置动画小节
        /// </summary>
        /// <param name="nameEnum"></param>
        public override void SetAnimationClip(AnimationClipNameEnum nameEnum, AnimationState.CompleteDelegate onAnimationCompeleteHandler, params object[] args)
        {
            this.nameEnum = nameEnum;

            Solider_Meta_Info.AnimationClipInfo clipInfo = GetClipInfo(nameEnum);

            string animationName = string.Empty;
            switch (clipInfo.curAnimationClipType)
            {
                case Solider_Meta_Info.CurAnimationClipType.Single:
                    animationName = this.nameEnum.ToString();
                    break;
                case Solider_Meta_Info.CurAnimationClipType.Mutiply_Random:
                    string[] enums = clipInfo.paramters.Split(',');
                    // Range with int arguments excludes its upper bound, so every listed suffix
                    // can be chosen: paramters "1,2" gives normalAttack1 or normalAttack2 for a
                    // normal attack.
                    animationName = this.nameEnum.ToString() + enums[UnityEngine.Random.Range(0, enums.Length)];
                    break;
                case Solider_Meta_Info.CurAnimationClipType.Mutiply_Specifiy:
                    // A non-string in args[0] makes the name null.
                    animationName = args[0] as string;
                    break;
            }

            try
            {
                // A request for the clip already playing is ignored entirely, so its completion
                // handler is not registered.
                if (clipName != animationName)
                {
                    skeletonAnimation.loop = clipInfo.needLoop;

                    // Runs after nameEnum has been updated, so the speed is set for the new clip
                    // kind.
                    OnSwitchAnim();

                    clipName = animationName;


                    // Removed before it is added, so the handler stays attached once.
                    skeletonAnimation.state.Event -= handleTriggerAnimationCommandPatch;
                    skeletonAnimation.state.Event += handleTriggerAnimationCommandPatch;

                    // The previous completion handler is always detached, so at most one is
                    // registered at a time.
                    if (lastCompleteHandler != null)
                    {
                        skeletonAnimation.state.Complete -= lastCompleteHandler;
                        lastCompleteHandler = null;
                    }

                    // Looping clips get no completion handler; for a looping clip the handler
                    // passed in is dropped.
                    if (!clipInfo.needLoop && onAnimationCompeleteHandler != null)
                    {
                        skeletonAnimation.state.Complete += onAnimationCompeleteHandler;
                        lastCompleteHandler = onAnimationCompeleteHandler;
                    }
                }
            }
            catch (System.Exception ex)
            {
                JNDebugger.Debugger.LogError(" 当要设置英雄 " + heroContorl.name + " 目标动画为" + nameEnum.ToString() + " 实际动画为 " + animationName + 
                                            " 发生了错误 " + ex.ToString());
            }
        }

        public override void SetSkillAnimationClip(int skillIndex, AnimationState.CompleteDelegate onAnimationCompeleteHandler)
        {
            // Skill 2 becomes "skill2", which is passed as the specified name for the skill kind.
            string name = "skill" + skillIndex;
            SetAnimationClip(AnimationClipNameEnum.skill, onAnimationCompeleteHandler, name);
        }

        public override void Pause()
        {
            skeletonAnimation.timeScale = 0f;
        }

        public override void Resume()
        {
            if (nameEnum == AnimationClipNameEnum.normalAttack)
            {
                // AttackSpeedRate is an offset from normal speed: after the attack-speed debuff
                // lowers it by 0.25, attacks play at 0.75.
                skeletonAnimation.timeScale = 1.0f + owner.AttackSpeedRate;
            }
            else
            {
                skeletonAnimation.timeScale = 1f;
            }
        }

        public override void OnSwitchAnim()
        {
            if (nameEnum == AnimationClipNameEnum.normalAttack)
            {
                skeletonAnimation.timeScale = 1.0f + owner.AttackSpeedRate;
            }
            else
            {
                skeletonAnimation.timeScale = 1f;
            }
        }
    }
}
