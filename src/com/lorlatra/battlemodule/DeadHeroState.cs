/*
 * Hero death state. As death begins, a chongsheng buff, if present, fires its effect. The final
 * step moves the hero far above the scene instead of fading it out.
 */
namespace com.lorlatra.battlemodule
{
	public class DeadHeroState : DeadState
    {
		public DeadHeroState(string stateName, NormalControl selfControl) : base(stateName, selfControl)
		{
			this.stateName = stateName;
			this.selfControl = selfControl;
		}

		public override void DoBeforeEntering()
		{
			BuffUnit buffUnit;
			bool have = Singleton<BuffMgr>.Instance.DetectSingleBuff(this.selfControl, BuffType.chongsheng, out buffUnit);
			if (have)
			{
				// The buff effect runs before the base class clears the control and raises the
				// destroy signals.
				buffUnit.OnEffect();
			}

			base.DoBeforeEntering();
		}

        public override void Reason()
        {
			
		}

        public override void Act()
        {

        }

		public override void ReadllyDead()
		{
			if (this.selfControl.reallyDestroySignal != null)
			{
                this.selfControl.reallyDestroySignal(selfControl);
            }
			// The object is moved out of view rather than destroyed or faded.
			this.selfControl.transform.position = UnityEngine.Vector3.up * 10000;
		}

	}
}
