/*
 * Plays the stand animation once on entering and does nothing each frame after that.
 */
namespace com.lorlatra.battlemodule
{
	public class IdleState : FsmState
	{
        NormalControl selfControl;


		public IdleState(string stateName, NormalControl selfControl)
		{
			this.stateName = stateName;
			this.selfControl = selfControl;
		}

		public override void DoBeforeEntering()
		{
			selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
		}

		public override void Reason()
		{

		}
		public override void Act()
		{
		}
	}
}
