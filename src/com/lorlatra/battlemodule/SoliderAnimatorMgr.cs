/*
 * Plays soldier clips on a Unity Animator while keeping the Spine delegate types the AnimatorMgr
 * contract uses. Clip names are chosen the same way as for heroes, but on a switch the handlers
 * are stored in fields instead of being subscribed. The public methods in the auto event region
 * forward to those stored delegates, either building a Spine.Event whose String is normalAttack or
 * passing empty arguments. Each of them acts only while the matching clip kind is current.
 */
using System;
using UnityEngine;
using Spine;

namespace com.lorlatra.battlemodule
{
    public class SoliderAnimatorMgr : AnimatorMgr
    {
        #region 组件
        public Animator animator;
        #endregion

        public Spine.AnimationState.EventDelegate curAnimationEventActions;
        public Spine.AnimationState.CompleteDelegate curAnimationFinishActions;

        public override string clipName
        {
            get
            {
                // Returns the state's hash as decimal text, not a name. SetAnimationClip compares
                // it against the hash of the name prefixed with the layer path.
                return animator.GetCurrentAnimatorStateInfo (0).nameHash.ToString ();
            }

            set
            {
                animator.Play(value.ToString());
            }
        }

        /// <summary>
        /// 动态设置动画小节
        /// </summary>
        /// <param name="nameEnum"></param>
        public override void SetAnimationClip(AnimationClipNameEnum nameEnum, Spine.AnimationState.CompleteDelegate onAnimationCompeleteHandler, params object[] args)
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
                    animationName = this.nameEnum.ToString() + enums[UnityEngine.Random.Range(0, enums.Length)];
                    break;
                case Solider_Meta_Info.CurAnimationClipType.Mutiply_Specifiy:
                    animationName = args[0] as string;
                    break;
            }

            // For stand, the text hashed is "Base Layer.stand"; a match means that state is
            // already current, so nothing is reset.
            if (clipName != (Animator.StringToHash("Base Layer." + animationName) + string.Empty))
            {
                // Cleared first and set again only after Play, so the stored handlers always
                // belong to the newly requested clip.
                curAnimationEventActions = null;
                curAnimationFinishActions = null;

                OnSwitchAnim();

                clipName = animationName;

                curAnimationEventActions = handleTriggerAnimationCommandPatch;
                // Unlike in the hero manager, the completion handler is kept for looping clips
                // too.
                curAnimationFinishActions = onAnimationCompeleteHandler;

            }
        }

        public override void SetSkillAnimationClip(int skillIndex, Spine.AnimationState.CompleteDelegate onAnimationCompeleteHandler)
        {
            // The object's name goes in as the specified clip name, so skillIndex does not affect
            // which state plays.
            SetAnimationClip(AnimationClipNameEnum.skill, onAnimationCompeleteHandler, this.name);
        }

        public override void Pause()
        {
            animator.speed = 0f;
        }

        public override void Resume()
        {
            if (nameEnum == AnimationClipNameEnum.normalAttack)
            {
                // Animator speed follows the same 1 + AttackSpeedRate rule as the hero's
                // timeScale.
                animator.speed = 1.0f + owner.AttackSpeedRate;
            }
            else
            {
                animator.speed = 1f;
            }
        }

        public override void OnSwitchAnim()
        {
            if (nameEnum == AnimationClipNameEnum.normalAttack)
            {
                animator.speed = 1.0f + owner.AttackSpeedRate;
            }
            else
            {
                animator.speed = 1f;
            }
        }

        #region auto event
        public void NormalAttack()
        {
            // Does nothing unless a normal attack is current, so a late call after a switch is
            // ignored.
            if (nameEnum != AnimationClipNameEnum.normalAttack)
            {
                return;
            }

            if (curAnimationEventActions != null)
            {
                // The event is built with null data and its String set to normalAttack, so the
                // handler used for Spine event streams receives the same kind of event here.
                Spine.Event e = new Spine.Event(null);
                e.String = "normalAttack";
                curAnimationEventActions(null, 0, e);
            }

        }

        public void NormalAttackFinish()
        {
            if (nameEnum != AnimationClipNameEnum.normalAttack)
            {
                return;
            }

            if (curAnimationFinishActions != null)
            {
                // Passes a null state and zeros for track and loop count, since no Spine state
                // exists on this manager.
                curAnimationFinishActions(null, 0, 0);
            }
        }

        public void NormalAttack1()
        {
            if (nameEnum != AnimationClipNameEnum.normalAttack)
            {
                return;
            }

            // Same forwarding as NormalAttack under a second name.
            if (curAnimationEventActions != null)
            {
                Spine.Event e = new Spine.Event(null);
                e.String = "normalAttack";
                curAnimationEventActions(null, 0, e);
            }
        }

        public void NormalAttack1Finish()
        {
            if (nameEnum != AnimationClipNameEnum.normalAttack)
            {
                return;
            }

            if (curAnimationFinishActions != null)
            {
                curAnimationFinishActions(null, 0, 0);
            }
        }


        public void DeadFinish()
        {
            // Forwards only while the dead clip kind is current.
            if (nameEnum != AnimationClipNameEnum.dead)
            {
                return;
            }
            if (curAnimationFinishActions != null)
            {
                curAnimationFinishActions(null, 0, 0);
            }
        }
        #endregion
    }
}
