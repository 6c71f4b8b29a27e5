/*
 * Plays a unit's death. Entering clears the control, stops level-end handling and raises the
 * destroy signals. When the dead animation completes, it calls ReadllyDead, which waits one
 * second, fades the sprite to transparent over one second, and only then raises
 * reallyDestroySignal. Leaving the state early kills a running fade.
 */
using com.lorlatra.mapmodule;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
	public class DeadState : FsmState
	{
        public NormalControl selfControl;

        public SkillDataV2 curDeadTriggerSkillData;

		protected Tweener curTweener;

		public AnimatorMgr animatorMgr
		{
			get
			{
				return selfControl.animatorMgr;
			}
		}

		public DeadState(string stateName, NormalControl selfControl)
		{
			this.stateName = stateName;
			this.selfControl = selfControl;
		}

		public override void DoBeforeEntering()
		{
			selfControl.Clear();
			// Unsubscribed so that the level ending cannot move a dead unit into FinishState.
			CurLevelManager.current.levelToEndSignal -= selfControl.SwitchToFinishState;
		

            if (selfControl.destroySignal != null)
            {
                selfControl.destroySignal(selfControl);
            }

            if (this.selfControl.destroySignal_withoutArg != null)
            {
                this.selfControl.destroySignal_withoutArg();
            }

            animatorMgr.SetAnimationClip(AnimationClipNameEnum.dead, (Spine.AnimationState state, int trackIndex, int loopCount) =>
            {
                ReadllyDead();
            });
		}
		public override void DoBeforeLeaving()
		{
			// curTweener is set only after the one-second timer runs, so it may still be null
			// here.
			if (curTweener != null && curTweener.IsActive())
				curTweener.Kill();
		}

		public override void Reason()
        {
		}

        public override void Act()
        {

        }

		/// <summary>
		/// 此时才通知销毁
		/// </summary>
		public virtual void ReadllyDead()
		{
			this.animatorMgr.enabled = false;
			vp_Timer.In(1, 
				() =>
				{
					curTweener = DG.Tweening.DOTween.To(() => this.selfControl.transform.Find("graphic/renderer").GetComponent<UnityEngine.SpriteRenderer>().color,
					arg => this.selfControl.transform.Find("graphic/renderer").GetComponent<UnityEngine.SpriteRenderer>().color = arg,
					new UnityEngine.Color(1, 1, 1, 0), 1).OnComplete(() =>
					{
						if (this.selfControl.reallyDestroySignal != null)
						{
							this.selfControl.reallyDestroySignal(selfControl);
						}
					});
				});
		}

	}
}
