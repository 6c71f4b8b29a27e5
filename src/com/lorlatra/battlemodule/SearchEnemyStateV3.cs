/*
 * Army state that finds an enemy army and closes in on it through four sub-states: none,
 * moveToTmpGoal, chargeToTmpGoal and switchToAttackState. Reason re-picks a target every
 * Search_Interval seconds, makes the soldier nearest the target's centre the leader, and chooses a
 * sub-state from the leader's distance. Act then runs the current sub-state's per-frame handler.
 * SwitchState runs leave and enter handlers only on a real change, so Reason can request a
 * sub-state every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;
using Object = UnityEngine.Object;

namespace com.lorlatra.battlemodule
{
	[Serializable]
	public class SearchEnemyStateV3 : FsmState
	{
		public ArmyControlV2 armyControl;
		public NormalControl curLeader;
		public float elapseTimer;
		public ArmyControlV2 tmpGoal;
		public Vector2? curGroupGoal;
		public ArmySearchEnemySubState curState;

		public float calGroupGoalTimer;

		public SearchEnemyStateV3 (string stateName, ArmyControlV2 armyControl)
		{
			this.stateName = stateName;
			this.armyControl = armyControl;
		}




		public SideControl enemySideControl {
			get{ return armyControl.enemySide;}
		}

		public ArmyData armyData {
			get{ return armyControl.armyData;}
		}

		private List<NormalControl> nomalControlList {
			get{ return armyControl.nomalControlList;}
		}

		public void SwitchState (ArmySearchEnemySubState state)
		{
			// Repeated requests for the current sub-state do nothing, which keeps enter handlers
			// from restarting soldier states each frame.
			if (curState != state) {

				switch (curState) {
				case ArmySearchEnemySubState.none:
					OnLeavenone ();
					break;

				case ArmySearchEnemySubState.moveToTmpGoal:
					OnLeavemoveToTmpGoal ();
					break;

				case ArmySearchEnemySubState.chargeToTmpGoal:
					OnLeavechargeToTmpGoal ();
					break;

				case ArmySearchEnemySubState.switchToAttackState:
					OnLeaveswitchToAttackState ();
					break;

				}

				curState = state;

				switch (curState) {
				case ArmySearchEnemySubState.none:
					OnBeforenone ();
					break;

				case ArmySearchEnemySubState.moveToTmpGoal:
					OnBeforemoveToTmpGoal ();
					break;

				case ArmySearchEnemySubState.chargeToTmpGoal:
					OnBeforechargeToTmpGoal ();
					break;

				case ArmySearchEnemySubState.switchToAttackState:
					OnBeforeswitchToAttackState ();
					break;

				}

			}
		}

		public override void DoBeforeEntering ()
		{
			// Starting the timer at the interval makes the first Reason call search at once.
			// curState is set directly, so OnBeforenone does not run on entry.
			curState = ArmySearchEnemySubState.none;
			curLeader = null;
			elapseTimer = CeHua_FightConfig.Search_Interval;
			tmpGoal = null;
			curGroupGoal = null;
			calGroupGoalTimer = 0f;
		}

		public override void DoBeforeLeaving ()
		{
			// Runs the current sub-state's leave handler, so soldiers left walking are put back to
			// idle when the army leaves this state.
			switch (curState) {
			case ArmySearchEnemySubState.none:
				OnLeavenone ();
				break;

			case ArmySearchEnemySubState.moveToTmpGoal:
				OnLeavemoveToTmpGoal ();
				break;

			case ArmySearchEnemySubState.chargeToTmpGoal:
				OnLeavechargeToTmpGoal ();
				break;

			case ArmySearchEnemySubState.switchToAttackState:
				OnLeaveswitchToAttackState ();
				break;
			}
		}

		public override void Reason ()
		{
			if ((elapseTimer += Time.deltaTime) > CeHua_FightConfig.Search_Interval) {
				elapseTimer = 0;
				tmpGoal = Util.SearchBestEnemy (armyControl);
			}
			if (HasTmpGoal ()) {
				curGroupGoal = tmpGoal.messCenter;
				curLeader = CalCurLeader ();
				// Attacking needs both checks to pass, so the smaller radius decides. Example with
				// fight_Area 10 and max_attack_Area 4: a leader 3 units away attacks, one 7 away
				// charges, and one 12 away keeps moving.
				if (CanCharge ()) {
					if (CanAttack ()) {
						//切换为战斗状态
						armyControl.isChargeSkillToAttackState=false;
						SwitchState (ArmySearchEnemySubState.switchToAttackState);
					} else {
						//对小队长使用冲锋技能
						SwitchState (ArmySearchEnemySubState.chargeToTmpGoal);
					}
				} else {
					//继续往 目标移动
					SwitchState (ArmySearchEnemySubState.moveToTmpGoal);
				}
			} else {
				SwitchState (ArmySearchEnemySubState.none);
			}
		}

		public override void Act ()
		{
			switch (curState) {
			case ArmySearchEnemySubState.none:
				Onnone ();
				break;

			case ArmySearchEnemySubState.moveToTmpGoal:
				OnmoveToTmpGoal ();
				break;

			case ArmySearchEnemySubState.chargeToTmpGoal:
				OnchargeToTmpGoal ();
				break;

			case ArmySearchEnemySubState.switchToAttackState:
				OnswitchToAttackState ();
				break;
			}
		}

		public void OnBeforenone ()
		{
			foreach (NormalControl normal in nomalControlList) {
				normal.SwitchState (NormalControlStateID.idleState);
			}
		}

		public void Onnone ()
		{
		}

		public void OnLeavenone ()
		{
		}

		public void OnBeforemoveToTmpGoal ()
		{
			foreach (NormalControl normal in nomalControlList) {
				normal.SwitchState (NormalControlStateID.walkState);
			}
		}

		public void OnmoveToTmpGoal ()
		{
			for (int i = 0; i < nomalControlList.Count; i++) {
				// Relies on OnBeforemoveToTmpGoal having put each soldier in its walk state;
				// otherwise the as-cast yields null and SetGoal throws.
				WalkStateV3 walkState = nomalControlList [i].fsm.curState as WalkStateV3;
				walkState.SetGoal (curGroupGoal, false);

			}
		}

		public void OnLeavemoveToTmpGoal ()
		{
			foreach (NormalControl normal in nomalControlList) {
				normal.SwitchState (NormalControlStateID.idleState);
			}
		}

		public void OnBeforechargeToTmpGoal ()
		{
			foreach (NormalControl normal in nomalControlList) {
				normal.SwitchState (NormalControlStateID.walkState);
			}
		}

		public void OnchargeToTmpGoal ()
		{
			for (int i = 0; i < nomalControlList.Count; i++) {
				WalkStateV3 walkState = nomalControlList [i].fsm.curState as WalkStateV3;
				// Works like moving, but passes true as SetGoal's second argument for the charge.
				walkState.SetGoal (curGroupGoal, true);
			}
		}

		public void OnLeavechargeToTmpGoal ()
		{
			foreach (NormalControl normal in nomalControlList) {
				normal.SwitchState (NormalControlStateID.idleState);
			}
		}

		public void OnBeforeswitchToAttackState ()
		{
			// curArmyEnemy is set before switching because the attack state reads it on entering.
			armyControl.curArmyEnemy = tmpGoal;
			armyControl.curArmyEnemy.OnBeSelectAsTarget (armyControl);
			armyControl.SwitchState (ArmyStateID.attackEnemyArmy);
		}

		public void OnswitchToAttackState ()
		{
		}

		public void OnLeaveswitchToAttackState ()
		{
		}

		public bool HasTmpGoal ()
		{
			return tmpGoal != null;
		}

		public virtual NormalControl CalCurLeader ()
		{
			// Sorts the army's shared list in place by squared 2D distance to the group goal,
			// nearest first, and returns the first entry. Differences are rounded to int, so
			// values within 0.5 of each other count as ties. An empty list makes the index throw.
			nomalControlList.Sort (delegate(NormalControl a, NormalControl b) {
				float distA = Vector3.SqrMagnitude (curGroupGoal.Value - (Vector2)a.transform.position);
				float distB = Vector3.SqrMagnitude (curGroupGoal.Value - (Vector2)b.transform.position);
				return Mathf.RoundToInt (distA - distB);
			});
			return nomalControlList [0];
		}

		public virtual bool CanCharge ()
		{
			// Squared distances are compared to avoid a square root: a leader 7 units away gives
			// 49, which is within a fight_Area of 10 (100).
			return Vector3.SqrMagnitude (curLeader.transform.position - tmpGoal.messCenter) <= armyControl.armyData.fight_Area * armyControl.armyData.fight_Area;
		}

		public virtual bool CanAttack ()
		{
			return Vector3.SqrMagnitude (curLeader.transform.position - tmpGoal.messCenter) <= armyControl.armyData.max_attack_Area * armyControl.armyData.max_attack_Area;
		}






		public override void DrawVisualization ()
		{
			// Gizmo rings around the leader show the search (red), fight (green) and maximum
			// attack (blue) radii, with a yellow line to the target. curLeader must be set.
			Gizmos.color = Color.red;
			Gizmos.DrawWireSphere (curLeader.transform.position, armyData.searching_Area);
			Gizmos.color = Color.green;
			Gizmos.DrawWireSphere (curLeader.transform.position, armyData.fight_Area);
			Gizmos.color = Color.blue;
			Gizmos.DrawWireSphere (curLeader.transform.position, armyData.max_attack_Area);
			if (HasTmpGoal ()) {
				Debug.DrawLine (curLeader.transform.position, tmpGoal.messCenter, Color.yellow);
			}
		}
	}
}
