/*
 * Army state that, on entering, switches every soldier in the army to its idle state. Reason and
 * Act do nothing, so the army stays idle until it is switched elsewhere.
 */
using System;
using UnityEngine;
using JNDebugger;
using Object = UnityEngine.Object;

namespace com.lorlatra.battlemodule
{
	public class IdleArmyState : FsmState
	{
		public ArmyControlV2 armyControl;

		public IdleArmyState (string stateName, ArmyControlV2 armyControl)
		{
			this.stateName = stateName;
			this.armyControl = armyControl;
		}

		public override void DoBeforeEntering ()
		{
			foreach (NormalControl normal in armyControl.nomalControlList) {
				normal.SwitchState (NormalControlStateID.idleState);
			}
		}

		public override void Reason ()
		{
		}

		public override void Act ()
		{
		}
	}
}
