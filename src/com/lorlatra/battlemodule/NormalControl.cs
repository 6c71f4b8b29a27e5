/*
 * Runs one battle unit. It keeps the unit's fight data, a state machine that mUpdate ticks each
 * frame, and a steering component. Incoming damage passes through a chain of buff and debuff
 * checks before HP is reduced and popups are shown. Init stores the fight data and subscribes to
 * move-speed changes, then InitView builds the state machine and steering, registers the unit in
 * the shared HP model and hooks level end. Every damage entry point funnels into the private
 * BeAttacked, whose result then drives OnBeHurt. Outgoing normal hits go through OnNormalAttack
 * for on-hit buffs and splash, and BaseRestHeroControl strips delegates and references so the
 * object can be reused.
 */
using JNDebugger;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using System.Linq;
using com.torlebex.xxjn.proto;
using DG.Tweening.Core;
using Debugger = JNDebugger.Debugger;
using DG.Tweening.Core.Surrogates;
using com.lorlatra.mapmodule;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Relies on the fsm and paused members inherited through BaseControl; mUpdate, SwitchState and
    /// the state helpers all read fsm, so MakeFSM must have run first.
    /// </summary>
    public class NormalControl : BaseControl
    {
        /// <summary>
        /// Labels where a forced hit came from; BeForceAttacked accepts it, but the damage path
        /// does not branch on it.
        /// </summary>
        public enum ForceSource
        {
            jianShe,
            biaojiTeshu,
            fanTan,
            maSuiCollect,
            ruoDianSheji,

            raoShangSunShi,
            fuShi,
            newBattleGuide,
        }

        /// <summary>
        /// BeAttacked skips every protective buff check for forceDamage, and OnBeHurt switches on
        /// this value to pick popups and side effects; Miss has no case there.
        /// </summary>
        public enum DamageType
        {
            forceDamage,
            normalDamage,
            skillDamage,
            Miss,
        }
        /// <summary>
        /// BeNormalAttacked takes this value but does not pass it on to BeAttacked.
        /// </summary>
        public enum BeAttackedSource
        {
            normalAttackAnim,
            yuanChengNormalAttackAnim_Bullet
        }

        /// <summary>
        /// The SetAlpha body in this class does not read the source.
        /// </summary>
        public enum SetAlpha_Source
        {
            yinShenBuff
        }

        public AnimatorMgr animatorMgr;
        public Solider_Meta_Info solider_Meta_Info;
        public CFX_LayerMgr layerMgr;

        /// <summary>
        /// Set by SetEnemy while the unit is in attack state; BaseRestHeroControl removes every
        /// subscriber.
        /// </summary>
        public SkillStartEffectFunc attackFunction;

        public Callback<NormalControl> attaskSignal;

        public ArmyControlV2 armyControlV2;

        /// <summary>
        /// Written by SetEnemy and by OnBeSelectAsTarget when IsNeedSwitchEnemy allows a retarget.
        /// </summary>
        public NormalControl curEnemy;
        /// <summary>
        /// Only cleared here, in BaseRestHeroControl.
        /// </summary>
        public List<NormalControl> curAttackMeControls = new List<NormalControl>();
        public FightData fightData;
        public Callback<NormalControl> destroySignal;

        public Callback<NormalControl> reallyDestroySignal;

        public Callback destroySignal_withoutArg;

        /// <summary>
        /// Both flags are reset to false in BaseRestHeroControl.
        /// </summary>
        public bool isdeadByOther;
        public bool skillOnlyByOther;

        /// <summary>
        /// Added as a component in InitView and destroyed in BaseRestHeroControl; PauseGame,
        /// ResumeGame and OnCurMoveSpeedChanged dereference it, so they need InitView to have run
        /// first.
        /// </summary>
        public SteeringMgrV2 steering;

        /// <summary>
        /// Backing field for the lazily found beAttackedPos transform.
        /// </summary>
        private Transform _beAttackedPos;

        /// <summary>
        /// Scale saved by SetViewScale before shrinking. It stays Vector3.zero until the first
        /// shrink, so a restore before any shrink tweens the graphic to zero scale.
        /// </summary>
        private Vector3 initScale = Vector3.zero;

        public float AttackSpeedRate;


        /// <summary>
        /// Recomputed on every access from the current world position.
        /// </summary>
        public mNode selfNode
        {
            get { return mMapModel.Current.GetNode(this.transform.position); }
        }

        /// <summary>
        /// Parses the FSM's current state name into the enum on every call; Enum.Parse throws if
        /// the name is not a NormalControlStateID member.
        /// </summary>
        public NormalControlStateID curStateID
        {
            get { return (NormalControlStateID)Enum.Parse(typeof(NormalControlStateID), fsm.curStateName); }
        }

        /// <summary>
        /// Facing is stored as the y rotation of the "graphic" child: 0 means right and 180 means
        /// left. The getter tests for exactly 0, so any other angle reads as facing left.
        /// </summary>
        public bool isFacingRight
        {
            get { return transform.Find("graphic").localEulerAngles.y == 0; }
            set
            {
                transform.Find("graphic").transform.localEulerAngles =
                    new Vector3(0f, !value ? 180f : 0f, 0f);
            }
        }

        /// <summary>
        /// The transform is looked up once and cached. If the path does not exist, Find returns
        /// null and the lookup is repeated on every access.
        /// </summary>
        public Transform beAttackedPos
        {
            get
            {
                if (_beAttackedPos == null)
                {
                    _beAttackedPos = transform.Find("graphic/renderer/beAttackedPos");
                }

                return _beAttackedPos;
            }
        }

        /// <summary>
        /// Raised first in OnBeHurt, with the damage left after all buff adjustments.
        /// </summary>
        public Callback<float> beHurtSignal;

        public Callback<float, float> OnCurHpChagneSignal;
        /// <summary>
        /// Invoked last in OnMissWhenBeNormalAttack, after the heal and the dodge popup.
        /// </summary>
        public Callback whenBeNoramlAttackYouMiSS;

        /// <summary>
        /// Iterating a Transform visits only its direct children, so only sockets directly under
        /// "graphic" are found. Matching is by prefix: index 1 gives "normalAttack1", which also
        /// matches "normalAttack10". The list is empty when nothing matches.
        /// </summary>
        public List<Transform> GetNormalAttackSockets(int normalAttackAnimIndex)
        {
            List<Transform> sockets = new List<Transform>();

            foreach (Transform VARIABLE in this.transform.Find("graphic"))
            {
                if (VARIABLE.name.StartsWith("normalAttack" + normalAttackAnimIndex))
                {
                    sockets.Add(VARIABLE);
                }
            }

            return sockets;
        }

        /// <summary>
        /// Same prefix scan as GetNormalAttackSockets, using "skill" + index; for example, index 2
        /// also matches "skill20".
        /// </summary>
        public List<Transform> GetSkillSockets(int skillIndex)
        {
            List<Transform> sockets = new List<Transform>();

            foreach (Transform VARIABLE in this.transform.Find("graphic"))
            {
                if (VARIABLE.name.StartsWith("skill" + skillIndex))
                {
                    sockets.Add(VARIABLE);
                }
            }

            return sockets;
        }

        /// <summary>
        /// Reads the order that UpdateView last set through layerMgr.
        /// </summary>
        public int curBaseRenderOrder
        {
            get { return layerMgr.curSortingOrder; }
        }

        /// <summary>
        /// Returns the unit to a blank state for reuse. Each subscriber is removed from
        /// attackFunction one by one, which leaves the delegate null once the list is empty.
        /// </summary>
        public void BaseRestHeroControl()
        {
            if (attackFunction != null)
            {
                var ds = attackFunction.GetInvocationList();

                for (int i = 0; i < ds.Length; i++)
                {
                    attackFunction -= ds[i] as SkillStartEffectFunc;
                }
            }

            // The remaining signals are emptied through GameTools.DeleteAllDelegate.
            GameTools.DeleteAllDelegate(ref attaskSignal);
            curAttackMeControls.Clear();

            // Clear dereferences fightData, so it has to be called before this line nulls the
            // field.
            fightData = null;
            GameTools.DeleteAllDelegate(ref destroySignal);

            GameTools.DeleteAllDelegate(ref reallyDestroySignal);
            

            GameTools.DeleteAllDelegate(ref destroySignal_withoutArg);
            armyControlV2 = null;
            curEnemy = null;

            isdeadByOther = false;
            skillOnlyByOther = false;

            // Destroys the SteeringMgrV2 on this GameObject, which InitView added, and drops the
            // reference so a later InitView creates a fresh one.
            if (steering != null)
            {
                var steer = this.gameObject.GetComponent<SteeringMgrV2>();
                GameObject.Destroy(steer);
                steering = null;
            }

            AttackSpeedRate = 0;

            // beHurtSignal is emptied in the same way as attackFunction, one invocation at a time.
            if (beHurtSignal != null)
            {
                var ds = beHurtSignal.GetInvocationList();

                for (int i = 0; i < ds.Length; i++)
                {
                    beHurtSignal -= ds[i] as Callback<float>;
                }
            }
        }


        /// <summary>
        /// fightData must be assigned before InitView, because InitView reads curMoveSpeed, hpLimit
        /// and curhp from it. The subscription keeps steering.maxSpeed tracking move-speed changes.
        /// </summary>
        public void Init(ArmyControlV2 armyControlV2, FightData fightData)
        {
            this.fightData = fightData;
            this.fightData.curMoveSpeedProp.changeSignal += OnCurMoveSpeedChanged;

            InitView();
        }

        /// <summary>
        /// Undoes the move-speed subscription made in Init; it must run while fightData is still
        /// set.
        /// </summary>
        public void Clear()
        {
            fightData.curMoveSpeedProp.changeSignal -= OnCurMoveSpeedChanged;
        }




        /// <summary>
        /// Only forwards to the OnStartFinish hook, which does nothing in this class.
        /// </summary>
        public void mStart()
        {
             OnStartFinish();
        }



        /// <summary>
        /// While paused, the state machine is frozen; otherwise the current state's Reason runs
        /// before its Act on every tick.
        /// </summary>
        public virtual void mUpdate()
        {
            if (paused)
            {
                return;
            }

            fsm.curState.Reason();
            fsm.curState.Act();
        }

        /// <summary>
        /// Unity calls this when the object is destroyed; it forwards to the OnDestroyFinish hook.
        /// </summary>
        void OnDestroy()
        {
            OnDestroyFinish();
        }

        /// <summary>
        /// The factory chooses the state set from the current map type. The first array element
        /// becomes the initial state and the others are added after it, so array order decides
        /// where the unit starts.
        /// </summary>
        public virtual void MakeFSM()
        {
            FsmState[] fsmArray = Util.NormalControlFactory.SpawnFsmArray(
                GameMain.Instance.dataPool.shareFightData.curMapType, this);
            fsm = new FsmMgr();
            for (int i = 0; i < fsmArray.Length; i++)
            {
                if (i == 0)
                {
                    fsm.AddInitState(fsmArray[i]);
                }
                else
                {
                    fsm.AddState(fsmArray[i]);
                }
            }
        }

        /// <summary>
        /// States are matched by enum name string. Once the unit is in deadState, every request is
        /// ignored, so death is final through this method.
        /// </summary>
        public void SwitchState(NormalControlStateID targetState)
        {
            if (fsm == null)
            {
                JNDebugger.Debugger.LogError(this.transform.name + " this.fsm == null ");
            }


            if (fsm.curStateName == NormalControlStateID.deadState.ToString())
            {
                return;
            }

            fsm.SwitchState(targetState.ToString());
        }

           
        /// <summary>
        /// Only acts when the unit is already in attackState; otherwise it logs an error and the
        /// enemy is not changed. The steps run in order: flag the state, notify a hero state, store
        /// the enemy, trigger weiKuaiBuPo, let the enemy react, then store the attack function.
        /// </summary>
        public void SetEnemy(NormalControl curEnemy, SkillStartEffectFunc attackFunction,
            bool isNowArmySearchThenAttack)
        {
            if (curStateID == NormalControlStateID.attackState)
            {
                var temp = fsm.curState as AttackSoliderStateV4;
                temp.isNowArmySearchThenAttack = isNowArmySearchThenAttack;
                if (temp is AttackHeroStateV4)
                {
                    ((AttackHeroStateV4)temp)._OnNowArmySearchThenAttack();
                }


                this.curEnemy = curEnemy;
                BuffUnit b;
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.weiKuaiBuPo, out b))
                {
                    var buff = (Buff_2048_Unit) b;
                    buff.OnEffect();
                }

                // Lets the chosen target retarget this attacker through its own IsNeedSwitchEnemy
                // check.
                this.curEnemy.OnBeSelectAsTarget(this);
                this.attackFunction = attackFunction;
            }
            else
            {
                Debugger.LogError("this ? " + curStateID);
            }
        }

        public void SwitchToFinishState()
        {
            SwitchState(NormalControlStateID.finishState);
        }

        /// <summary>
        /// Sets the flag that mUpdate checks, then pauses steering and animation; steering must
        /// exist.
        /// </summary>
        public override void PauseGame()
        {
            paused = true;

            steering.Pause();
            animatorMgr.Pause();
        }

        /// <summary>
        /// Reverses PauseGame: the flag is cleared and steering and animation resume.
        /// </summary>
        public override void ResumeGame()
        {
            paused = false;

            steering.Resume();
            animatorMgr.Resume();
        }

        /// <summary>
        /// Dead units ignore forced hits. A forced hit carries no attacker and attribute none, so
        /// BeAttacked skips all protective buffs, and forceSource is not forwarded.
        /// </summary>
        public void BeForceAttacked(float damage, ForceSource forceSource)
        {
            if (curStateID == NormalControlStateID.deadState)
            {
                return;
            }

            BeAttacked(null, ShuXingType.none, DamageType.forceDamage, damage);
        }

        /// <summary>
        /// Each add_hp_2 buff heals hpLimit times its first parameter. With hpLimit 1000 and
        /// parameter "0.05", each buff adds 50, so two buffs add 100.
        /// </summary>
        public void OnMissWhenBeNormalAttack()
        {
            List<BuffUnit> list;
            if (Singleton<BuffMgr>.Instance.DetectBuff(this, BuffType.add_hp_2, out list))
            {
                foreach (BuffUnit bt in list)
                {
                    // Invariant culture makes "0.05" parse the same way whatever the device locale
                    // is.
                    var hpAdd = fightData.hpLimit * float.Parse(bt.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                    fightData.curhp += hpAdd;
                }
            }

            mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                isFacingRight, PopEntryType.shanbi);

            if (whenBeNoramlAttackYouMiSS != null)
            {
                whenBeNoramlAttackYouMiSS();
            }
        }

        /// <summary>
        /// The parameter fightData is the attacker's PropertyMgr and shadows the field, which
        /// belongs to the victim. The args become (attacker data, multiplyState), and OnNormalHurt
        /// relies on that order when it reads args[1]. Unlike the other entry points, there is no
        /// dead-state check here.
        /// </summary>
        public virtual float BeNormalAttacked(BaseControl hurt, PropertyMgr fightData,
            BeAttackedSource beAttackedSource,
            SkillManager.CurMultiplyState multiplyState, float damage)
        {
            return BeAttacked(hurt, fightData.GetProp<ShuXingType>(BaseFightProp.shuXing_Type).Value,
                DamageType.normalDamage, damage,
                fightData, multiplyState);
        }

//技能伤害
        public void BeSkillAttacked(BaseControl hurt, PropertyMgr fightData, float damage, ShuXingType shuxingType)
        {
            // Skill hits on a dead unit are dropped. The args carry only the attacker data, and
            // OnSkillHurt does not read them.
            if (curStateID == NormalControlStateID.deadState)
            {
                return;
            }

            BeAttacked(hurt, shuxingType, DamageType.skillDamage, damage, fightData);
        }

        /// <summary>
        /// Dead units get no healing; the OnBeSkillTreat hook runs before curhp increases.
        /// </summary>
        public void BeSkillTreat(BaseControl hurt, PropertyMgr fightData, float treat)
        {
            if (curStateID == NormalControlStateID.deadState)
            {
                return;
            }


            OnBeSkillTreat(treat);

            this.fightData.curhp += treat;
        }

        /// <summary>
        /// Core damage pipeline. For non-force damage, protective buffs are checked in a fixed
        /// order, and the first one that absorbs the hit returns 0, so later checks are skipped.
        /// After that come the freeze amplification, the low-level reduction, the HP subtraction,
        /// the kill credit, the reflection and OnBeHurt. The method returns the final damage, or 0
        /// when the hit is absorbed.
        /// </summary>
        private float BeAttacked(BaseControl hurt, ShuXingType shuxingType, DamageType damageType, float damage,
            params object[] args)
        {
            BuffUnit buff;
            if (damageType != DamageType.forceDamage)
            {
                // sheguang absorbs the whole hit, fires its effect and shows the immunity popup.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.sheguang, out buff))
                {
                    Buff_2017_Unit unit = (Buff_2017_Unit) buff;
                    unit.OnEffect();
                    WhenYouMianyi();

                    return 0;
                }

                // The immunity popup appears whenever the at buff is present, even when the hit
                // gets through. Hits below hpLimit times the parameter are dropped: with hpLimit
                // 2000 and 0.1, a 150 hit returns 0 while a 250 hit continues.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.at, out buff))
                {
                    WhenYouMianyi();
                    if (damage < fightData.hpLimit * float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture))
                    {
                        return 0;
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.at, out buff))
                {
                    if (damage < fightData.hpLimit * float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture))
                    {
                        return 0;
                    }
                }

                //保命
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.dixian, out buff))
                {
                    var c = float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                    var d = fightData.hpLimit * c;

                    damage = Mathf.Min(d, damage);

                    buff.OnEffect();
                }

                // Only shiti attribute hits are reduced: with parameter 0.2, 100 becomes 80.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.reduce_hurt, out buff))
                {
                    if (shuxingType == ShuXingType.shiti)
                    {
                        damage *= (1 - float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                
                // Same reduction, but only for hits with attribute none.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.reduce_hurt_1, out buff))
                {
                    if (shuxingType == ShuXingType.none)
                    {
                        damage *= (1 - float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                
                // mianyi_1 blocks shiti hits and mianyi_2 blocks none hits, while mianyi_3 blocks
                // every non-force hit.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.mianyi_1, out buff))
                {
                    if (shuxingType == ShuXingType.shiti)
                    {
                        WhenYouMianyi();
                        return 0;
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.mianyi_2, out buff))
                {
                    if (shuxingType == ShuXingType.none)
                    {
                        WhenYouMianyi();
                        return 0;
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.mianyi_3, out buff))
                {
                    WhenYouMianyi();
                    return 0;
                }

                // The shield absorbs the hit only if its value covers the whole hit. Otherwise it
                // is emptied and the full damage still passes: with a shield of 50 and a hit of
                // 80, the shield drops to 0 and 80 is taken.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.hudun, out buff))
                {
                    Buff_2016_Unit unit = (Buff_2016_Unit) buff;
                    if (unit.curValue >= damage)
                    {
                        unit.curValue -= damage;
                        WhenYouMianyi();
                        return 0;
                    }

                    unit.curValue = 0;
                }

                // masui stores the damage in curCollectHurt instead of applying it.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.masui, out buff))
                {
                    var unit = (Buff_2022_Unit) buff;
                    unit.curCollectHurt += damage;
                    WhenYouMianyi();
                    return 0;
                }
            }


            // Runs for every damage type, force included. The hit is multiplied by 1 + addRate
            // (0.5 turns 100 into 150), and the debuff is then cancelled, so only one hit is
            // amplified.
            if (Singleton<DebuffMgr>.Instance.DetectSingleDeBuff(this, DeBuffType.freeze, out DeBuffUnit deb))
            {
                var unit = (Debuff_2032_Unit) deb;
                damage *= (1 + unit.addRate);
                unit.Cancel(BaseUnit.FinishCause.noUse);
            }


            // In event and military battles, left-side units take one fifth of the damage while
            // the role level is 20 or lower: 150 becomes 30.
            if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == BattleType.BATTLE_EVENT ||
                GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == BattleType.BATTLE_MILITARY)
            {
                if (fightData.side_Type == SideType.Left && GameMain.Instance.dataPool.roleInfo.level <= 20)
                {
                    damage /= 5;
                }
            }
            

            // The as-cast yields null for any attacker that is not a MotherShipProxyControl,
            // including null force attackers, so only those ships get kill credit.
            fightData.curhp -= damage;
            if (fightData.curhp <= 0)
            {
                var motherShip = hurt as MotherShipProxyControl;
                if (motherShip != null)
                {
                    motherShip.killNum++;
                }
            }

            //返伤计算
            if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.fanshang, out buff))
            {
                var unit = (Buff_2024_Unit) buff;
                unit.CusTomEffect(hurt, damageType, damage);
            }

            // Listeners and popups see the damage after every adjustment above.
            OnBeHurt(damageType, damage, args);

            return damage;
        }

        /// <summary>
        /// ToList copies the owned units first, so cancelling does not iterate buffUnits directly;
        /// only types that isNeedClear accepts are cancelled.
        /// </summary>
        public virtual void ClearBuff()
        {
            var list =
                Singleton<BuffMgr>.Instance.buffUnits.Where(t => t.owner == this).ToList();
            list.ForEach(t =>
            {
                if (Singleton<BuffMgr>.Instance.isNeedClear(t.buff.buffType))
                {
                    t.Cancel(BaseUnit.FinishCause.byclear);
                }
            });
        }

        /// <summary>
        /// Forwards to BuffMgr with this unit as the owner.
        /// </summary>
        public virtual void AddBuff(SkillBuffEffectParamters buff)
        {
            Singleton<BuffMgr>.Instance.AddBuff(this, buff);
        }

        /// <summary>
        /// Same filtering as ClearBuff, applied to debuffs.
        /// </summary>
        public virtual void ClearDebuff()
        {
            var list =
                Singleton<DebuffMgr>.Instance.debuffUnits.Where(t => t.owner == this).ToList();

            list.ForEach(t =>
            {
                if (Singleton<DebuffMgr>.Instance.isNeedClear(t.deBuff.deBuffType))
                {
                    t.Cancel(BaseUnit.FinishCause.byclear);
                }
            });
        }
        
        /// <summary>
        /// Shows the immunity popup at the hpChangeSpawnPos child, oriented by the current facing.
        /// </summary>
        private void WhenYouMianyi()
        {
            mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                isFacingRight, PopEntryType.shanghaiMianyi);
        }

        /// <summary>
        /// For debuff types that isNeedClear accepts, a mianyi_4 buff gives a chance to resist,
        /// using weights a and 1 - a. When Choose returns index 0, the buff's effect runs and the
        /// debuff is never added.
        /// </summary>
        public void AddDeBuff(SkillDebuffEffectParamters debuff)
        {
            BuffUnit buff;
            if (Singleton<DebuffMgr>.Instance.isNeedClear(debuff.deBuffType) &&
                Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.mianyi_4, out buff))
            {
                float a = float.Parse(buff.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                int index = SkillManager.Choose(a, 1 - a);
                if (index == 0)
                {
                    buff.OnEffect();
                    return;
                }
            }


            Singleton<DebuffMgr>.Instance.AddDeBuff(this, debuff);
        }

        /// <summary>
        /// Order matters here: the steering component must exist before SetMoveCallBack wires it.
        /// Its initial max speed comes from fightData, and later changes arrive through
        /// OnCurMoveSpeedChanged.
        /// </summary>
        public virtual void InitView()
        {
            MakeFSM();
          
            steering = this.gameObject.AddComponent<SteeringMgrV2>();
            steering.owner = this;
            steering.maxSpeed = fightData.curMoveSpeed;
            steering.lookAheadDistance = 2;
            steering.avoidRadius = 2;

            Util.NormalControlFactory.SetMoveCallBack(this, steering);

            // Reads the armyControlV2 field, which must already be set when this runs. Left-side
            // units are registered with true and all others with false.
            if (armyControlV2.armyData.sideType == SideType.Left)
            {
                mDataPool.Instance.battleBothHpModel.AddPlay(true, this, fightData.hpLimit,
                    fightData.curhp);
            }
            else
            {
                mDataPool.Instance.battleBothHpModel.AddPlay(false, this, fightData.hpLimit,
                    fightData.curhp);
            }
            
            // When the level ends, each subscribed unit switches to finishState; units already
            // dead stay dead because of SwitchState's guard.
            GameTools.AddDelegate(ref CurLevelManager.current.levelToEndSignal, SwitchToFinishState,
                "SwitchToFinishState", GetType());
        }

        /// <summary>
        /// The order is the base limit for dead or living units plus index times LayerInterval, so
        /// index 3 sits three intervals above the base.
        /// </summary>
        public void UpdateView(bool isDeadView, int index)
        {
            int resOrder = (isDeadView ? GlobalFightConfig.DeadLimit : GlobalFightConfig.NormalLimit) +
                           index * GlobalFightConfig.LayerInterval;

            layerMgr.SetBaseRenderOrder(resOrder);
        }


        /// <summary>
        /// Overwrites the renderer color with white at half alpha for invisibility, or opaque white
        /// otherwise, which discards any previous tint.
        /// </summary>
        public virtual void SetAlpha(bool isYinShen, SetAlpha_Source source)
        {
            SpriteRenderer sp = transform.Find("graphic/renderer").GetComponent<SpriteRenderer>();
            sp.color = !isYinShen ? new Color(1, 1, 1, 1) : new Color(1, 1, 1, 0.5f);
        }

        /// <summary>
        /// Shrinking saves the current scale and tweens it to zero; restoring tweens back to the
        /// saved scale. A second shrink overwrites initScale, so if it starts mid-tween the smaller
        /// scale is saved.
        /// </summary>
        public virtual void SetViewScale(bool isFangZhu, float durationTime)
        {
            Transform trans = transform.Find("graphic");


            if (isFangZhu)
            {
                initScale = trans.localScale;
                DOTween.To(() => (Vector3Wrapper) trans.localScale, t => trans.localScale = (Vector3) t, Vector3.zero,
                    durationTime);
            }
            else
            {
                DOTween.To(() => (Vector3Wrapper) trans.localScale, t => trans.localScale = (Vector3) t, initScale,
                    durationTime);
            }
        }

        /// <summary>
        /// Empty hook called from mStart; subclasses override it.
        /// </summary>
        public virtual void OnStartFinish()
        {
        }

        /// <summary>
        /// Empty hook called from OnDestroy; subclasses override it.
        /// </summary>
        public virtual void OnDestroyFinish()
        {
        }

        /// <summary>
        /// 被攻击成为目标
        /// </summary>
        /// <param name="attacker"></param>
        public void OnBeSelectAsTarget(NormalControl attacker)
        {
            // Called by an attacker's SetEnemy; the retarget happens only when IsNeedSwitchEnemy
            // agrees.
            if (IsNeedSwitchEnemy(attacker))
            {
                curEnemy = attacker;
            }
        }

        /// <summary>
        /// Subscribed in Init; only the new value is applied to steering.
        /// </summary>
        public void OnCurMoveSpeedChanged(float initValue, float nowValue)
        {
            steering.maxSpeed = nowValue;
        }


        /// <summary>
        /// 用于技能附加的攻击效果
        /// </summary>
        /// <param name="curDamage"></param>
        /// <param name="realDamage"></param>
        public void OnNormalAttack(SkillManager.CurMultiplyState multiplyState, NormalControl hurter, float curDamage,
            float realDamage)
        {
            // A Luck hit runs the crit hook and then the normal on-hit effects, a Normal hit runs
            // only the on-hit effects, and a Miss does nothing.
            switch (multiplyState)
            {
                case SkillManager.CurMultiplyState.Luck:
                    OnLuckWhenNormalAttack(curDamage);
                    NotMisNormalAttack(hurter, curDamage, realDamage);
                    break;
                case SkillManager.CurMultiplyState.Normal:
                    NotMisNormalAttack(hurter, curDamage, realDamage);
                    break;
                case SkillManager.CurMultiplyState.Miss:
                    break;
            }
        }


        /// <summary>
        /// Effects this unit applies after landing a hit: healing from add_hp_3, debuffs on a
        /// living target, splash around the target, and add_atk_6 when real damage was dealt.
        /// </summary>
        public void NotMisNormalAttack(NormalControl hurter, float curDamage, float realDamage)
        {
            List<BuffUnit> list;
            if (Singleton<BuffMgr>.Instance.DetectBuff(this, BuffType.add_hp_3, out list))
            {
                foreach (BuffUnit bt in list)
                {
                    var buff = (Buff_1017_Unit) bt;
                    if (buff.DetectIsFire())
                    {
                        // Each firing add_hp_3 buff heals the full realDamage, so two firing buffs
                        // heal it twice.
                        fightData.curhp += realDamage;
                    }
                }
            }


            BuffUnit d;
            // On-hit debuffs need a living target. Each of the six buff types is checked on its
            // own, so several can apply in one hit; each one sets its target before OnEffect.
            if (hurter != null && hurter.curStateID != NormalControlStateID.deadState)
            {
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.gongjixuanyun, out d))
                {
                    var unit = (Buff_addDebuffUnit) d;
                    if (unit.canTrirgger())
                    {
                        unit.target = hurter;
                        unit.OnEffect();
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.gongjibiaoji, out d))
                {
                    var unit = (Buff_addDebuffUnit) d;
                    if (unit.canTrirgger())
                    {
                        unit.target = hurter;
                        unit.OnEffect();
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.gongjiranshao, out d))
                {
                    var unit = (Buff_addDebuffUnit) d;
                    if (unit.canTrirgger())
                    {
                        unit.target = hurter;
                        unit.OnEffect();
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.raoluan, out d))
                {
                    var unit = (Buff_addDebuffUnit) d;
                    if (unit.canTrirgger())
                    {
                        unit.target = hurter;
                        unit.OnEffect();
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.dongjie, out d))
                {
                    var unit = (Buff_addDebuffUnit) d;
                    if (unit.canTrirgger())
                    {
                        unit.target = hurter;
                        unit.OnEffect();
                    }
                }

                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.fushi, out d))
                {
                    Buff_addDebuffUnit unit = (Buff_addDebuffUnit) d;
                    if (unit.canTrirgger())
                    {
                        unit.target = hurter;
                        unit.OnEffect();
                    }
                }
            }

            //溅射
            if (hurter != null && hurter.curStateID != NormalControlStateID.deadState)
            {
                // The parameters are the cell counts in x and y and a damage rate. The box is
                // centered on the target: width xSpace × CELLSIZE_WIDTH, height ySpace × bevel
                // height × sin(ANGLE). Every unit from ReSide_AllUnits inside half of each extent
                // takes rate × curDamage as forced damage. With rate 0.3 and curDamage 200, each
                // takes 60.
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.jianshe, out d))
                {
                    int xSpace = int.Parse(d.buff.paramters[0]);
                    int ySpace = int.Parse(d.buff.paramters[1]);

                    float rate = float.Parse(d.buff.paramters[2], System.Globalization.CultureInfo.InvariantCulture);

                    float finalDamage = rate * curDamage;
                    var tempList = SkillManager.ReSide_AllUnits(fightData.side_Type);

                    float w = xSpace * GlobalFightConfig.MapConfig.CELLSIZE_WIDTH;

                    float h = ySpace * (GlobalFightConfig.MapConfig.CELLSIZE_BEVEL_HEIGHT *
                                        Mathf.Sin(GlobalFightConfig.MapConfig.ANGLE * Mathf.Deg2Rad));


                    Vector3 center = hurter.transform.position;


                    for (int i = 0; i < tempList.Count; i++)
                    {
                        var u = tempList[i];

                        Vector3 p = u.transform.position;

                        if (Mathf.Abs(p.x - center.x) > w * 0.5f)
                            continue;

                        if (Mathf.Abs(u.transform.position.y - center.y) > h * 0.5f)
                            continue;


                        // Forced damage skips protective buffs, and BeForceAttacked drops dead
                        // units.
                        u.BeForceAttacked(finalDamage, ForceSource.jianShe);
                    }
                }
            }

            BuffUnit e;
            // add_atk_6 triggers only when the hit dealt positive real damage.
            if (realDamage > 0)
            {
                if (Singleton<BuffMgr>.Instance.DetectSingleBuff(this, BuffType.add_atk_6, out e))
                {
                    e.OnEffect();
                }
            }
        }

        /// <summary>
        /// Each add_hp_1 buff heals hpLimit times its parameter, and then the crit popup is shown.
        /// </summary>
        public void OnLuckWhenNormalAttack(float curDamage)
        {
            List<BuffUnit> list;
            if (Singleton<BuffMgr>.Instance.DetectBuff(this, BuffType.add_hp_1, out list))
            {
                foreach (BuffUnit bt in list)
                {
                    var hpAdd = fightData.hpLimit * float.Parse(bt.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                    fightData.curhp = fightData.curhp + hpAdd;
                }
            }

            mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                isFacingRight, PopEntryType.baoji);
        }

        /// <summary>
        /// The popup shows the absolute damage truncated to an int, so 12.7 shows 12; zero damage
        /// shows nothing.
        /// </summary>
        private void OnForceHurt(float damage, params object[] args)
        {
            if (Mathf.Abs(damage) > 0)
            {
                mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                    isFacingRight,
                    PopEntryType.beNormalAttacked, (int) Mathf.Abs(damage));
            }
        }

        /// <summary>
        /// Same popup rule as OnForceHurt, using the skill-hit popup type.
        /// </summary>
        private void OnSkillHurt(float damage, params object[] args)
        {
            if (Mathf.Abs(damage) > 0)
            {
                mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                    isFacingRight,
                    PopEntryType.beSkillAttacked, (int) Mathf.Abs(damage));
            }
        }

        /// <summary>
        /// Expects args[1] to be the CurMultiplyState set up by BeNormalAttacked. Luck shows the
        /// crit hit popup and Normal the plain one, while Miss or any other value only logs an
        /// error.
        /// </summary>
        private void OnNormalHurt(float damage, params object[] args)
        {
            SkillManager.CurMultiplyState multiplyState = (SkillManager.CurMultiplyState) args[1];

            switch (multiplyState)
            {
                case SkillManager.CurMultiplyState.Luck:
                    if (Mathf.Abs(damage) > 0)
                    {
                        mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                            isFacingRight,
                            PopEntryType.beNormalBaoJiAttacked, (int) Mathf.Abs(damage));
                    }

                    break;

                case SkillManager.CurMultiplyState.Normal:
                    if (Mathf.Abs(damage) > 0)
                    {
                        mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                            isFacingRight,
                            PopEntryType.beNormalAttacked, (int) Mathf.Abs(damage));
                    }

                    break;
                case SkillManager.CurMultiplyState.Miss:
                default:
                    Debugger.LogError(" this >>>>>>>>>>>>>>> " + multiplyState);
                    break;
            }
        }

        /// <summary>
        /// Only normal and skill hits reach this, so splash and other forced hits never trigger
        /// biaoJi marks; every mark on the unit fires.
        /// </summary>
        private void OnNotForceHurt(float damage, params object[] args)
        {
            //标记特殊
            if (Singleton<DebuffMgr>.Instance.DetectDeBuff(this, DeBuffType.biaoJi, out List<DeBuffUnit> list))
            {
                list.ForEach(t => { t.OnEffect(); });
            }
        }

        /// <summary>
        /// beHurtSignal fires before the popups for every damage type; Miss has no case and gets
        /// only the signal.
        /// </summary>
        public void OnBeHurt(DamageType damageType, float damage, params object[] args)
        {
            if (beHurtSignal != null)
            {
                beHurtSignal(damage);
            }


            switch (damageType)
            {
                case DamageType.forceDamage:
                    OnForceHurt(damage, args);
                    break;
                case DamageType.normalDamage:
                    OnNormalHurt(damage, args);
                    OnNotForceHurt(damage, args);
                    break;
                case DamageType.skillDamage:
                    OnSkillHurt(damage, args);
                    OnNotForceHurt(damage, args);
                    break;
            }
        }


        /// <summary>
        /// Empty hook that BeSkillTreat calls before adding HP.
        /// </summary>
        public void OnBeSkillTreat(float treat)
        {
        }

        /// <summary>
        /// Raised by OnAfterAddHp with the old and new HP.
        /// </summary>
        public Callback<float, float> addHpSignal;

        public void OnAfterReduceHp(float initValue, float _curHp)
        {
        }

        /// <summary>
        /// The popup shows the truncated gain: going from 120.6 to 200 shows 79.
        /// </summary>
        public void OnAfterAddHp(float initValue, float _curHp)
        {
            if (addHpSignal != null)
                addHpSignal(initValue, _curHp);

            mPopEntryManagerV2.Instance.AddEntry(transform.Find("hpChangeSpawnPos").position,
                isFacingRight,
                PopEntryType.beSkillTreat, (int) (_curHp - initValue));
        }

        public void OnAfterChangeHp(float initValue, float _curHp)
        {
        }


        /// <summary>
        /// Returns true only when both units use targetAI, this unit is attacking an enemy, and
        /// that enemy is not targeting it back. For example, if B fights C while C targets someone
        /// else, an attack from A makes B switch to A.
        /// </summary>
        public bool IsNeedSwitchEnemy(NormalControl attacker)
        {
            if (fightData.ai_Type == AIType.targetAI && attacker.fightData.ai_Type == AIType.targetAI)
            {
                if (fsm.curStateName == NormalControlStateID.attackState.ToString() && curEnemy != null)
                {
                    if (curEnemy.curEnemy != this)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
