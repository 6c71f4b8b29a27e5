using UnityEngine;

namespace com.lorlatra.battlemodule
{
	/// <summary>
	/// Unit walk state, driven by its army (SetGoal each frame) or by a story command: sub-states
	/// none, beControl, move and charge; moving and charging steer toward curGroupGoal.
	/// </summary>
	public class WalkStateV3 : FsmState
	{
		public NormalControl selfControl;
		public NormlWalkSubState curWalkSubState;
		public Vector2? curGroupGoal;
		/// <summary>Set by IsBeControl (freeze) or a story command: another party owns the animation.</summary>
		public bool needContorlByOut;

		public WalkStateV3(string stateName, NormalControl selfControl)
		{
			this.stateName = stateName;
			this.selfControl = selfControl;
		}

		public AnimatorMgr animatorMgr
		{
			get { return selfControl.animatorMgr; }
		}

		public SteeringMgrV2 steering
		{
			get { return selfControl.steering; }
		}

		/// <summary>
		/// A null goal stands the unit still; otherwise it moves, or charges when isCharge. Ignored
		/// while the unit is controlled.
		/// </summary>
		public void SetGoal(Vector2? goal, bool isCharge)
		{
			curGroupGoal = goal;
			if (curWalkSubState == NormlWalkSubState.beControl)
			{
				return;
			}
			SwitchState(goal == null ? NormlWalkSubState.none : (isCharge ? NormlWalkSubState.charge : NormlWalkSubState.move));
		}

		/// <summary>
		/// Runs the leave hook of the old sub-state, then the enter hook of the new one; a repeated
		/// sub-state does nothing.
		/// </summary>
		public void SwitchState(NormlWalkSubState walkSubState)
		{
			if (curWalkSubState == walkSubState)
			{
				return;
			}
			OnLeave(curWalkSubState);
			curWalkSubState = walkSubState;
			OnBefore(curWalkSubState);
		}

		public override void DoBeforeEntering()
		{
			curWalkSubState = NormlWalkSubState.none;
			curGroupGoal = null;
			needContorlByOut = false;
		}

		public override void DoBeforeLeaving()
		{
			OnLeave(curWalkSubState);
		}

		public override void Reason()
		{
			if (Singleton<DebuffMgr>.Instance.BeControl(selfControl, out needContorlByOut))
			{
				SwitchState(NormlWalkSubState.beControl);
			}
			else if (curWalkSubState == NormlWalkSubState.beControl)
			{
				// The army's next SetGoal resumes the walk.
				SwitchState(NormlWalkSubState.none);
			}
		}

		public override void Act()
		{
			if (curWalkSubState != NormlWalkSubState.move && curWalkSubState != NormlWalkSubState.charge)
			{
				return;
			}
			if (curGroupGoal == null)
			{
				return;
			}

			Vector3 goal = curGroupGoal.Value;
			goal.z = selfControl.transform.position.z;
			// Within half a cell of the goal the unit stops and waits.
			if (Vector3.Distance(goal, selfControl.transform.position) <= CeHua_FightConfig.fight_dim)
			{
				animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
				return;
			}

			if (curWalkSubState == NormlWalkSubState.charge && Util.FightModule.NeedChargeAnimation(selfControl.fightData.bingZhong_Type))
			{
				animatorMgr.SetAnimationClip(AnimationClipNameEnum.charge);
			}
			else
			{
				animatorMgr.SetAnimationClip(AnimationClipNameEnum.run);
			}
			steering.Reset();
			steering.Seek(goal);
			steering.mUpdate();
		}

		private void OnBefore(NormlWalkSubState walkSubState)
		{
			switch (walkSubState)
			{
				case NormlWalkSubState.none:
					animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
					break;
				case NormlWalkSubState.beControl:
					if (!needContorlByOut)
						animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
					break;
				case NormlWalkSubState.charge:
					steering.maxSpeed = selfControl.fightData.curMoveSpeed + CeHua_FightConfig.moveSpeedAdd_WhenCharge;
					break;
			}
		}

		private void OnLeave(NormlWalkSubState walkSubState)
		{
			if (walkSubState == NormlWalkSubState.charge)
			{
				steering.maxSpeed = selfControl.fightData.curMoveSpeed;
			}
		}
	}
}
