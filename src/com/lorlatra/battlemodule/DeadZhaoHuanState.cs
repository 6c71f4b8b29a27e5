/*
 * Death states for summoned units. Both cancel the survival timer before the common death
 * handling. The general state fades like DeadState and also hides the shadow at the end. The
 * JuShou variant raises reallyDestroySignal and destroys its GameObject at once, with no fade.
 */
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
	public class DeadZhaoHuanState : DeadState
	{
		public DeadZhaoHuanState(string stateName, ZhaoHuanControl selfControl) : base(stateName, selfControl) { }


        public override void DoBeforeEntering()
        {

			ZhaoHuanControl zhaohuanControl = selfControl as ZhaoHuanControl;
			// Cancelling keeps the survival timer from firing after death.
			if (zhaohuanControl.survivalTimer.Active) {
				zhaohuanControl.survivalTimer.Cancel();
            }
            base.DoBeforeEntering();
        }

        public override void ReadllyDead()
		{
			this.animatorMgr.enabled = false;
			vp_Timer.In(1.0f, new vp_Timer.Callback(
				() =>
				{
					curTweener = DG.Tweening.DOTween.To(() => selfControl.transform.Find("graphic/renderer").GetComponent<UnityEngine.SpriteRenderer>().color,
					arg => selfControl.transform.Find("graphic/renderer").GetComponent<UnityEngine.SpriteRenderer>().color = arg,
					new UnityEngine.Color(1, 1, 1, 0), 1f).OnComplete(() =>
					{
						// The shadow turns transparent at once, after the body fade has ended.
						this.selfControl.transform.Find("graphic/renderer/shadow").GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color(1, 1, 1, 0);
						if (this.selfControl.reallyDestroySignal != null)
						{
							this.selfControl.reallyDestroySignal( selfControl);
						}
					});
				}));
		}
	}

	public class DeadJuShouState : DeadZhaoHuanState
	{
		public DeadJuShouState(string stateName, ZhaoHuanControl selfControl) : base(stateName, selfControl) { }
		public override void ReadllyDead()
		{
			if (this.selfControl.reallyDestroySignal != null)
			{
				this.selfControl.reallyDestroySignal(selfControl);
			}
			// The signal is raised before the destroy, so listeners still receive a live object.
			NGUITools.Destroy(this.selfControl.gameObject);
		}
	}
}
