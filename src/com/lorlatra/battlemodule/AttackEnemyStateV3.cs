/*
 * Army state that engages an enemy army that has already been chosen. On entering, it registers
 * with that enemy through AddKengWei, pairs each of its soldiers with an enemy soldier and sends
 * them into their attack state. On leaving, it unregisters if the enemy still exists. Reason and
 * Act do nothing, so all of the state's work happens on entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;
using Object = UnityEngine.Object;

namespace com.lorlatra.battlemodule
{
	public class AttackEnemyStateV3 : FsmState
	{
		public ArmyControlV2 armyControl;
		public AttackEnemyStateV3(string stateName, ArmyControlV2 armyControl)
		{
			this.stateName = stateName;
			this.armyControl = armyControl;
		} 

		private List<NormalControl> soldierList {
			get{ return armyControl.soliderControlList;}
		}

		private HeroControl heroControl {
			get{ return armyControl.heroControl;}
		}

		private ArmyControlV2 curArmyEnemy {
			get{ return armyControl.curArmyEnemy;}
		}

		public override void DoBeforeEntering ()
		{
			// Relies on curArmyEnemy having been set before this state is entered.
			armyControl.curArmyEnemy.AddKengWei (armyControl);
			ChongFeng (armyControl.nomalControlList, curArmyEnemy.nomalControlList);
		}

		public override void DoBeforeLeaving ()
		{
			if (armyControl.curArmyEnemy != null) {
				armyControl.curArmyEnemy.RemoveKengWei (armyControl);
			}
		}

		public override void Reason ()
		{
		}

		public override void Act ()
		{
		}

		private void ChongFeng (List<NormalControl> selfSoldiers, List<NormalControl> enemySoldiers)
		{
			// Sorts both shared lists in place by distance to the midpoint between the two group
			// centres: its own soldiers farthest first and enemies nearest first. Index i then
			// pairs the i-th farthest attacker with the i-th nearest defender.
			Vector3 selfCenter = Util.ReCenter (selfSoldiers);
			Vector3 enemyCenter = Util.ReCenter (enemySoldiers);
			Vector3 middle = (selfCenter + enemyCenter) / 2.0f;

			selfSoldiers.Sort (delegate(NormalControl a, NormalControl b) {
				float distA = Vector3.Distance (a.transform.position, middle);
				float distB = Vector3.Distance (b.transform.position, middle);
				if (distA > distB) {
					return -1;
				} else if (Mathf.Approximately (distA, distB)) {
					return 0;
				} else {
					return 1;
				}
			});

			enemySoldiers.Sort (delegate(NormalControl a, NormalControl b) {
				float distA = Vector3.Distance (a.transform.position, middle);
				float distB = Vector3.Distance (b.transform.position, middle);
				if (distA > distB) {
					return 1;
				} else if (Mathf.Approximately (distA, distB)) {
					return 0;
				} else {
					return -1;
				}
			});

			// With equal or fewer attackers, each attacker takes the enemy at its own index and
			// any extra enemies get no attacker. Example: 5 attackers and 3 enemies give the pairs
			// 0-0, 1-1 and 2-2, then attackers 3 and 4 each take a random enemy.
			if (selfSoldiers.Count <= enemySoldiers.Count) {
				for (int i = 0; i < selfSoldiers.Count; i++) {
					NormalControl a = selfSoldiers [i].GetComponent<NormalControl> ();
					NormalControl b = enemySoldiers [i].GetComponent<NormalControl> ();
					StartFight (a, b);
				}
			} else {
				//敌人的被攻击完
				for (int i = 0; i < enemySoldiers.Count; i++) {
					NormalControl a = selfSoldiers [i].GetComponent<NormalControl> ();
					NormalControl b = enemySoldiers [i].GetComponent<NormalControl> ();
					StartFight (a, b);
				}


				for (int i = enemySoldiers.Count; i < selfSoldiers.Count; i++) {
					NormalControl a = selfSoldiers [i].GetComponent<NormalControl> ();
					NormalControl b = enemySoldiers [UnityEngine.Random.Range (0, enemySoldiers.Count)].GetComponent<NormalControl> ();
					StartFight (a, b);
				}
			}
			// Broadcast once per entry, after every pairing is made, carrying this army's soulId.
			Messenger.Broadcast<int> ("heroStartFight", armyControl.armyData.soulId);
		}

		void StartFight (NormalControl cur, NormalControl other)
		{
			cur.SwitchState (NormalControlStateID.attackState);
			SkillManager.SetAttackFunc (cur, other, true);
		}
	}
}
