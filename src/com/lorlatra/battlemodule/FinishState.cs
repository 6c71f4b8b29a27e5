/*
 * Puts a unit into its end-of-level pose, chosen by why the level ended; it does nothing per
 * frame.
 */
namespace com.lorlatra.battlemodule
{
	public class FinishState : FsmState
	{
        NormalControl selfControl;
		public FinishState(string stateName,NormalControl selfControl)
		{
			this.stateName = stateName;
			this.selfControl = selfControl;
		}

		public override void DoBeforeEntering()
		{
			// Removing the handler keeps a later level-end signal from switching this unit again.
			CurLevelManager.current.levelToEndSignal -= selfControl.SwitchToFinishState;

			switch (CurLevelManager.current.curToEndSource)
			{
				case CurLevelManager.ToEndSource.timeOut:
					// On timeout the left side stands and the other side plays win. The other
					// listed causes play win, and unlisted causes leave the animation unchanged.
					if (selfControl.armyControlV2.armyData.sideType == SideType.Left)
					{
						this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
					}
					else
					{
						this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.win);
					}
					break;
				case CurLevelManager.ToEndSource.oneSideLose:
					this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.win);
					break;
				case CurLevelManager.ToEndSource.justBack:
					this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.win);
					break;
			}
		}

		public override void Reason()
		{

		}
		public override void Act()
		{

		}
	}
}
