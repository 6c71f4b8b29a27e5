using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Security;
using System.Xml.Serialization;
using CyraNia.Resource;
using SimpleJSON;
using CyraNia;

namespace com.lorlatra.battlemodule
{
    public class SkillManager : Singleton<SkillManager>
    {
        #region Base

        /// <summary>
        /// Base for every entry in curSkillEffectEntry. FreshSkillEffect calls OnUpdate each frame
        /// until isDead is set, then calls OnEnd once before removing the entry. Subclasses must
        /// call the base OnStart and OnEnd so each pause/resume subscription is matched by its
        /// removal.
        /// </summary>
        public class BaseSkillEffect
        {
            /// <summary>
            /// The skill that queued this entry; handlers read its invoker, data and goals when
            /// they fire.
            /// </summary>
            public ISkill curSkill;

            /// <summary>
            /// The animation command that produced the entry; it is passed unchanged to the
            /// handler.
            /// </summary>
            public AnimatorMgr.CommandInfo command;

            /// <summary>
            /// Once true, the entry is no longer updated; on the next effect pass it gets OnEnd and
            /// is removed.
            /// </summary>
            public bool isDead = false;

            /// <summary>
            /// Set and cleared by the pause/resume broadcasts; subclasses skip their timers while
            /// it is true.
            /// </summary>
            public bool isPause = false;

            public virtual void OnStart()
            {
                // Every entry subscribes itself, so one global pause broadcast freezes every
                // pending effect at once.
                Messenger.AddListener("pause", Pause);

                Messenger.AddListener("resume", Resume);
            }

            public virtual void OnUpdate()
            {

            }

            public virtual void OnEnd()
            {
                // Removes the same delegates added in OnStart; an entry ended without this would
                // keep receiving pause/resume calls.
                Messenger.RemoveListener("pause", Pause);

                Messenger.RemoveListener("resume", Resume);
            }

            public virtual void Pause()
            {
                isPause = true;
            }

            public virtual void Resume()
            {
                isPause = false;
            }
        }

        #endregion

        #region  技能动画 

        /// <summary>
        /// Fires one handler after a delay. DispatchSkillCommand creates one of these per hit of a
        /// hurt, treat or buff command.
        /// </summary>
        public class SkillEffectEntry : BaseSkillEffect
        {
            /// <summary>
            /// Seconds to wait before the handler runs; it is copied into timer at OnStart.
            /// </summary>
            public float delay;

            public SkillManager.handleEffect handle;

            /// <summary>
            /// Counts down from delay. Frames that pass while paused are not subtracted, so a pause
            /// lengthens the real wait.
            /// </summary>
            private float timer;

            public override void OnStart()
            {
                base.OnStart();

                this.isDead = false;

                timer = this.delay;
            }

            public override void OnUpdate()
            {
                if (isPause)
                {
                    return;
                }

                // The test is strictly below zero, so a delay of 0 still fires on the first
                // unpaused update, because any positive deltaTime makes the timer negative.
                // Example: with a delay of 0.2 and 0.05s frames, the handler runs on the fifth
                // update, when the timer reaches -0.05.
                if ((timer -= Time.deltaTime) < 0)
                {
                    // The handler runs exactly once; setting isDead right after stops any repeat
                    // before FreshSkillEffect removes the entry.
                    handle(this.curSkill, this.command);

                    isDead = true;
                }
            }
        }

        /// <summary>
        /// Signature shared by the Handle_* methods that can be scheduled through AddSkillEffect.
        /// </summary>
        public delegate void handleEffect(ISkill curSkill, AnimatorMgr.CommandInfo command);

        /// <summary>
        /// Builds a delayed entry, starts it at once so it joins the pause/resume broadcasts, and
        /// queues it for FreshSkillEffect. Nothing runs until the next effect pass.
        /// </summary>
        public void AddSkillEffect(float delay, ISkill curSkill, AnimatorMgr.CommandInfo command, handleEffect handle)
        {
            var entry = new SkillEffectEntry()
            {
                curSkill = curSkill,
                command = command,
                delay = delay,
                handle = handle
            };
            entry.OnStart();

            curSkillEffectEntry.Add(entry);
        }

        /// <summary>
        /// Queues the staged effect for a "fangzu" command. The skill data must contain an effect
        /// of type fangzu, whose parameters supply the hold time. The skill must be an anim_Skill.
        /// </summary>
        public void AddFangZhuEffect(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            var curSkillEffectData = curSkill.curSkillData.skillEffects.Find(t => t.effectType == EffectTypeV2.fangzu);

            var curSkillEffectParamters = curSkillEffectData.effectParamters as SkillFangZhuEffectParamters;

            // The skill's showtype_paramters must hold at least three ':'-separated names. For
            // "a:b:c", the first stage plays "a", the held stage plays "b" and the return plays
            // "c".
            var jNodes = (curSkill as anim_Skill).showtype_paramters.Split(':').ToArray();
            var entry = new FangZhuEffectEntry()
            {
                curSkill = curSkill,
                command = command,
                fangZhuTime = curSkillEffectParamters.fangZhuTime,

                fangZhuFx1 = jNodes[0],
                fangZhuFx2 = jNodes[1],
                beiFangHuiFx = jNodes[2]
            };
            // Starting the entry runs BeforeFangZhu at once, so the mark and the first effect
            // appear on the frame the command is dispatched.
            entry.OnStart();

            this.curSkillEffectEntry.Add(entry);
        }
        
        #region  放逐特效

        /// <summary>
        /// Two-state timed sequence on the skill's mainGoal, which must be a HeroControl. In the
        /// fangZhu state it marks the goal, plays the first effect, then calls SetFangZhu(true) and
        /// plays the second effect, and holds for fangZhuTime. In the huiShou state it plays the
        /// return effect, then calls SetFangZhu(false) and finishes. Example with a first effect
        /// length of 1.0, a fangZhuTime of 3 and a return length of 0.5: the flag goes on near
        /// 1.0s, the switch happens near 4.0s and the flag goes off near 4.5s. Pausing freezes
        /// every one of these timers.
        /// </summary>
        public class FangZhuEffectEntry : BaseSkillEffect
        {
            /// <summary>
            /// Hold time in seconds. It is counted down in place, starting only once the second
            /// effect exists.
            /// </summary>
            public float fangZhuTime;


            enum State
            {
                fangZhu,
                huiShou,
            }

            /// <summary>
            /// Starts as fangZhu, the enum's default value. This is why OnStart calls BeforeFangZhu
            /// directly instead of going through SwtichState.
            /// </summary>
            private State curState;

            public string fangZhuFx1 = string.Empty;

            public string fangZhuFx2 = string.Empty;

            public string beiFangHuiFx = string.Empty;


            // 放逐 
            private ISkillEffect fangZhuSkillEffect;

            /// <summary>
            /// Length of the first effect, parsed from that effect's parameter string with the
            /// invariant culture, so it must use '.' as the decimal point.
            /// </summary>
            private float effectPlayTime;

            /// <summary>
            /// Null until the first effect's time has run out. OnFangZhu uses it both as the
            /// "already moved on" flag and as the gate for the hold timer.
            /// </summary>
            private ISkillEffect fangZhuSkillEffectV2;



            // 被放回来
            private ISkillEffect huiShouSkillEffect;

            /// <summary>
            /// Length of the return effect, parsed like effectPlayTime and counted down in
            /// OnHuiShou.
            /// </summary>
            private float backeffectPlayTime;

            public override void OnStart()
            {
                base.OnStart();

                // Reset here because BeforeFangZhu may set it straight back to true when there is
                // no goal.
                this.isDead = false;

                BeforeFangZhu();
            }

            public override void OnUpdate()
            {
                if (isPause)
                {
                    return;
                }

                // Only the current state's step runs each frame; transitions happen inside those
                // steps through SwtichState.
                switch (this.curState)
                {
                    case State.fangZhu:
                        OnFangZhu();
                        break;
                    case State.huiShou:
                        OnHuiShou();
                        break;
                }
            }

            /// <summary>
            /// Runs the exit step of the old state, then the entry step of the new one. Asking for
            /// the current state does nothing, so entry steps never run twice.
            /// </summary>
            void SwtichState(State targetState)
            {
                if (curState != targetState)
                {
                    switch (curState)
                    {
                        case State.fangZhu:
                            AfterFangZhu();
                            break;
                        case State.huiShou:
                            AfterHuiShou();
                            break;
                    }

                    this.curState = targetState;

                    switch (curState)
                    {
                        case State.fangZhu:
                            BeforeFangZhu();
                            break;
                        case State.huiShou:
                            BeforeHuiShou();
                            break;
                    }
                }
            }

            /// <summary>
            /// Runs the exit step of whichever state is current. An entry ended in huiShou state
            /// clears the goal's mark here, after OnHuiShou has already set isDead.
            /// </summary>
            public override void OnEnd()
            {
                base.OnEnd();

                switch (this.curState)
                {
                    case State.fangZhu:
                        AfterFangZhu();
                        break;
                    case State.huiShou:
                        AfterHuiShou();
                        break;
                }
            }

            public void BeforeFangZhu()
            {
                // The goal may be gone by the time the command fires; the entry then ends without
                // touching any hero.
                if (this.curSkill.mainGoal == null)
                {
                    this.isDead = true;
                    return;
                }

                HeroControl hero = this.curSkill.mainGoal as HeroControl;

                // Sets the mark that AfterHuiShou later clears.
                hero.armyControlV2.SetFangZhuBiaoJi(true);

                fangZhuSkillEffect = Singleton<SkillEffectMgr>.Instance.CreateSimpleSkillFx(this.curSkill, fangZhuFx1,
                                                                                            this.curSkill.mainGoal.transform.position);

                // The effect's own parameter string decides how long the first stage lasts, so the
                // timing comes from effect data rather than from this skill's parameters.
                effectPlayTime = float.Parse(fangZhuSkillEffect.com.paramter, System.Globalization.CultureInfo.InvariantCulture);

                fangZhuSkillEffectV2 = null;
            }

            public void OnFangZhu()
            {
                //计时
                if ((effectPlayTime -= Time.deltaTime) < 0 && fangZhuSkillEffectV2 == null)
                {
                    if (this.curSkill.mainGoal == null)
                    {
                        this.isDead = true;
                        return;
                    }

                    HeroControl hero = this.curSkill.mainGoal as HeroControl;

                    // effectPlayTime has just gone below zero, so the value passed is the small
                    // negative overshoot of the last frame.
                    hero.armyControlV2.SetFangZhu(true, effectPlayTime);

                    fangZhuSkillEffectV2 = Singleton<SkillEffectMgr>.Instance.CreateSimpleSkillFx(this.curSkill, fangZhuFx2,
                                                                                                  this.curSkill.mainGoal.transform.position);
                }

                if (fangZhuSkillEffectV2 != null)
                {
                    // This also decrements on the same frame the second effect is created, so the
                    // hold starts counting immediately.
                    if ((fangZhuTime -= Time.deltaTime) < 0)
                    {
                        SwtichState(State.huiShou);
                    }
                }
            }

            public void AfterFangZhu()
            {
            }

            public void BeforeHuiShou()
            {
                if (this.curSkill.mainGoal == null)
                {
                    this.isDead = true;
                    return;
                }

                huiShouSkillEffect = Singleton<SkillEffectMgr>.Instance.CreateSimpleSkillFx(this.curSkill, beiFangHuiFx, 
                                                                                            this.curSkill.mainGoal.transform.position);


                // Invariant-culture parse like the first stage. A parameter string that is not a
                // number throws here, inside the effect update.
                backeffectPlayTime = float.Parse(huiShouSkillEffect.com.paramter, System.Globalization.CultureInfo.InvariantCulture);
            }

            public void OnHuiShou()
            {
                // When the return effect's time runs out, the flag set in OnFangZhu is turned off
                // and the entry ends; the mark is removed later by OnEnd through AfterHuiShou.
                if ((backeffectPlayTime -= Time.deltaTime) < 0)
                {
                    if (this.curSkill.mainGoal == null)
                    {
                        this.isDead = true;
                        return;
                    }

                    HeroControl hero = this.curSkill.mainGoal as HeroControl;

                    hero.armyControlV2.SetFangZhu(false, this.backeffectPlayTime);

                    this.isDead = true;
                }
            }

            /// <summary>
            /// Exit step of huiShou. It runs from OnEnd, or from SwtichState if the state ever
            /// changes away from huiShou.
            /// </summary>
            public void AfterHuiShou()
            {
                if (this.curSkill.mainGoal == null)
                {
                    this.isDead = true;
                    return;
                }

                HeroControl hero = this.curSkill.mainGoal as HeroControl;

                hero.armyControlV2.SetFangZhuBiaoJi(false);
            }
        }

        #endregion

        #endregion

        #region 技能CD时间

        /// <summary>
        /// One running cooldown. FreshSkillCd updates it while curLeft is positive and ends it on
        /// the first pass that finds curLeft at or below zero. Both the entry's own callbacks and
        /// the skill data's callbacks fire, the entry's first.
        /// </summary>
        public class SkillCDEntry
        {
            public BaseControl owner;

            public float cd;

            /// <summary>
            /// Starts equal to cd. Because of this, a cooldown of zero or less is never updated,
            /// which avoids the curLeft / cd division in OnUpdate, and it ends on the next pass.
            /// </summary>
            public float curLeft;

            /// <summary>
            /// Seconds elapsed since OnStart; curLeft is derived from it rather than counted down.
            /// </summary>
            public float timer;

            public SkillDataV2 skillData;

            public Callback startCDsignal;

            public Callback<float> duringCDsignal;

            public Callback endCDsignal;

            /// <summary>
            /// Marks the skill as cooling down before any signal fires, so listeners already see
            /// isCD set. The flag argument suppresses the zero-cooldown error log for the cooldown
            /// added by AddSkillJinChangCd.
            /// </summary>
            public void OnStart(bool isJinChangCd)
            {
                this.skillData.isCD = true;

                timer = 0;

                if (!isJinChangCd && cd <= 0)
                {
                    JNDebugger.Debugger.LogError($"{this.skillData.skillName}this ? this.cd => {cd}");
                }

                if (this.startCDsignal != null)
                    this.startCDsignal();

                if (this.skillData.startCDsignal != null)
                    this.skillData.startCDsignal();
            }

            private float rate;

            /// <summary>
            /// The rate passed to listeners runs from near 1 down to 0, and can be slightly
            /// negative on the last update. Example: with cd 2 and 0.5s frames, the rates are 0.75,
            /// 0.5, 0.25 and then 0 at timer 2.0; the next pass ends the entry.
            /// </summary>
            public void OnUpdate()
            {
                timer += Time.deltaTime;

                curLeft = cd - timer;

                rate = curLeft / cd;

                if (this.duringCDsignal != null)
                    this.duringCDsignal(rate);

                if (this.skillData.duringCDsignal != null)
                    this.skillData.duringCDsignal(rate);
            }

            /// <summary>
            /// Clears isCD before the end signals, so a listener may start a new cooldown for the
            /// same skill from inside the callback.
            /// </summary>
            public void OnEnd()
            {
                this.skillData.isCD = false;

                if (this.endCDsignal != null)
                    this.endCDsignal();

                if (this.skillData.endCDsignal != null)
                    this.skillData.endCDsignal();
            }
        }

        #endregion

        #region Field

        public List<ISkill> curUseSkills = new List<ISkill>();

        /// <summary>
        /// Pending effect entries from AddSkillEffect and AddFangZhuEffect, processed by
        /// FreshSkillEffect.
        /// </summary>
        public List<BaseSkillEffect> curSkillEffectEntry = new List<BaseSkillEffect>();

        /// <summary>
        /// Active cooldowns from AddSkillCd and AddSkillJinChangCd, processed by FreshSkillCd.
        /// </summary>
        public List<SkillCDEntry> curSkillCDEntrys = new List<SkillCDEntry>();

        #endregion


        #region  处理攻击逻辑
        /// <summary>
        /// ReMultiplyState casts the index returned by Choose straight to this enum, so the order
        /// Luck, Miss, Normal must match the order of its weight array.
        /// </summary>
        public enum CurMultiplyState
        {
            Luck, //暴击 
            Miss, //闪避
            Normal //正常 
        }
        #region 普通攻击

        /// <summary>
        /// Chooses the hit callback by attacker kind (hero or not) and by ai_Type. For any ai_Type
        /// other than the two listed, SetEnemy is not called and no enemy is set.
        /// </summary>
        public static void SetAttackFunc(NormalControl cur, NormalControl enemy, bool isNowArmySearchThenAttack)
        {
            if (cur is HeroControl)
            {
                switch (cur.fightData.ai_Type)
                {
                    case AIType.JinZhang:
                        cur.SetEnemy(enemy, HeroAttackFunc_MeiDanDao, isNowArmySearchThenAttack);
                        break;
                    case AIType.YuanCheng:
                        cur.SetEnemy(enemy, HeroAttackFunc_YouDanDao, isNowArmySearchThenAttack);
                        break;
                }
            }
            else
            {
                switch (cur.fightData.ai_Type)
                {
                    case AIType.JinZhang:
                        cur.SetEnemy(enemy, NormalAttackFunc_MeiDanDao, isNowArmySearchThenAttack);
                        break;
                    case AIType.YuanCheng:
                        cur.SetEnemy(enemy, NormalAttackFunc_YouDanDao, isNowArmySearchThenAttack);
                        break;
                }
            }

        }



        /// <summary>
        /// Parameter layout shared by the attack callbacks: [0] attacker, [1] enemy, [2] skill key
        /// string, [3] animation commands. Damage is applied on the spot, with the
        /// normal-attack-animation source.
        /// </summary>
        public static void NormalAttackFunc_MeiDanDao(params object[] paramters)
        {
            NormalControl selfUnit = (NormalControl)paramters[0];

            NormalControl enemyUnit = (NormalControl)paramters[1];

            List<AnimatorMgr.CommandInfo> commands = (List<AnimatorMgr.CommandInfo>)paramters[3];

            PlayerInvokeNormalHurt(selfUnit, selfUnit.fightData, enemyUnit, enemyUnit.fightData, NormalControl.BeAttackedSource.normalAttackAnim, commands);
        }

        public static void NormalAttackFunc_YouDanDao(params object[] paramters)
        {

            NormalControl selfUnit = (NormalControl)paramters[0];

            NormalControl enemyUnit = (NormalControl)paramters[1];

            List<AnimatorMgr.CommandInfo> commands = (List<AnimatorMgr.CommandInfo>)paramters[3];

            // Fixed bullet id for non-hero ranged units; each bullet's hit runs
            // PlayerInvokeNormalHurt.
            int bulletId = 4;

            Util.FightSceneLogic.NormalShotBullet(false,1, bulletId, selfUnit, enemyUnit, commands, PlayerInvokeNormalHurt);
        }

        public static void HeroAttackFunc_MeiDanDao(params object[] paramters)
        {
            NormalAttackFunc_MeiDanDao(paramters);
        }

        /// <summary>
        /// Fires the hero's ranged shot and may fire extra shots from the fenlie buff. The bullet
        /// id comes from the hero's entry in the animation info table, which must exist.
        /// </summary>
        public static void HeroAttackFunc_YouDanDao(params object[] paramters)
        {
            HeroControl selfHero = (HeroControl)paramters[0];

            NormalControl enemyUnit = (NormalControl)paramters[1];

            string jiNengKey = (string)paramters[2];

            List<AnimatorMgr.CommandInfo> commands = (List<AnimatorMgr.CommandInfo>)paramters[3];

            int bulletId = StaticSkillAniationInfoDataPool.Instatnce.skillAnimationInfos.Find(t => t.id == selfHero.heroData.heroId).bulletId;

            var jiNengLevel = jiNengKey.ToArray();

            // Only the key's last character is read as the level, so "skill3" gives 3 and
            // "skill12" gives 2; a key ending in a non-digit throws.
            var level = int.Parse(jiNengLevel[jiNengLevel.Length - 1].ToString());

            Util.FightSceneLogic.NormalShotBullet(false, level, bulletId, selfHero, enemyUnit, commands, PlayerInvokeNormalHurt);


            BuffUnit buff;

            if (Singleton<BuffMgr>.Instance.DetectSingleBuff(selfHero, BuffType.fenlie, out buff))
            {
                // Buff parameters: [0] is the number of extra targets and [1] is the probability
                // of splitting, parsed with the invariant culture.
                int targetCount = int.Parse(buff.buff.paramters[0]);

                float rate = float.Parse(buff.buff.paramters[1], System.Globalization.CultureInfo.InvariantCulture);

                // Index 0 has weight rate and index 1 has weight 1 - rate, so with rate 0.3 the
                // split happens about 30% of the time.
                int chonce = Choose(new float[] { rate, (1 - rate) });

                if (chonce == 0)
                {
                    // Candidates are every unit in every army on the enemy's side, in list order.
                    var enemyList = enemyUnit.armyControlV2.sideControl.allArmyList;

                    List<NormalControl> normalControls = new List<NormalControl>();

                    for (int i = 0; i < enemyList.Count; i++)
                    {
                        normalControls.AddRange(enemyList[i].nomalControlList);
                    }

                    int count = 0;

                    for (int i = 0; i < normalControls.Count; i++)
                    {
                        NormalControl targetUnit = normalControls[i];

                        if (count < targetCount)
                        {
                            // A squared distance above 3 means a distance above about 1.73 units.
                            // Only units that far away are hit, and the first targetCount such
                            // units in list order are chosen; the primary enemy can be among them.
                            if (Vector3.SqrMagnitude(targetUnit.transform.position - selfHero.transform.position) > 3)
                            {
                                Util.FightSceneLogic.NormalShotBullet(false, level, bulletId, selfHero, targetUnit, commands, PlayerInvokeNormalHurt);

                                count++;
                            }
                        }
                    }
                }
            }
        }


		/// <summary>
		/// Resolves one normal hit. Argument layout: [0] attacker, [1] its fight data, [2] target,
		/// [3] its fight data, [4] the attack source as an int, [5] animation commands. It rolls
		/// the hit state, scales the base damage through buff multipliers, applies the damage to
		/// the target, notifies the attacker, and returns the state in a one-element array.
		/// </summary>
		public static object[] PlayerInvokeNormalHurt(params object[] args)
        {
            NormalControl atker = args[0] as NormalControl;

            FightData atkerFightData = args[1] as FightData;

            NormalControl beAtker = args[2] as NormalControl;

            FightData beAtkerFightData = args[3] as FightData;

            NormalControl.BeAttackedSource beAtkerSource = (NormalControl.BeAttackedSource)((int)args[4]);

            List<AnimatorMgr.CommandInfo> commands = (List<AnimatorMgr.CommandInfo>)args[5];

            // Base damage is attack minus the matching resistance, floored at 10% of attack; see
            // FomulaNormalAttackValue.
            float atkerRate = FomulaNormalAttackValue(atkerFightData, beAtkerFightData);


            CurMultiplyState cms;
            BuffUnit bidingBoaji;
            if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.bidingBoaji, out bidingBoaji))
            {
                // With this buff, a target whose current HP is below the buff's fraction of its HP
                // limit is always crit. Example: with hpRate 0.3 and an HP limit of 1000, any
                // target under 300 HP is crit with no roll.
                var hpRate = float.Parse(bidingBoaji.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);

                if (beAtkerFightData.curhp < beAtkerFightData.hpLimit * hpRate)
                {
                    cms = CurMultiplyState.Luck;
                }
                else
                {
                    cms = ReMultiplyState(atkerFightData.GetProp<float>(FightProp.crit).Value, beAtkerFightData.GetProp<float>(FightProp.dodge).Value);
                }
            }
            else
            {
                cms = ReMultiplyState(atkerFightData.GetProp<float>(FightProp.crit).Value, beAtkerFightData.GetProp<float>(FightProp.dodge).Value);
            }

			switch (cms)
            {
                case CurMultiplyState.Luck:
                    // The crit multiplier is applied first, then the add_baoji buffs. Their
                    // parameters are summed before multiplying, so buffs of 0.1 and 0.2 give ×1.3,
                    // not ×1.1×1.2.
                    atkerRate *= atkerFightData.GetProp<float>(FightProp.crit_multi).Value;

                    //有暴击增强buff
                    if (atker != null && atker.curStateID != NormalControlStateID.deadState)
                    {
                        List<BuffUnit> buffList;
                        Singleton<BuffMgr>.Instance.DetectBuff(atker, BuffType.add_baoji, out buffList);

                        if (buffList != null && buffList.Count > 0)
                        {
                            float rate = 0;
                            buffList.ForEach(t => rate += float.Parse(t.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture));
                            atkerRate *= (1 + rate);
                        }
                    }
                    break;
                case CurMultiplyState.Miss:
                    // A miss zeroes the value. The multipliers below still run but leave it at 0.
                    atkerRate = 0;
                    break;
                case CurMultiplyState.Normal:
                    break;
            }

            BuffUnit buff;
            DeBuffUnit debuff;
            // The conditional multipliers below apply only while both sides are alive, and each
            // one compounds on the last. Example: base 100 × crit_multi 1.5 = 150; then a
            // jingZhunDaJI buff of 0.2 against a knocked target gives 180; then poJia 0.1 gives
            // 198.
            if (atker != null && atker.curStateID != NormalControlStateID.deadState && beAtker != null && beAtker.curStateID != NormalControlStateID.deadState)
            {
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.jingZhunDaJI, out buff) && Singleton<DebuffMgr>.Instance.DetectSingleDeBuff(beAtker, DeBuffType.knock, out debuff))
                {
                    atkerRate *= 1 + float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.dianZiGanRao, out buff) && Singleton<DebuffMgr>.Instance.DetectSingleDeBuff(beAtker, DeBuffType.fenYing, out debuff))
                {
                    atkerRate *= 1 + float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.lieRen, out buff) && Singleton<DebuffMgr>.Instance.DetectSingleDeBuff(beAtker, DeBuffType.ranshao, out debuff))
                {
                    atkerRate *= 1 + float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.shangHaiJiaShen, out buff) && Singleton<DebuffMgr>.Instance.DetectSingleDeBuff(beAtker, DeBuffType.fushi, out debuff))
                {
                    atkerRate *= 1 + float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                }

                // This buff does not change the value. On a crit it calls restCrit, otherwise
                // OnEffect, so the buff object keeps its own count across hits.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.danDaoXiuZheng, out buff))
                {
                    if (cms == CurMultiplyState.Luck)
                    {
                        ((Buff_2049_Unit)buff).restCrit();
                    }
                    else
                    {
                        ((Buff_2049_Unit)buff).OnEffect();
                    }
                }

                // The tuXi bonus applies only against targets whose bingZhong type is juji or
                // sheji.
                if (beAtker.fightData.bingZhong_Type == BingZhongType.juji || beAtker.fightData.bingZhong_Type == BingZhongType.sheji)
                {
                    if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.tuXi, out buff))
                    {
                        atkerRate *= 1 + float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(atker, BuffType.poJia, out buff))
                {
                    atkerRate *= 1 + float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            // The hero's running damage total gets the computed value, including 0 for a miss. It
            // is added before the target reduces it, so it can differ from the HP actually
            // removed.
            if (atkerFightData is HeroData && ((HeroData)atkerFightData).owner != null)
            {
                ((HeroData)atkerFightData).TotalDamage += atkerRate;

            }

            float reducehpvalue = 0f;
            if (beAtker != null && beAtker.curStateID != NormalControlStateID.deadState)
            {
                if (cms == CurMultiplyState.Miss)
                {
                    //闪避成功
                   beAtker.OnMissWhenBeNormalAttack();
				}
                else
                {
                    // The target computes and returns the HP it actually lost; this value, not
                    // atkerRate, is what OnNormalAttack receives as the reduction.
                    reducehpvalue = beAtker.BeNormalAttacked(atker, atkerFightData, beAtkerSource, cms, atkerRate);

                    // The extra message goes out only when a melee hero hits a hero with an
                    // animation-driven normal attack and the command list carries the matching
                    // command. The command's first content string is forwarded with it.
                    if (atker != null && atker is HeroControl 
                        && ((HeroControl)atker).fightData.ai_Type == AIType.JinZhang
                        && beAtker != null && beAtker is HeroControl 
                        && beAtkerSource == NormalControl.BeAttackedSource.normalAttackAnim
                        && commands != null)
                    {
                        var curCommand = commands.Find(t => t.command == "trigger_jinzhan_baodian_effect");

                        if (curCommand != null)
                        {
                            AppFacade.Instance.SendMessageCommand("trigger_jinzhan_baodian_effect", atker, atkerFightData, beAtker, curCommand.content[0]);
                        }
                    }
                }
               
			}

            if (atker != null && atker.curStateID != NormalControlStateID.deadState)
            {
				// The attacker is told about every hit state, including misses, as long as it is
				// alive.
				atker.OnNormalAttack(cms, beAtker, atkerRate, reducehpvalue);
            }

            // Wrapped in an array to fit the object[] callback signature used by the bullet code.
            return new object[] { cms };
        }
        #endregion

        #region 主动技能

        /// <summary>
        /// Both passive start methods and the two active ones follow the same order: build the
        /// skill, set its invoker and data, call beforeUse, then register it. From then on
        /// UpdateSkillLogic calls onUse each frame until IsFinish.
        /// </summary>
        public ISkill HeroUsePassiveAnimSkill(HeroControl selfHero, HeroSkillDataV2 curSkill)
        {
            ISkill skill = new passsive_anim_Skill(selfHero, selfHero.fightData, curSkill);

            skill.invoker = selfHero;

            skill.curSkillData = curSkill;

            skill.beforeUse();

            curUseSkills.Add(skill);

            return skill;

        }

        public ISkill HeroUsePassiveSkill(HeroControl selfHero, HeroSkillDataV2 curSkill)
        {
            ISkill skill = new passvie_Skill(selfHero,selfHero.fightData, curSkill);

            skill.invoker = selfHero;

            skill.curSkillData = curSkill;

            skill.beforeUse();

            curUseSkills.Add(skill);

            return skill;
        }

        /// <summary>
        /// Looks up the skill's view row by viewId. The row's showtype string must be a member name
        /// of skill_viewtype, or Enum.Parse throws. That type picks the concrete skill class, which
        /// also receives the row's showtype_paramters.
        /// </summary>
        public ISkill HeroUseActiveSkill(HeroControl selfHero, HeroSkillDataV2 curSkill)
        {
            ISkill skill = null;

            JNDebugger.Debugger.Log($" HeroUseActiveSkill curSkill.skillId {curSkill.skillId} curSkill.skillIndex {curSkill.skillIndex}");

            var csvViewSkill = Singleton<StaticDataPool>.Instance
                                                           .configActiveSkillViewPoolV2._datapool.Find(t => t.id == curSkill.viewId);

            var skillViewType = ((skill_viewtype)Enum.Parse(typeof(skill_viewtype), csvViewSkill.showtype));

            switch (skillViewType)
            {
                case skill_viewtype.anim:
                    skill = new anim_Skill(selfHero, selfHero.fightData, curSkill, csvViewSkill.showtype_paramters);
                    break;
                case skill_viewtype.anim_bullet:
                    skill = new anim_bullet_Skill(selfHero,selfHero.fightData, curSkill, csvViewSkill.showtype_paramters);
                    break;
                case skill_viewtype.anim_lizipao:
                    skill = new anim_lizipao_Skill(selfHero,selfHero.fightData, curSkill, csvViewSkill.showtype_paramters);
                    break;
                case skill_viewtype.wudi_zhan:
                    skill = new wudi_zhan_Skill(selfHero,selfHero.fightData, curSkill, csvViewSkill.showtype_paramters);
                    break;
                case skill_viewtype.fangzhu:
                    skill = new fangzhu_Skill(selfHero, selfHero.fightData, curSkill, csvViewSkill.showtype_paramters);
                    break;
                default:
                    
                    JNDebugger.Debugger.Log(" this  ............ " + skillViewType + "没写");
                    break;
            }

            skill.invoker = selfHero;

            skill.curSkillData = curSkill;

            skill.beforeUse();

            curUseSkills.Add(skill);

            return skill;
        }

        /// <summary>
        /// The skill runs from a new GameObject carrying a MotherShipProxyControl placed at usePos,
        /// and that proxy, not the ship, becomes the invoker. The ship's own data is still passed
        /// as the fight data. The row's type string must name a shipSkill_view member.
        /// </summary>
        public ISkill MotherShipUseSkill(MotherShipControl ship, MotherShipSkillDataV2 curSkill,Vector3 usePos)
        {
            var csvViewSkill = Singleton<StaticDataPool>.Instance.configShipSkillViewPoolV2._datapool.Find(t => t.id == curSkill.viewId);

            var skillViewType = ((shipSkill_view)Enum.Parse(typeof(shipSkill_view), csvViewSkill.type));


            GameObject go = new GameObject("MotherShipProxyControl");

            var proxy  = go.AddComponent<MotherShipProxyControl>();

            proxy.InitModel(ship);

            proxy.transform.position = usePos;


            ISkill skill = null;

            switch (skillViewType)
            {
                case shipSkill_view.normal:
                    skill = new mothership_SKill(proxy, ship.motherShipData, curSkill, csvViewSkill);
                    break;
                case shipSkill_view.zhaohuan:
                    skill = new zhaohuan_Skill(proxy, ship.motherShipData, curSkill, csvViewSkill);
                    break;
                default:
                    JNDebugger.Debugger.Log(" this ? !!!! " + skillViewType);
                    break;
            }

            skill.invoker = proxy;

            skill.curSkillData = curSkill;

            skill.beforeUse();

            curUseSkills.Add(skill);

            return skill;
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not skip the next skill. A finished skill gets afterUse
        /// and is dropped in the same pass; IsFinish is checked before onUse, so a skill gets no
        /// onUse call on the pass where it is first seen as finished.
        /// </summary>
        public void UpdateSkillLogic()
        {
            #region 主动技能
            if (curUseSkills.Count > 0) {
                for (int i = curUseSkills.Count - 1; i >= 0; i--) {
                    var skill = curUseSkills[i];
                    if (skill.IsFinish) {
                        skill.afterUse();
                        curUseSkills.RemoveAt(i);
                    }
                    else {
                       skill.onUse();
                    }
                }
            }
            #endregion
        }
        #endregion
        #endregion

         #region  处理动画命令  

        /// <summary>
        /// Walks backwards for safe removal. A dead entry is ended and removed one pass after it
        /// set isDead, so each entry sees at most one OnUpdate per pass.
        /// </summary>
        private void FreshSkillEffect()
        {
            #region 技能处理
            if (curSkillEffectEntry.Count > 0)
            {
                for (int i = curSkillEffectEntry.Count - 1; i >= 0; i--) {

                    var cur = curSkillEffectEntry[i];

                    if (!cur.isDead) {
                        cur.OnUpdate();
                    }
                    else {

                        cur.OnEnd();

                        curSkillEffectEntry.RemoveAt(i);
                    }
                }
            }
            #endregion
        }

        #region   技能命令来源


        /// <summary>
        /// Turns each animation command into work. The hurt, specail_hurt and treat commands read
        /// content as [0] delay in seconds and [1] a flag; when the flag is not "1", [2] is the hit
        /// count and [3] the interval between hits. Buff commands are queued with no delay, so they
        /// run on the next effect pass. The tsfx, zp, fangzu and zhaohuan_* commands act
        /// immediately.
        /// </summary>
        public void DispatchSkillCommand(ISkill curSkill, List<AnimatorMgr.CommandInfo> commands)
        {
            foreach (var command in commands)
            {
                var key = command.command;
                
                switch (key)
                {
                    case "hurt":
                        float delay = float.Parse(command.content[0], System.Globalization.CultureInfo.InvariantCulture);
                        var isEnough = command.content[1] != "1";
                        // Example: content {"0.2","0","3","0.5"} queues three hits, at 0.2, 0.7
                        // and 1.2 seconds. Content {"0.2","1"} queues one hit at 0.2, and [2] and
                        // [3] are not read.
                        var times = isEnough ? int.Parse(command.content[2]) : 1;
                        var spirit = isEnough ? float.Parse(command.content[3], System.Globalization.CultureInfo.InvariantCulture) : 0;
                        for (int i = 0; i < times; i++)
                        {
                            AddSkillEffect(delay + (i * spirit), curSkill, command, Handle_hurt);
                        }
                        break;
                    case "specail_hurt":
                        float delay2 = float.Parse(command.content[0], System.Globalization.CultureInfo.InvariantCulture);
                        var isEnough2 = command.content[1] != "1";
                        var times2 = isEnough2 ? int.Parse(command.content[2]) : 1;
                        var spirit2 = isEnough2 ? float.Parse(command.content[3], System.Globalization.CultureInfo.InvariantCulture) : 0;
                        for (int i = 0; i < times2; i++)
                        {
                            AddSkillEffect(delay2 + (i * spirit2), curSkill, command, Handle_specail_hurt);
                        }
                        break;
                    case "treat":
                        float delay3 = float.Parse(command.content[0], System.Globalization.CultureInfo.InvariantCulture);
                        var isEnough3 = command.content[1] != "1";
                        var times3 = isEnough3 ? int.Parse(command.content[2]) : 1;
                        var spirit3 = isEnough3 ? float.Parse(command.content[3], System.Globalization.CultureInfo.InvariantCulture) : 0; 
                        for (int i = 0; i < times3; i++)
                        {
                            AddSkillEffect(delay3 + (i * spirit3), curSkill, command, Handle_treat);
                        }
                        break;
                    case "add_buff":
                        AddSkillEffect(0f, curSkill, command, Handle_add_buff);
                        break;
                    case "add_debuff":
                        AddSkillEffect(0f, curSkill, command, Handle_add_debuff);
                        break;
                    // Both clear commands are accepted and ignored here.
                    case "clear_buff":
                        break;
                    case "clear_debuff":
                        break;
                    case "tsfx":
                        Handle_tsfx(curSkill, command);
                        break;
                    case "zp":
                        Handle_zp(curSkill, command);
                        break;
                    case "fangzu":
                        AddFangZhuEffect(curSkill, command);
                        break;
                    case "zhaohuan_jushou":
                        Handle_zhaohuan_jushou(curSkill, command);
                        break;
                    case "zhaohuan_zhuiliezhe":
                        Handle_zhaohuan_zhuiliezhe(curSkill, command);
                        break;
                    case "zhaohuan_guyongbing":
                        Handle_zhaohuan_guyongbing(curSkill, command);
                        break;
                    case "zhaohuan_fuyoupao":
                        Handle_zhaohuan_fuyoupao(curSkill, command);
                        break;
                    default:
                        // Unrecognised commands are only logged, so a misspelled command silently
                        // does nothing in play.
                        JNDebugger.Debugger.Log(" this .................................. " + command.command);
                        break;
                }
            }
        }


        /// <summary>
        /// Damage scales with each goal's own HP limit, not the invoker's stats. Example: rate 0.1
        /// on a goal with an HP limit of 2000 deals 200. It is applied as forced damage with the
        /// ruoDianSheji source.
        /// </summary>
        public void Handle_specail_hurt(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            // Refreshes curSkill.goals at hit time, so each delayed hit picks up units that
            // entered or left the area since the skill started.
            curSkill.GetSkillGoals();

            var curSkillEffect = curSkill.curSkillData.skillEffects.Find(t => t.effectType == EffectTypeV2.specail_hurt);

            var curSkillItemData = curSkillEffect.effectParamters as SkillSpecialHurtParamtersV2;

            foreach (var goal in curSkill.goals)
            {
                if (goal == null || goal.curStateID == NormalControlStateID.deadState)
                    continue;

                var amount = curSkillItemData.rate * goal.fightData.hpLimit;

                goal.BeForceAttacked(amount, NormalControl.ForceSource.ruoDianSheji);
            }
        }
        
        /// <summary>
        /// Computes and applies skill damage for each living goal. The skill data must contain a
        /// hurt effect whose parameters are SkillHurtEffectParamtersV2.
        /// </summary>
        public void Handle_hurt(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            curSkill.GetSkillGoals();

            var curSkillEffectData = curSkill.curSkillData.skillEffects.Find(t => t.effectType == EffectTypeV2.hurt);


            foreach (var goal in curSkill.goals)
            {
                if (goal == null || goal.curStateID == NormalControlStateID.deadState)
                    continue;


                float amount = 0f;

                // When the invoker's data is a FightData, PlayerCalSkillHurtValue is used, which
                // supports percentage modes and adds to a hero's damage total. Otherwise the plain
                // formula is applied directly.
                if (curSkill.invokerFightData is FightData)
                {
                    amount = PlayerCalSkillHurtValue(curSkill.invokerFightData, goal.fightData, curSkillEffectData.effectParamters as SkillHurtEffectParamtersV2);
                }
                else
                {
                    amount = FomulaSkillHurtValue(curSkill.invokerFightData, goal.fightData, curSkillEffectData.effectParamters as SkillHurtEffectParamtersV2);
                }

                // The element type from the effect parameters goes with the hit, so the target can
                // apply its own handling for it.
                goal.BeSkillAttacked(curSkill.invoker, curSkill.invokerFightData, amount, ((SkillHurtEffectParamtersV2)curSkillEffectData.effectParamters).shuxingType);
            }
        }


        /// <summary>
        /// Each living goal gets the same heal amount, derived from the invoker's attack; the
        /// goal's own stats do not enter the calculation.
        /// </summary>
        public void Handle_treat(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            curSkill.GetSkillGoals();

            var curSkillEffectData = curSkill.curSkillData.skillEffects.Find(t => t.effectType == EffectTypeV2.treat);


            foreach (var goal in curSkill.goals)
            {
                if (goal == null || goal.curStateID == NormalControlStateID.deadState)
                    continue;

                float rate = 0f;

                rate = FomulaSkillTreatValue(curSkill.invokerFightData, curSkill.curSkillData, curSkillEffectData.effectParamters as SkillTreatEffectParamtersV2);

                goal.BeSkillTreat(curSkill.invoker, curSkill.invokerFightData, rate);
            }
        }

        /// <summary>
        /// Applies the add_buff effect whose buff type number equals content[0]. The skill data
        /// must contain such an effect, or the parameter lookup fails.
        /// </summary>
        public void Handle_add_buff(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            curSkill.GetSkillGoals();

            if (curSkill.invoker != null)
            {
                JNDebugger.Debugger.Log(GameTools.GetArrStringToString(
                                                            new string[]{" Handle_add_buff ",
                                                                         " buffType ", command.content[0],
                                                                         " curSkill.invoker.name ", curSkill.invoker.name,
                                                                         " curSkill ", curSkill.curSkillData.skillName,
                                                                         " curSkill.goals.Count ", curSkill.goals.Count.ToString()}));
            }


            var buffDataList = curSkill.curSkillData.skillEffects.Where(t => t.effectType == EffectTypeV2.add_buff).ToList();

            var curBuffNodeData = buffDataList.Find(t => (int)((SkillBuffEffectParamters)t.effectParamters).buffType == int.Parse(command.content[0]));

            var curItemData = curBuffNodeData.effectParamters as SkillBuffEffectParamters;

            // For a hudun buff, the invoker's base HP limit is written into the effect's own
            // parameter object as a string. The value therefore stays on the skill data and is
            // seen by every goal and by later uses.
            if (curItemData.buffType == BuffType.hudun)
            {
                curItemData.specailParamters = new List<string>()
                {
                    (curSkill.invokerFightData.GetProp<float>(FightProp.hpLimit).initValue) + ""
                };
            }

            foreach (var goal in curSkill.goals)
            {
                if (goal == null || goal.curStateID == NormalControlStateID.deadState)
                    continue;

                goal.AddBuff(curItemData);
            }
        }

        /// <summary>
        /// Same lookup as Handle_add_buff, matching content[0] against the debuff type number of
        /// the add_debuff effects.
        /// </summary>
        public void Handle_add_debuff(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            curSkill.GetSkillGoals();

            if (curSkill.invoker != null)
            {
                JNDebugger.Debugger.Log(GameTools.GetArrStringToString(
                                                                new string[]{" Handle_add_debuff ",
                                                                         " debuffType ", command.content[0],
                                                                         " curSkill.invoker.name " + curSkill.invoker.name,
                                                                         " curSkill ", curSkill.curSkillData.skillName}));
            }


            var buffDataList = curSkill.curSkillData.skillEffects.Where(t => t.effectType == EffectTypeV2.add_debuff).ToList();

            var curBuffNodeData = buffDataList.Find(t => (int)((SkillDebuffEffectParamters)t.effectParamters).deBuffType == int.Parse(command.content[0]));

            var curItemData = curBuffNodeData.effectParamters as SkillDebuffEffectParamters;


            foreach (var goal in curSkill.goals)
            {
                if (goal == null || goal.curStateID == NormalControlStateID.deadState)
                    continue;

                goal.AddDeBuff(curItemData);
            }
        }
        /// <summary>
        /// Clears all buffs on every living goal after refreshing the goal list.
        /// </summary>
        public void Handle_ClearBuff(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            curSkill.GetSkillGoals();

            JNDebugger.Debugger.Log(" Handle_add_buff " +
                                    " curSkill.invoker.name " + curSkill.invoker.name +
                                    " curSkill " + curSkill.curSkillData.skillName +
                                    " curSkill.goals.Count " + curSkill.goals.Count);

   


            foreach (var goal in curSkill.goals)
            {
                if (goal == null || goal.curStateID == NormalControlStateID.deadState)
                    continue;

                goal.ClearBuff();
            }
        }

        /// <summary>
        /// Unlike the buff version, this does not call GetSkillGoals, so it acts on whatever goals
        /// the skill last computed.
        /// </summary>
        public void Handle_ClearDebuff(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            JNDebugger.Debugger.Log(" Handle_add_debuff " +
                                    " curSkill.invoker.name " + curSkill.invoker.name +
                                    " curSkill " + curSkill.curSkillData.skillName +
                                    " curSkill.goals.Count " + curSkill.goals.Count);


            foreach (var goal in curSkill.goals)
            {
                if (goal == null || goal.curStateID == NormalControlStateID.deadState)
                    continue;

                goal.ClearDebuff();
            }
        }

        /// <summary>
        /// Spawns six summoned units under the invoker hero's "graphic" child. content[0] is the
        /// summon id, and it must match a config row for this effect type. The row's JSON
        /// parameters give each instance i its local position "pos{i}" (an x,y,z array) and the
        /// values "i{i}" and "a{i}", which are passed to FuYouPaoControl.InitModel. Example:
        /// instance 2 reads pos2, i2 and a2.
        /// </summary>
        public void Handle_zhaohuan_fuyoupao(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            JNDebugger.Debugger.Log(" Handle_zhaohuan_fuyoupao ");

            var curSkillEffectData = curSkill.curSkillData.skillEffects.Find(t => t.effectType == EffectTypeV2.zhaohuan_fuyoupao);

            var curSkillItemData = curSkillEffectData.effectParamters as SkillFuYouPaoParamters;

            var zhaoHuanId = int.Parse(command.content[0]);

            var curZhuaHuanItemData =
                    Singleton<StaticDataPool>.Instance.configZhaoHuanPoolV2._datapool.Find(t => t.effect == EffectTypeV2.zhaohuan_fuyoupao.ToString()
                                                                                   && t.id == zhaoHuanId);

            var jSONode = JSON.Parse(curZhuaHuanItemData.paramters);

            for (int i = 0; i < 6; i++)
            {
                var player = curSkill.invoker as HeroControl;

                var resName = ResourcePath.Model.ZhaoHuan.prePath + "/" + curZhuaHuanItemData.id;

                // The prefab path is the summon prefix plus "/" and the row id; it is loaded
                // synchronously on every pass of the loop.
                var resUnit = UnitySingleton<ResourcesManager>.Instance.loadImmediate(resName, ResourceType.ASSET);

                var prefab = resUnit.Asset as GameObject;

                var go = NGUITools.AddChild(player.transform.Find("graphic").gameObject, prefab);


                var jsonArr = jSONode["pos" + i].AsArray;

                var x = jsonArr[0].AsFloat;
                var y = jsonArr[1].AsFloat;
                var z = jsonArr[2].AsFloat;


                go.transform.localPosition = new Vector3(x, y, z);

                var deltaY = jSONode["i" + i].AsFloat;


                var jxValue = jSONode["a" + i].AsFloat;

                go.GetComponent<FuYouPaoControl>().InitModel(player, i, curZhuaHuanItemData, curSkillItemData, deltaY, jxValue);
            }
        }

        /// <summary>
        /// The three summon commands differ only in effect type; each spawns at the invoker's
        /// current position.
        /// </summary>
        public void Handle_zhaohuan_jushou(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            HandleZhaoHuan(curSkill, command, curSkill.invoker.transform.position, EffectTypeV2.zhaohuan_jushou);
        }


        public void Handle_zhaohuan_zhuiliezhe(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            HandleZhaoHuan(curSkill, command, curSkill.invoker.transform.position, EffectTypeV2.zhaohuan_zhuiliezhe);
        }

        public void Handle_zhaohuan_guyongbing(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            HandleZhaoHuan(curSkill, command, curSkill.invoker.transform.position, EffectTypeV2.zhaohuan_guyongbing);
        }


        /// <summary>
        /// Takes the first config row whose effect name equals the effect type's name; no id is
        /// used here. The skill must be a zhaohuan_Skill. The new manager is stored on the skill
        /// and started at once, taking the invoker's side type so the summons join that side.
        /// </summary>
        private void HandleZhaoHuan(ISkill curSkill, AnimatorMgr.CommandInfo command, Vector3 initPos, EffectTypeV2 effectType)
        {
            var curZhuaHuanItemData =
                   Singleton<StaticDataPool>.Instance.configZhaoHuanPoolV2._datapool.Find(t => t.effect == effectType.ToString());

            zhaohuan_Skill curSkillV2 = curSkill as zhaohuan_Skill;

            JNDebugger.Debugger.Log(" 开始 召唤技能 ");

            curSkillV2.zhaoHuanMgr = new zhaohuan_Skill.ZhaoHuanMgr(curSkillV2, initPos,
                                                                    curSkill.invokerFightData.GetProp<SideType>(BaseFightProp.side_Type.ToString()).Value,
                                                                    curZhuaHuanItemData);

            curSkillV2.zhaoHuanMgr.OnStart();

        }


        /// <summary>
        /// Plays a named effect. content[0] is a fx_type member name and content[2] is the effect
        /// name; [1] is not read. The name is looked up in that type's config pool to get its id.
        /// Any failure in the lookup or the creation is caught and logged with the name and type,
        /// but an unknown type name throws before the try.
        /// </summary>
        public void Handle_tsfx(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            var commands = command.content;

            var fxType = (fx_type)Enum.Parse(typeof(fx_type), commands[0]);

            var fxName = commands[2];

            var fxLogicId = 0;

            try
            {
                switch (fxType)
                {
                    case fx_type.arena:
                        fxLogicId = Singleton<StaticDataPool>.Instance.configAreanFxPoolV2._datapool.Find(t => t.name == fxName).id;

                        Singleton<SkillEffectMgr>.Instance.CreateAreanFx(curSkill, fxLogicId);

                        break;
                    case fx_type.single:
                        fxLogicId = Singleton<StaticDataPool>.Instance.configSingleFxPoolV2._datapool.Find(t => t.name == fxName).id;

                        Singleton<SkillEffectMgr>.Instance.CreateSingleEffect(curSkill, fxLogicId);

                        break;
                    case fx_type.lizipao:

                        fxLogicId = Singleton<StaticDataPool>.Instance.configLiZiPaoFxPoolV2._datapool.Find(t => t.name == fxName).id;

                        Singleton<SkillEffectMgr>.Instance.CreateLiZiPaoEffect(curSkill, fxLogicId);

                        break;
                    case fx_type.all_single:
                        fxLogicId = Singleton<StaticDataPool>.Instance.configAllSingleFxPoolV2._datapool.Find(t => t.name == fxName).id;

                        Singleton<SkillEffectMgr>.Instance.CreateAllSingleEffect(curSkill, fxLogicId);

                        break;
                    case fx_type.single_invoker:
                        fxLogicId = Singleton<StaticDataPool>.Instance.configInvokerSingleFxPoolV2._datapool.Find(t => t.name == fxName).id;

                        Singleton<SkillEffectMgr>.Instance.CreateSingleInvokeEffect(curSkill, fxLogicId);
                        break;
                }
            }
            catch (Exception e)
            {
                JNDebugger.Debugger.LogError(" fxName " + fxName + " 这个特效类型是 " + fxType + e.ToString());
            }

        }

        /// <summary>
        /// Passes the whole content array to listeners of the "zp" broadcast; this class does not
        /// read it.
        /// </summary>
        public void Handle_zp(ISkill curSkill, AnimatorMgr.CommandInfo command)
        {
            Messenger.Broadcast<string[]>("zp", command.content);
        }


        #endregion

        #endregion
        #region  技能CD

        /// <summary>
        /// Starts the cooldown from jinChangCd. OnStart receives true, so a zero or negative value
        /// is not logged as an error. Such a value ends on the next FreshSkillCd pass.
        /// </summary>
        public void AddSkillJinChangCd(BaseControl selfHero, HeroSkillDataV2 curSkill)
        {
            var entry = new SkillCDEntry()
            {
                owner = selfHero,
                skillData = curSkill,
                cd = curSkill.jinChangCd,
                curLeft = curSkill.jinChangCd
            };

            entry.OnStart(true);

            curSkillCDEntrys.Add(entry);
        }

        /// <summary>
        /// Starts the cooldown from triggerCd. A value of zero or less logs an error, then ends on
        /// the next pass.
        /// </summary>
        public void AddSkillCd(BaseControl selfHero, SkillDataV2 curSkill)
        {
            var entry = new SkillCDEntry()
            {
                owner = selfHero,
                skillData = curSkill,
                cd = curSkill.triggerCd,
                curLeft = curSkill.triggerCd
            };

            entry.OnStart(false);

            curSkillCDEntrys.Add(entry);
        }

        /// <summary>
        /// Walks backwards for safe removal. An entry whose curLeft has reached zero gets OnEnd on
        /// the following pass, not on the pass where it hit zero.
        /// </summary>
        private void FreshSkillCd()
        {
            if (curSkillCDEntrys.Count > 0)
            {
                for (int i = curSkillCDEntrys.Count - 1; i >= 0; i--)
                {
                    var cur = curSkillCDEntrys[i];

                    if (cur.curLeft > 0)
                    {
                        cur.OnUpdate();
                    }
                    else
                    {
                        cur.OnEnd();

                        curSkillCDEntrys.RemoveAt(i);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Replaces all three lists. Any entries still in the old lists are dropped without OnEnd,
        /// which Release is there to call for effect entries.
        /// </summary>
        public void Init()
        {
            curSkillCDEntrys = new List<SkillCDEntry>();

            curSkillEffectEntry = new List<BaseSkillEffect>();

            curUseSkills = new List<ISkill>();
        }

        /// <summary>
        /// Cooldowns are updated before effects and skills, so a cooldown that ends this pass
        /// clears isCD before any skill logic runs in the same pass.
        /// </summary>
        public void Update()
        {
            FreshSkillCd();

            FreshSkillEffect();

            UpdateSkillLogic();
        }

        /// <summary>
        /// Ends every effect entry, dead or not, which removes each one's pause/resume listeners.
        /// For a staged entry this also runs the exit step of its current state. Running skills and
        /// cooldowns stay in their lists.
        /// </summary>
        public void Release()
        {
            for (int i = curSkillEffectEntry.Count - 1; i >= 0; i--)
            {
                var cur = curSkillEffectEntry[i];

                cur.OnEnd();

                curSkillEffectEntry.RemoveAt(i);
            }
        }

        #region 公式

        /// <summary>
        /// The formula mode uses attacker-versus-target stats. The percentage modes scale one of
        /// the attacker's own values by rate. Example for loseHp: with an HP limit base of 1000,
        /// current HP of 400 and rate 0.5, the result is 300. An attribute not listed gives 0 and a
        /// log line.
        /// </summary>
        public static float PlayerCalSkillHurtValue(PropertyMgr attakter, PropertyMgr enemy, SkillHurtEffectParamtersV2 hurtEffectData)
        {
            float baseValue = 0f;

            var calType = hurtEffectData.calType;


            switch (calType)
            {
                case CalType.formula:
                    baseValue = FomulaSkillHurtValue(attakter, enemy, hurtEffectData);
                    break;
                case CalType.percentage:
                    float curOwnerHpValue = 0f;

                    float hpLimitValue = 0f;

                    switch (hurtEffectData.attribute)
                    {
                        case Attribute.loseHp:
                            curOwnerHpValue = attakter.GetProp<float>(FightProp.hp.ToString()).Value;

                            // loseHp uses the HP limit's initValue, while the hpLimit case below
                            // uses its current Value.
                            hpLimitValue = attakter.GetProp<float>(FightProp.hpLimit.ToString()).initValue;

                            baseValue = (hpLimitValue - curOwnerHpValue) * hurtEffectData.rate;

                            break;
                        case Attribute.hp:

                            baseValue = attakter.GetProp<float>(FightProp.hp.ToString()).Value * hurtEffectData.rate;

                            break;
                        case Attribute.hpLimit:
                            baseValue = attakter.GetProp<float>(FightProp.hpLimit.ToString()).Value * hurtEffectData.rate;
                            break;
                        case Attribute.def:
                            baseValue = attakter.GetProp<float>(FightProp.def.ToString()).Value * hurtEffectData.rate;
                            break;
                        default:
                            JNDebugger.Debugger.Log(" ..................................  目前没有实现 !!!" + hurtEffectData.attribute);
                            break;
                    }
                    break;
            }

            // Damage totals go only to hero data that has an owner, and they count the value
            // before the target reduces it.
            if (attakter is HeroData && ((HeroData)attakter).owner != null)
            {
                ((HeroData)attakter).TotalDamage += baseValue;

            }

            return baseValue;
        }

        /// <summary>
        /// Light-element damage subtracts light resistance; every other element subtracts defence.
        /// The result is floored at 10% of attack, then scaled by hurtRate, and baseNum is added.
        /// Example: attack 200 against defence 150 gives max(50, 20) = 50; with hurtRate 1.5 and
        /// baseNum 10 the result is 85. Against defence 190 the floor of 20 applies instead.
        /// </summary>
        private static float FomulaSkillHurtValue(PropertyMgr attakter, PropertyMgr enemy, SkillHurtEffectParamtersV2 hurtEffectParamters)
        {
            float valueBefore = 0f;

            if (hurtEffectParamters.shuxingType == ShuXingType.guangshu)
            {
                var base1 = attakter.GetProp<float>(FightProp.atk.ToString()).Value - enemy.GetProp<float>(FightProp.lightResist.ToString()).Value;

                var base2 = attakter.GetProp<float>(FightProp.atk.ToString()).Value * 0.1f;

                valueBefore = Mathf.Max(base1, base2);


            }
            else
            {
                var base1 = attakter.GetProp<float>(FightProp.atk.ToString()).Value - enemy.GetProp<float>(FightProp.def.ToString()).Value;

                var base2 = attakter.GetProp<float>(FightProp.atk.ToString()).Value * 0.1f;

                valueBefore = Mathf.Max(base1, base2);
            }

            return valueBefore * hurtEffectParamters.hurtRate + hurtEffectParamters.baseNum;
        }

        /// <summary>
        /// Only attack, hurtRate and baseNum enter the result. Example: attack 300, hurtRate 0.5
        /// and baseNum 20 heal 170.
        /// </summary>
        public static float FomulaSkillTreatValue(PropertyMgr attakter, SkillDataV2 skillData, SkillTreatEffectParamtersV2 effectParamters)
        {
            return attakter.GetProp<float>(FightProp.atk.ToString()).Value * effectParamters.hurtRate + effectParamters.baseNum;
        }



        #endregion

        #region  cal func

        /// <summary>
        /// Weights are crit, dodge, and half their sum plus 100, in enum order. Example: crit 10
        /// and dodge 20 give weights 10, 20 and 115, a total of 145, so a crit has about a 6.9%
        /// chance and a miss about 13.8%.
        /// </summary>
        public static CurMultiplyState ReMultiplyState(float selfLuckRate, float enemyMissRate)
        {
            var cms = (CurMultiplyState)Choose(new float[] { selfLuckRate, enemyMissRate, (selfLuckRate + enemyMissRate) * 0.5f + 100 });

            return cms;
        }


        /// <summary>
        /// Same floor rule as the skill formula, but the element comes from the attacker's own
        /// shuXing_Type property, and no multiplier or base number is applied.
        /// </summary>
        public static float FomulaNormalAttackValue(PropertyMgr attakter, PropertyMgr enemy)
        {
            float valueBefore = 0f;

            if (attakter.GetProp<ShuXingType>(BaseFightProp.shuXing_Type.ToString()).Value == ShuXingType.guangshu)
            {
                var base1 = attakter.GetProp<float>(FightProp.atk.ToString()).Value - enemy.GetProp<float>(FightProp.lightResist.ToString()).Value;

                var base2 = attakter.GetProp<float>(FightProp.atk.ToString()).Value * 0.1f;

                valueBefore = Mathf.Max(base1, base2);


            }
            else
            {
                var base1 = attakter.GetProp<float>(FightProp.atk.ToString()).Value - enemy.GetProp<float>(FightProp.def.ToString()).Value;

                var base2 = attakter.GetProp<float>(FightProp.atk.ToString()).Value * 0.1f;

                valueBefore = Mathf.Max(base1, base2);
            }

            return valueBefore;
        }

        #endregion

        #region Static func

        /// <summary>
        /// 获取英雄技能目标
        /// </summary>
        public static List<BaseControl> ReHeroMainSkillTarget(BaseControl invoker, SkillDataV2 curSkill, List<NormalControl> mainTargets)
        {
            // Target types not handled below return an empty list.
            List<BaseControl> result = new List<BaseControl>();

            switch (curSkill.targetType)
            {
                case FilterParamtersV2.self:
                    if (invoker != null) result.Add(invoker);
                    break;
                case FilterParamtersV2.enemy:
                    // The current enemy is returned only if it is still among the candidates;
                    // otherwise the result is empty.
                    if (invoker != null && ((NormalControl)invoker).curEnemy != null && mainTargets.Contains(((NormalControl)invoker).curEnemy))
                        result.Add(((NormalControl)invoker).curEnemy);
                    break;
                case FilterParamtersV2.nearest:
                    // Sorts the caller's list in place, nearest first, so the caller sees the new
                    // order afterwards. This case and the next three need at least one candidate,
                    // because they read mainTargets[0].
                    mainTargets.Sort((NormalControl a, NormalControl b) => {
                        float valueA = Vector3.Distance(a.transform.position, invoker.transform.position);
                        float valueB = Vector3.Distance(b.transform.position, invoker.transform.position);
                        return valueA.CompareTo(valueB);
                    });
                    result.Add(mainTargets[0]);
                    break;
                case FilterParamtersV2.fastest:
                    // Sorts by descending distance, so this picks the candidate farthest from the
                    // invoker.
                    mainTargets.Sort((NormalControl a, NormalControl b) => {
                        float valueA = Vector3.Distance(a.transform.position, invoker.transform.position);
                        float valueB = Vector3.Distance(b.transform.position, invoker.transform.position);
                        return valueB.CompareTo(valueA);
                    });
                    result.Add(mainTargets[0]);
                    break;
                case FilterParamtersV2.lowest_hp:
                    mainTargets.Sort((NormalControl a, NormalControl b) => {
                        // Compares the truncated HP difference, so units less than one HP apart
                        // count as equal and their order can vary.
                        return (int)(a.fightData.curhp - b.fightData.curhp);
                    });
                    result.Add(mainTargets[0]);
                    break;
                case FilterParamtersV2.highest_hp:
                    mainTargets.Sort((NormalControl a, NormalControl b) => {
                        return (int)(b.fightData.curhp - a.fightData.curhp);
                    });
                    result.Add(mainTargets[0]);
                    break;
                case FilterParamtersV2.random:
                case FilterParamtersV2.random_has_no_fengying:
                    // Random.Range with ints excludes the maximum, so every candidate can be
                    // picked. Both random types draw from the whole list.
                    result.Add(mainTargets[UnityEngine.Random.Range(0, mainTargets.Count)]);
                    break;
                case FilterParamtersV2.all:
                    result.AddRange(mainTargets.Select(t => (BaseControl)t).ToList());
                    break;
            }

            return result;
        }

        /// <summary>
        /// True as soon as any unit of owner is also a candidate; an empty owner list gives false.
        /// </summary>
        public static bool Has(List<NormalControl> mainTargets, List<NormalControl> owner)
        {
            foreach (var unit in owner)
            {
                if (mainTargets.Contains(unit))
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Filters candidates by the skill's area around mainPos. Areas are measured in map cells:
        /// width is arenaArgs[0] cells and height is arenaArgs[1] bevel-height cells, foreshortened
        /// by the sine of the map angle. Area types not handled return an empty list.
        /// </summary>
        public static List<NormalControl> ReHeroSkillTarget(SkillDataV2 curSkill, List<NormalControl> mainTargets,
                                                          NormalControl mainGoal, Vector3 mainPos)
        {
            List<NormalControl> result = new List<NormalControl>();

            float x_distence = 0f;

            float y_distence = 0f;


            switch (curSkill.arenaType)
            {
                case FilterAreaTypeV2.circle:

                    x_distence = int.Parse(curSkill.arenaArgs[0]) * GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;

                    y_distence = int.Parse(curSkill.arenaArgs[1]) * GlobalFightConfig.MapConfig.CELLSIZE_BEVEL_HEIGHT * Mathf.Sin(GlobalFightConfig.MapConfig.ANGLE * Mathf.Deg2Rad);

                    foreach (var target in mainTargets)
                    {
                        // Circle is really a box of the full width and height centred on mainPos:
                        // a unit passes when it is within half the width and half the height.
                        // Example: with args "4" and "2", a target two cell widths away along x is
                        // still inside.
                        if (Mathf.Abs(target.transform.position.x - mainPos.x) > x_distence * 0.5f)
                            continue;

                        if (Mathf.Abs(target.transform.position.y - mainPos.y) > y_distence * 0.5f)
                            continue;
                        result.Add(target);
                    }
                    break;
                case FilterAreaTypeV2.forward_rect:
                    if (mainGoal != null)
                    {
                        x_distence = int.Parse(curSkill.arenaArgs[0]) * GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;
                        y_distence = int.Parse(curSkill.arenaArgs[1]) * GlobalFightConfig.MapConfig.CELLSIZE_BEVEL_HEIGHT * Mathf.Sin(GlobalFightConfig.MapConfig.ANGLE * Mathf.Deg2Rad);

                        foreach (var target in mainTargets)
                        {

                            // Facing is taken from mainGoal and compared with mainGoal's position,
                            // while the distance checks below are measured from mainPos.
                            if (mainGoal.isFacingRight)
                            {
                                if (target.transform.position.x < mainGoal.transform.position.x)
                                    continue;
                            }
                            else
                            {
                                if (target.transform.position.x > mainGoal.transform.position.x)
                                    continue;
                            }

                            // Unlike the circle, the forward rectangle allows the full width
                            // ahead, not half of it.
                            if (Mathf.Abs(target.transform.position.x - mainPos.x) > x_distence)
                                continue;

                            if (Mathf.Abs(target.transform.position.y - mainPos.y) > y_distence * 0.5f)
                                continue;
                            result.Add(target);
                        }
                    }
                    break;
                case FilterAreaTypeV2.sector:
                    if (mainGoal != null)
                    {
                        // Only arenaArgs[0] is used for the sector. A unit passes when its
                        // vertical offset is no larger than its horizontal offset, which gives a
                        // wedge of 45 degrees either side of the facing direction in world units.
                        x_distence = int.Parse(curSkill.arenaArgs[0]) * GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;

                        foreach (var target in mainTargets)
                        {

                            if (mainGoal.isFacingRight)
                            {
                                if (target.transform.position.x < mainGoal.transform.position.x)
                                    continue;
                            }
                            else
                            {
                                if (target.transform.position.x > mainGoal.transform.position.x)
                                    continue;
                            }


                            float differenceValue = Mathf.Abs(target.transform.position.x - mainPos.x);

                            if (differenceValue > x_distence)
                                continue;

                            if (Mathf.Abs(target.transform.position.y - mainPos.y) > differenceValue)
                                continue;

                            result.Add(target);
                        }
                    }
                    break;
                case FilterAreaTypeV2.owner_army:
                    if (mainGoal != null)
                    {
                        // Returns mainGoal's whole army without checking mainTargets or position.
                        result.AddRange(mainGoal.armyControlV2.nomalControlList);
                    }
                    break;
                case FilterAreaTypeV2.circle_add_hasbiaoji_debuff:
                    x_distence = int.Parse(curSkill.arenaArgs[0]) * GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;

                    y_distence = int.Parse(curSkill.arenaArgs[1]) * GlobalFightConfig.MapConfig.CELLSIZE_BEVEL_HEIGHT * Mathf.Sin(GlobalFightConfig.MapConfig.ANGLE * Mathf.Deg2Rad);

                    foreach (var target in mainTargets)
                    {
                        if (Mathf.Abs(target.transform.position.x - mainPos.x) > x_distence * 0.5f)
                            continue;

                        if (Mathf.Abs(target.transform.position.y - mainPos.y) > y_distence * 0.5f)
                            continue;
                        result.Add(target);
                    }

                    // After the box test, any candidate carrying the mark is added as well,
                    // wherever it stands; the Contains check prevents duplicates.
                    foreach (var item in mainTargets)
                    {
                        if (Singleton<DebuffMgr>.Instance.HasBiaoJi(item))
                        {
                            if (!result.Contains(item))
                            {
                                result.Add(item);
                            }
                        }
                    }
                    break;
            }

            return result;
        }


        public static List<HeroControl> ReSide_AllHeros(SideType selfSideType, bool isReturnSelfSide)
        {
            // Sides are indexed by the SideType value, and the opposite side is 1 minus it, so
            // this relies on two sides numbered 0 and 1.
            var otherSideArmyControlList = isReturnSelfSide ? ArmyManager.Current.sides[(int)selfSideType].allArmyList : ArmyManager.Current.sides[1 - (int)selfSideType].allArmyList;

            var resultList = new List<HeroControl>();

            foreach (var unit in otherSideArmyControlList)
            {
                // Only armies with a living hero contribute, one hero each.
                if (unit.heroControl != null && unit.heroControl.curStateID != NormalControlStateID.deadState)
                {
                    resultList.Add(unit.heroControl);
                }
            }

            return resultList;
        }

        public static List<NormalControl> ReSide_AllUnits(SideType selfSideType, bool isReturnSelfSide = false)
        {
            var otherSideArmyControlList = isReturnSelfSide ? ArmyManager.Current.sides[(int)selfSideType].allArmyList : ArmyManager.Current.sides[1 - (int)selfSideType].allArmyList;

            var resultList = new List<NormalControl>();

            // Unlike ReSide_AllHeros, this does not filter by state, so dead units in the armies'
            // lists are included.
            foreach (var unit in otherSideArmyControlList)
            {
                resultList.AddRange(unit.nomalControlList);
            }

            return resultList;
        }

        #region  随机概率 
        /// <summary>
        /// Weighted random index. It draws a point in [0, total] and subtracts each weight until
        /// the point falls inside one. Example: weights {10, 20, 115} and Random.value 0.5 give a
        /// point of 72.5; it passes index 0 (62.5 left) and index 1 (42.5 left), then lands in
        /// index 2.
        /// </summary>
        public static int Choose(params float[] probs)
        {
            float total = 0;

            foreach (float elem in probs)
            {
                total += elem;
            }

            float randomPoint = UnityEngine.Random.value * total;
            for (int i = 0; i < probs.Length; i++)
            {
                if (randomPoint < probs[i])
                {
                    return i;
                }
                else
                {
                    randomPoint -= probs[i];
                }
            }
            // Reached when the point equals the total, since Random.value can return 1, or when
            // every weight is zero; the last index is returned in both cases.
            return probs.Length - 1;
        }
        #endregion

        #endregion
    }
}
