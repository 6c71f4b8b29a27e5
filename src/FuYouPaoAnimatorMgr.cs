/*
 * Drives a Spine skeleton for the FuYouPao unit with two clips, a looping stand and a one-shot
 * normal attack. SetAnimationClip switches clips only when the name differs and hooks the Spine
 * event stream to FuYouPaoControl.NormalAttack for the attack clip. It keeps at most one
 * completion handler registered at a time.
 */
using System;
using com.lorlatra.battlemodule;
using Spine;

public class FuYouPaoAnimatorMgr : AnimatorMgr
{
    #region 组件
    public SkeletonAnimation skeletonAnimation;

    public FuYouPaoControl fuYouPao;
    #endregion

    private Spine.AnimationState.CompleteDelegate mCompleteHandler;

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

    public override void SetAnimationClip(AnimationClipNameEnum nameEnum, Spine.AnimationState.CompleteDelegate onAnimationCompeleteHandler = null, params object[] args)
    {
        this.nameEnum = nameEnum;

        string animationName = string.Empty;

        bool isLoop = false;

        switch (this.nameEnum)
        {
            case AnimationClipNameEnum.stand:
                animationName = "stand";
                isLoop = true;
                break;
            case AnimationClipNameEnum.normalAttack:
                animationName = "yuanChen_normalAttack1";
                isLoop = false;
                break;

            case AnimationClipNameEnum.dead:
            case AnimationClipNameEnum.charge:
            default:
                // Any other clip kind is logged and leaves the name empty, and that empty name is
                // then compared and possibly set like a real name.
                UnityEngine.Debug.LogError("this > !" + nameEnum.ToString());
                break;
        }


        try
        {
            // When the requested name is already playing, nothing changes, including the
            // completion handler, so a handler passed in that case is not attached.
            if (clipName != animationName)
            {
                skeletonAnimation.loop = isLoop;

                OnSwitchAnim();

                clipName = animationName;

                if (nameEnum == AnimationClipNameEnum.normalAttack)
                {
                    // Removing before adding keeps a single subscription. The handler is not
                    // removed when switching to stand later, so events on later clips still reach
                    // NormalAttack.
                    skeletonAnimation.state.Event -= mHandleFuYouPaoAnim;
                    skeletonAnimation.state.Event += mHandleFuYouPaoAnim;
                }

                // Only the most recently added completion handler stays attached.
                if (mCompleteHandler != null)
                {
                    skeletonAnimation.state.Complete -= mCompleteHandler;
                }
                mCompleteHandler = onAnimationCompeleteHandler;
                skeletonAnimation.state.Complete += onAnimationCompeleteHandler;
            }

        }
        catch (System.Exception ex)
        {
            JNDebugger.Debugger.LogError(" 目标动画为" + nameEnum.ToString() + " 实际动画为 " + animationName +
                                        " 发生了错误 " + ex.ToString());
        }
    }

    public void mHandleFuYouPaoAnim(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        // Every Spine event fires an attack, whatever the event's name or data.
        fuYouPao.NormalAttack();
    }

    public override void SetSkillAnimationClip(int skillIndex, AnimationState.CompleteDelegate onAnimationCompeleteHandler)
    {
       
    }

    public override void Pause()
    {
        skeletonAnimation.timeScale = 0f;
    }

    public override void Resume()
    {
        // Resume always restores normal speed here; attack speed does not scale this unit's clips.
        skeletonAnimation.timeScale = 1f;
    }

    public override void OnSwitchAnim()
    {
        
    }
}
