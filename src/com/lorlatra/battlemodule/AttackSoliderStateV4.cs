/*
 * Runs a unit's per-frame attack behaviour as a small sub-state machine inside one FSM state.
 * Reason picks a sub-state from control effects, whether the enemy is alive, and the attack node
 * requested from AttackNodeAssginManager. Act runs the current sub-state's per-frame handler.
 * SwitchAttackSubState pairs each change with the old sub-state's leave hook and the new one's
 * enter hook. Normal attacks are paced by attackdelay and attackTimer, and isNowCanInterrupt
 * blocks re-planning from the start of a swing until its animation finishes.
 */
using System;
using UnityEngine;
using com.lorlatra.mapmodule;

namespace com.lorlatra.battlemodule
{
	public class AttackSoliderStateV4 : FsmState
	{
		public NormalControl selfControl;
		/// <summary>
		/// Node the unit must stand on to attack. Charge moves toward it, and attack begins once
		/// selfNode equals it.
		/// </summary>
		public mNode curAttackNode;
		public bool isNowArmySearchThenAttack;

		/// <summary>
		/// Reset to none on entering, and entering this way runs no OnBeforeNone hook.
		/// </summary>
		public AttackSubState curAttackSubState;

		/// <summary>
		/// Pending node request, or null when none is outstanding. It is cleared when the unit
		/// reaches its node or is given no node, so a new request follows.
		/// </summary>
		public AssginAttackNodeResult assign_attackNode_result;

		/// <summary>
		/// After each finished request, Reason waits 0.1 s before it may request again; cd_timer
		/// counts that wait down.
		/// </summary>
		public float cd_timer;
		public bool isCd = false;

		public AnimationClipNameEnum normalAttackName = AnimationClipNameEnum.normalAttack;

		/// <summary>
		/// False from the start of a normal attack until OnNormalAttackAnimFinished runs.
		/// </summary>
		public bool isNowCanInterrupt = true;

		public AttackSoliderStateV4(string stateName, NormalControl selfControl)
		{
			this.stateName = stateName;
			this.selfControl = selfControl;
		}

		public ArmyControlV2 armyControlV2
		{
			get
			{
				return this.selfControl.armyControlV2;
			}
		}

		public NormalControl curEnemy
		{
			get
			{
				return this.selfControl.curEnemy;
			}
		}

		public SkillStartEffectFunc attackFunction
		{
			get
			{
				return this.selfControl.attackFunction;
			}
			set
			{
				this.selfControl.attackFunction = value;
			}
		}

		public FightData fightData
		{
			get
			{
				return selfControl.fightData;
			}
		}

		/// <summary>普攻间隔秒数</summary>
		public float fight_Interval
		{
			get
			{
				// A curAtkSpeed of 2 gives 0.5 s. A speed of 0 yields infinity, so the timer never
				// fires.
				return 1F / (float)selfControl.fightData.curAtkSpeed;
			}
		}

		public virtual void SwitchAttackSubState(AttackSubState attackSubAtate)
		{
			if (curAttackSubState != attackSubAtate)
			{
				switch (curAttackSubState)
				{
					case AttackSubState.none:
						this.OnLevelNone();
						break;
					case AttackSubState.charge:
						this.OnLevelCharge();
						break;
					case AttackSubState.attack:
						this.OnLevelAttack();
						break;
					case AttackSubState.beControl:
						this.OnLevelBeControl();
						break;
					case AttackSubState.enemyDead:
						this.OnLevelenemyDead();
						break;
				}

				this.curAttackSubState = attackSubAtate;
				switch (curAttackSubState)
				{
					case AttackSubState.none:
						this.OnBeforeNone();
						break;
					case AttackSubState.charge:
						this.OnBeforeCharge();
						break;
					case AttackSubState.attack:
						this.OnBeforeAttack();
						break;
					case AttackSubState.beControl:
						this.OnBeforeBeControl();
						break;
					case AttackSubState.enemyDead:
						this.OnBeforeEnemyDead();
						break;
				}
			}
		}


		public AnimatorMgr animatorMgr
		{
			get
			{
				return selfControl.animatorMgr;
			}
		}

		public SteeringMgrV2 steering
		{
			get
			{
				return selfControl.steering;
			}
		}


		public override void DoBeforeEntering()
		{
			// Starting the timer at a full interval lets the first swing happen as soon as
			// attackdelay ends.
			attackTimer = fight_Interval;
			curAttackNode = null;
			curAttackSubState = AttackSubState.none;
			assign_attackNode_result = null;

			cd_timer = 0;
			isCd = false;
		}

		public override void Reason()
		{
			if (this.IsBeControl())
			{
				if (curAttackSubState != AttackSubState.beControl)
				{
					this.SwitchAttackSubState(AttackSubState.beControl);
				}
			}
			else
			{
				// During an uninterruptible swing only control effects can change the sub-state.
				if (curAttackSubState == AttackSubState.attack && isNowCanInterrupt == false) return;

				if (this.IsEnemyAlive())
				{
					if (IsEnemyInAttackState_AndWithJuHeZhan())
					{
						return;
					}

					if (this.assign_attackNode_result == null)
					{
						//避免2帧就结束
						if (isCd)
						{
							// The 0.1 s wait lasts about six frames at 60 fps, and no request is
							// made until it drops below zero.
							if ((cd_timer = cd_timer - Time.deltaTime) < 0)
							{
								isCd = false;
							}
							return;
						}
					
						// The request can finish on a later frame; the next calls poll isFinish.
						this.assign_attackNode_result = UnityNormalSingleton<AttackNodeAssginManager>.Instance.Request_AssginAttackNode(selfControl, this);
					}
					else if (this.assign_attackNode_result.isFinish)
					{
						this.curAttackNode = this.assign_attackNode_result.attackNode;

						isCd = true;
						cd_timer = 0.1f;

						if (this.curAttackNode != null)
						{
							// The unit is not yet on its assigned node, so it moves there.
							if (!this.selfControl.selfNode.Equals(curAttackNode))
							{
								if (curAttackSubState != AttackSubState.charge)
								{
									this.SwitchAttackSubState(AttackSubState.charge);
								}
							}
							else
							{
								// Clearing the result makes the next interruptible Reason request
								// a node again, so the node is re-checked between swings.
								this.assign_attackNode_result = null;
								if (curAttackSubState != AttackSubState.attack)
									this.SwitchAttackSubState(AttackSubState.attack);
							}
						}
						else
						{
							// No node was granted, so the unit waits in none and asks again after
							// the cooldown.
							this.assign_attackNode_result = null;
							if (curAttackSubState != AttackSubState.none)
							{
								this.SwitchAttackSubState(AttackSubState.none);
							}
						}
					}
				}
				else if (curAttackSubState != AttackSubState.enemyDead)
				{
					// The enemyDead enter hook asks the army for the next enemy.
					this.SwitchAttackSubState(AttackSubState.enemyDead);
				}
			}
		}

		public override void Act()
		{
			switch (curAttackSubState)
			{
				case AttackSubState.none:
					this.OnNone();
					break;
				case AttackSubState.charge:
					this.OnCharge();
					break;
				case AttackSubState.attack:
					this.OnAttack();
					break;
				case AttackSubState.beControl:
					this.OnBeControl();
					break;
				case AttackSubState.enemyDead:
					this.OnEnemyDead();
					break;
			}
		}

		public override void DoBeforeLeaving()
		{
			switch (curAttackSubState)
			{
				case AttackSubState.none:
					this.OnLevelNone();
					break;
				case AttackSubState.charge:
					this.OnLevelCharge();
					break;
				case AttackSubState.attack:
					this.OnLevelAttack();
					break;
				case AttackSubState.beControl:
					this.OnLevelBeControl();
					break;
				case AttackSubState.enemyDead:
					this.OnLevelenemyDead();
					break;
			}
		}

		/// <summary>
		/// 攻击前延迟
		/// </summary>
		public float attackdelay;
		/// <summary>
		/// Seconds since the last swing, compared against fight_Interval.
		/// </summary>
		public float attackTimer;
		/// <summary>
		/// Written by IsBeControl through its out parameter. When it is true, OnBeforeBeControl
		/// does not switch to the stand animation.
		/// </summary>
		private bool needContorlByOut;


		/// <summary>
		/// 普通攻击 游标
		/// </summary>
		public int curNormalAttack_Cursor;


		#region
		// OnBeforeNone
		public void OnBeforeNone()
		{
			animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
		}
		// OnNone
		public void OnNone()
		{

		}

		// OnLevelNone
		public void OnLevelNone()
		{

		}
		#endregion
		#region
		// OnBeforeCharge
		public void OnBeforeCharge()
		{

		}

		public void OnMoveNodeFind(mNode curBestNode)
		{
		}

		// OnCharge
		public void OnCharge()
		{
			// The charge animation plays only when the army is search-then-attacking and the troop
			// type needs one; otherwise the unit runs.
			if (this.isNowArmySearchThenAttack)
			{
				if (Util.FightModule.NeedChargeAnimation(this.selfControl.fightData.bingZhong_Type))
				{
					this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.charge);
				}
				else
				{
					this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.run);
				}
			}
			else
			{
				this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.run);
			}
			// Steering is reset and made to seek again every frame, so a changed curAttackNode
			// takes effect at once.
			this.steering.Reset();
			this.steering.Seek(curAttackNode.position);
			this.steering.mUpdate();
		}

		// OnLevelCharge
		public void OnLevelCharge()
		{

		}
		#endregion
		#region
		// OnBeforeAttack
		public void OnBeforeAttack()
		{
			// freshSelfArea gets false on entering attack and true on leaving it in OnLevelAttack,
			// so the two calls must stay paired.
			mMapModel.Current.freshSelfArea(this.selfControl, this.selfControl.selfNode, false);

			// A random start delay of 0.1 to 0.4 s makes units that enter attack together swing at
			// different moments.
			attackdelay = UnityEngine.Random.Range(0.1F, 0.4F);
			attackTimer = fight_Interval;
		}

		/// <summary>
		/// 执行攻击
		/// </summary>
		public virtual void OnAttack()
		{
			if ((attackdelay = attackdelay - Time.deltaTime) > 0)
			{
				selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
				return;
			}

			if ((attackTimer = attackTimer + Time.deltaTime) >= fight_Interval)
			{
				attackTimer = 0;

				isNowCanInterrupt = false;
				// The finished callback is what reopens interruption and advances the attack
				// cursor.
				this.animatorMgr.SetAnimationClip(AnimationClipNameEnum.normalAttack, OnNormalAttackAnimFinished, noramlAttackName());

				if (selfControl.fightData.bingZhong_Type == BingZhongType.zhiyuan)
				{
					if (selfControl.fightData.daoYaoNum > 0)
					{
						selfControl.fightData.daoYaoNum -= 1;
						if (selfControl.fightData.daoYaoNum == 0)
							OnDuanChengSwitchJinZhan();
					}
				}
				// The unit faces the enemy by comparing their x positions.
				selfControl.isFacingRight = curEnemy.transform.position.x > selfControl.transform.position.x ? true : false;
			}
		}


		// OnLevelAttack
		public void OnLevelAttack()
		{
			mMapModel.Current.freshSelfArea(this.selfControl, this.selfControl.selfNode, true);
		}

		/// <summary>
		/// 短程远程切换近战
		/// </summary>
		public virtual void OnDuanChengSwitchJinZhan()
		{
			// The unit becomes melee. AI type, fire range and army attack area are all set
			// together, with range and area both set to 5.
			this.selfControl.fightData.ai_Type = AIType.JinZhang;
			this.selfControl.armyControlV2.armyData.ai_Type = AIType.JinZhang;

			this.selfControl.fightData.curfireRange = 5f;
			this.selfControl.armyControlV2.armyData.max_attack_Area = 5f;

			this.attackFunction = SkillManager.NormalAttackFunc_MeiDanDao;
			normalAttackName = AnimationClipNameEnum.normalAttack;
		}

		#endregion
		#region
		// OnBeforeBeControl
		public void OnBeforeBeControl()
		{
			if (!needContorlByOut)
				this.selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
		}

		// OnBeControl
		public void OnBeControl()
		{
		}

		// OnLevelBeControl
		public void OnLevelBeControl()
		{

		}
		#endregion
		#region
		// OnBeforeEnemyDead
		public void OnBeforeEnemyDead()
		{
			// If a live enemy is found, IsEnemyAlive turns true and Reason moves out of this
			// sub-state.
			this.selfControl.armyControlV2.SearchNextEnemy(this.selfControl);
		}
		// OnEnemyDead
		public void OnEnemyDead()
		{

		}

		// OnLevelenemyDead
		public void OnLevelenemyDead()
		{
		}
		#endregion


		public bool IsEnemyAlive()
		{
			// An enemy counts as alive only if it is non-null, not in deadState, and has neither
			// isYinShen nor isFangZhu set on its army.
			return this.curEnemy != null
				&& this.curEnemy.curStateID != NormalControlStateID.deadState
				&& !curEnemy.armyControlV2.isYinShen
				&& !curEnemy.armyControlV2.isFangZhu;
		}
		/// <summary>
		/// 是否被控制
		/// </summary>
		/// <returns></returns>
		public bool IsBeControl()
		{
			// Also refreshes needContorlByOut, which OnBeforeBeControl reads right after Reason
			// switches to beControl.
			return Singleton<DebuffMgr>.Instance.BeControl(selfControl, out needContorlByOut);
		}

		public bool NeedCharge()
		{
			// True while the unit is not standing on its attack node.
			return !this.selfControl.selfNode.Equals(this.curAttackNode);
		}
		/// <summary>
		/// 是否黏在敌方部队时, 敌方也处于战斗状态
		/// </summary>
		/// <returns></returns>
		public bool IsEnemyInAttackState_AndWithJuHeZhan()
		{
			bool bol = false;
			return bol;
		}

		public virtual string noramlAttackName()
		{
			// ai_Type picks the melee or ranged name, and OnDuanChengSwitchJinZhan flips it to
			// melee.
			string name =  (this.fightData.ai_Type == AIType.JinZhang ? "jinZhan_normalAttack" : "yuanCheng_normalAttack");
			return name;
		}

		public virtual void OnNormalAttackAnimFinished(Spine.AnimationState state, int trackIndex, int loopCount)
		{
			// Reopens Reason's re-planning. The cursor increment lets subclasses cycle through
			// their attack animations.
			isNowCanInterrupt = true;

			this.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
		

			curNormalAttack_Cursor++;
		}
	}
}
