/*
 * Drives a hero's attack behaviour as a sub-state machine that adds a skill-casting sub-state to
 * the soldier version. Reason picks the sub-state each frame, and Act runs that sub-state's
 * per-frame handler. SwitchAttackSubState runs the old sub-state's leave hook and then the new
 * one's enter hook. When the attack timer elapses, OnAttack tries a triggerable skill before a
 * normal attack. The skill's finish signal brings the state back to none, and leaving useSkill
 * early cancels the running skill and raises OnQuitUseSkillSignal.
 */
using System;
using System.Linq;
using com.lorlatra.mapmodule;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class AttackHeroStateV4 : AttackSoliderStateV4
	{
		/// <summary>
		/// Same object as selfControl cast to HeroControl; it is null if the control is not a hero.
		/// </summary>
		public HeroControl hero_Control;
		/// <summary>
		/// Skill chosen for the next useSkill entry. It is set before the switch so that
		/// OnBeforeUseSkillV2 can cast it.
		/// </summary>
		public HeroSkillDataV2 skillData;
		/// <summary>
		/// Non-null while a skill started by OnBeforeUseSkillV2 is still running.
		/// </summary>
		public ISkill curUseSkill;
		public Callback<AttackHeroStateV4> OnQuitUseSkillSignal;

		public AttackHeroStateV4(string stateName, NormalControl selfControl)
			: base(stateName, selfControl)
		{
			hero_Control = selfControl as HeroControl;
		}

		public HeroData heroData
		{
			get
			{
				return hero_Control.heroData;
			}
		}

		/// <summary>
		/// Replaces the base switch so that useSkill also gets its leave and enter hooks. Switching
		/// to the current sub-state does nothing.
		/// </summary>
		public override void SwitchAttackSubState(AttackSubState attackSubAtate)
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
					case AttackSubState.useSkill:
						this.OnLevelUseSkillV2();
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
					case AttackSubState.useSkill:
						this.OnBeforeUseSkillV2();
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
		/// <summary>
		/// While the army is charging, a skill offered by ChongFengTriggerSkill starts at once in
		/// place of the normal approach.
		/// </summary>
		public void _OnNowArmySearchThenAttack()
		{
			if (isNowArmySearchThenAttack)
			{
				HeroSkillDataV2 data;
				if ((data = hero_Control.heroData.ChongFengTriggerSkill()) != null)
				{
					skillData = data;
					SwitchAttackSubState(AttackSubState.useSkill);
				}
			}
		}

		public override void Reason()
		{
			// Control effects are checked first, so they can pull the hero out even in the middle
			// of a swing or a skill.
			if (this.IsBeControl())
			{
				if (curAttackSubState != AttackSubState.beControl)
				{
					this.SwitchAttackSubState(AttackSubState.beControl);
				}
			}
			else
			{
				if (curAttackSubState == AttackSubState.attack && isNowCanInterrupt == false) return;

				// A running skill keeps this sub-state until OnSkillFinish or a control effect
				// moves it out.
				if (curAttackSubState == AttackSubState.useSkill) return;

				if (this.IsEnemyAlive())
				{
					if (IsEnemyInAttackState_AndWithJuHeZhan())
					{
						return;
					}

					// Unlike the soldier version, there is no short cooldown between node requests
					// here.
					if (this.assign_attackNode_result == null)
					{
						this.assign_attackNode_result = UnityNormalSingleton<AttackNodeAssginManager>.Instance.Request_AssginAttackNode(selfControl, this);
					}
					else if (this.assign_attackNode_result.isFinish)
					{
						this.curAttackNode = this.assign_attackNode_result.attackNode;
						if (this.curAttackNode != null)
						{
							if (!this.selfControl.selfNode.Equals(curAttackNode))
							{
								if (curAttackSubState != AttackSubState.charge)
								{
									this.SwitchAttackSubState(AttackSubState.charge);
								}
							}
							else
							{
								this.assign_attackNode_result = null;
								if (curAttackSubState != AttackSubState.attack)
									this.SwitchAttackSubState(AttackSubState.attack);
							}
						}
						else
						{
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
				case AttackSubState.useSkill:
					this.OnUseSkillV2();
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
				case AttackSubState.useSkill:
					this.OnLevelUseSkillV2();
					break;
				case AttackSubState.beControl:
					this.OnLevelBeControl();
					break;
				case AttackSubState.enemyDead:
					this.OnLevelenemyDead();
					break;
			}
		}

		// OnAttack
		public override void OnAttack()
		{
			// Until the random start delay set by OnBeforeAttack runs out, the hero only stands.
			if ((attackdelay = attackdelay - Time.deltaTime) > 0f)
			{
				selfControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
				return;
			}

			// attackTimer adds up frame time. With a 0.5 s interval at 60 fps, an attack fires
			// about every 30 frames.
			if ((attackTimer = attackTimer + Time.deltaTime) >= fight_Interval)
			{
				attackTimer = 0;

				isNowCanInterrupt = false;
				bool beFenYing = Singleton<DebuffMgr>.Instance.BeFenYing(selfControl);
				// A FenYing debuff or skillOnlyByOther rules out the hero's own skills, so only a
				// normal attack is played.
				if (!beFenYing && !selfControl.skillOnlyByOther)
				{
					HeroSkillDataV2 data;

					// A skill that can trigger now takes the place of the normal attack for this
					// interval.
					if ((data = hero_Control.heroData.CurCanTriggerSkill(true)) != null)
					{
						skillData = data;
						this.SwitchAttackSubState(AttackSubState.useSkill);
					}
					else
					{
						animatorMgr.SetAnimationClip(AnimationClipNameEnum.normalAttack, OnNormalAttackAnimFinished, noramlAttackName());
					}
				}
				else
				{
					animatorMgr.SetAnimationClip(AnimationClipNameEnum.normalAttack, OnNormalAttackAnimFinished, noramlAttackName());
				}
				// Zhiyuan units count daoYaoNum down once per attack. Starting from 2, the second
				// attack brings it to 0 and switches the unit to melee.
				if (selfControl.fightData.bingZhong_Type == BingZhongType.zhiyuan)
				{
					if (selfControl.fightData.daoYaoNum > 0)
					{
						selfControl.fightData.daoYaoNum -= 1;
						if (selfControl.fightData.daoYaoNum == 0)
							OnDuanChengSwitchJinZhan();
					}
				}
				if (curEnemy != null)//走到此处的时候不太可能是null了，但容易出错，因为是在定时器里，时间间隔有些长
				{
					selfControl.isFacingRight = curEnemy.transform.position.x > selfControl.transform.position.x ? true : false;
				}
			}
		}
		private void OnBeforeUseSkillV2()
		{
			//播放技能动画
			curUseSkill = Singleton<SkillManager>.Instance.HeroUseActiveSkill(hero_Control, skillData);
			// This subscription is what returns the state to none when the skill ends.
			curUseSkill.finishSignal += OnSkillFinish;
		}
		public void OnSkillFinish(ISkill skill)
		{
			// curUseSkill is unsubscribed and cleared before the switch. OnLevelUseSkillV2, which
			// the switch runs, then skips Cancel and only raises OnQuitUseSkillSignal.
			curUseSkill.finishSignal -= OnSkillFinish;
			curUseSkill = null;
			SwitchAttackSubState(AttackSubState.none);
		}
		private void OnUseSkillV2()
		{

		}
		private void OnLevelUseSkillV2()
		{
			// A live skill is found here when a control effect, or leaving the whole state, pulls
			// the hero out mid-skill.
			if (curUseSkill != null)//未触发完的技能 
			{
				// Cancel only marks the skill finished and raises no finish signal, so
				// OnSkillFinish does not run here; the signal and the field are cleared by hand.
				curUseSkill.Cancel(ISkill.FinishCause.force);
				curUseSkill.finishSignal = null;
				curUseSkill = null;
			}
			if (OnQuitUseSkillSignal != null)
			{
				OnQuitUseSkillSignal(this);//通知上层
			}
		}
		public string[] _anim_sequence;
		public string[] anim_sequence
		{
			get
			{
				if (_anim_sequence == null)
				{
					// Built once, on first use, from the animation info whose id equals the hero's
					// config id. First throws if no entry matches.
					StaticSkillAniationInfoVo vo = StaticSkillAniationInfoDataPool.Instatnce.skillAnimationInfos.Where(t => t.id == this.heroData.heroVo.id).First();
					_anim_sequence = vo.anim_squence.Split(',').ToArray();
				}
				return _anim_sequence;
			}
		}

		public override string noramlAttackName()
		{
			// The cursor grows after each finished normal attack, so the modulo cycles the
			// suffixes. With suffixes 1,2,3 and cursor 4, the index is 1 and a melee hero plays
			// "jinZhan_normalAttack2".
			int cursor = curNormalAttack_Cursor % anim_sequence.Length;

			string name = (this.heroData.ai_Type == AIType.JinZhang ? "jinZhan_normalAttack" : "yuanCheng_normalAttack") + anim_sequence[cursor];
			return name;
		}
	}
}
