/*
 * Runs one army group in battle. It holds the group's hero and soldier controls, spawns and places
 * them in Init, and on each tick runs the group state machine before ticking each living unit in
 * shuffled order. Every unit's destroySignal is wired to RemoveFighter, which marks the army dead
 * and raises the army's own destroySignal once both the hero and all soldiers are gone. kengWei
 * lists the armies engaged with this one, and CanBeAttack caps how many of each AI type it may
 * hold. Init must run first, since it builds the FSM and ThreatMgr through InitView; mStart
 * follows, then mUpdate every frame from ArmyManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using JNDebugger;
using CyraNia.Resource;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 负责此阵组移动,攻击的控制器。
    /// </summary>
    public class ArmyControlV2 : BaseControl
    {
        /// <summary>
        /// Init reads this field's sideType for ArmyMap placement and hero facing, so it has to be
        /// set before Init; Init's parameter of the same name only chooses the left or right shared
        /// data.
        /// </summary>
        public SideControl sideControl;
        /// <summary>
        /// Created and initialised in InitView through AddComponent, so mStart fails if Init has
        /// not run.
        /// </summary>
        public ThreatMgr threatMagr;

        public float waitShowTime;
        private Vector3 _messCenter;

        /// <summary>
        /// Recomputed on every read as the mean world position of all units in nomalControlList,
        /// hero included; _messCenter is only scratch space. Units at x = 0 and x = 4 give x = 2.
        /// Callers need at least one unit, because the sum is divided by the count.
        /// </summary>
        public Vector3 messCenter
        {
            get
            {
                _messCenter = Vector3.zero;
                for (int i = 0; i < nomalControlList.Count; i++)
                {
                    _messCenter += nomalControlList[i].transform.position;
                }
                return _messCenter / nomalControlList.Count;
            }
        }

        /// <summary>
        /// Holds the hero as well as the soldiers; soliderControlList holds soldiers only.
        /// </summary>
        public List<NormalControl> nomalControlList = new List<NormalControl>();//整队士兵的控制器队列
        /// <summary>
        /// Armies added through AddKengWei; CanBeAttack counts its entries per AI type.
        /// </summary>
        public List<ArmyControlV2> kengWei = new List<ArmyControlV2>();
        /// <summary>
        /// Army this group is fighting; IsEnemyArmyAlive decides whether it is still a valid
        /// target.
        /// </summary>
        public ArmyControlV2 curArmyEnemy;
        public ArmyData armyData;
        public bool isChargeSkillToAttackState;
        public SkillDataV2 chargeSkillData;

        /// <summary>
        /// While true, RemoveFighter leaves the army alive even after its last unit is removed.
        /// </summary>
        public bool isReborningHero;
        /// <summary>
        /// Raised by RemoveFighter when the army dies; ArmyManager hooks RemoveArmyUpdateFunction
        /// here so the army leaves its update list.
        /// </summary>
        public Callback<ArmyControlV2> destroySignal;
        /// <summary>
        /// isDead, isYinShen and isFangZhu each make IsEnemyArmyAlive report this army as not
        /// targetable.
        /// </summary>
        public bool isDead = false;
        public bool isYinShen;
        public bool isFangZhu;

        /// <summary>
        /// 这个阵组的英雄Control
        /// </summary>
        public HeroControl heroControl;

        /// <summary>
        /// Relies on the side type casting to 0 or 1, matching the order in which ArmyManager.Awake
        /// fills sides, so 1 - index picks the opposite side.
        /// </summary>
        public SideControl enemySide
        {
            get
            {
                return ArmyManager.Current.sides[1 - (int)armyData.sideType];
            }
        }

        /// <summary>
        /// Soldiers only; RemoveFighter uses its count to tell when the last soldier is gone.
        /// </summary>
        public List<NormalControl> soliderControlList = new List<NormalControl>();
        /// <summary>
        /// Needs Init first: the threat manager and FSM both come from InitView. The army starts
        /// searching before its units start.
        /// </summary>
        public void mStart()
        {
            threatMagr.mStart();
            SwitchState(ArmyStateID.searchEnemyArmy);
            StartUnitLogic();
        }
        private void StartUnitLogic()
        {
            for (int i = nomalControlList.Count - 1; i >= 0; i--)
            {
                NormalControl tempUnit = nomalControlList[i];
                tempUnit.mStart();
            }
        }
        /// <summary>
        /// Each of the three early returns skips both the army FSM and every unit update for this
        /// frame.
        /// </summary>
        public void mUpdate()
        {
            /// 等着英雄执行完主动技能才会执行行为状态
            if (heroControl != null && heroControl.start_trigger_skill != null)
            {
                return;
            }

            // A summoned army does nothing until its creation finishes.
            if (this.armyData.isCreateByZhaoHuanSkill && this.armyData.isCreating)
            {
                return;
            }

            if (paused)
            {
                return;
            }

            // Reason runs before Act so that any transition chosen this frame takes effect before
            // the state acts.
            fsm.curState.Reason();
            fsm.curState.Act();
            // Units update after the army FSM, so they see this frame's army state.
            UpdateUnitsLogic();
        }
        private void UpdateUnitsLogic()
        {
            // ToArray copies the list, so a unit removed through RemoveFighter during the loop
            // does not disturb the iteration. Shuffling keeps any unit from always acting first.
            // Destroyed or dead units are skipped.
            NormalControl[] unitsArray = Util.ShuffleArray<NormalControl>(nomalControlList.ToArray());
            for (int i = unitsArray.Length - 1; i >= 0; i--)
            {
                NormalControl tempUnit = unitsArray[i];
                if (tempUnit != null && tempUnit.curStateID != NormalControlStateID.deadState)
                {
                    tempUnit.mUpdate();
                }
            }
        }
        /// <summary>
        /// With needAutoCreateUnits false, only InitView runs. Otherwise hero and soldier data are
        /// taken from the shared fight data by armyData.index. Controls that were pre-created and
        /// found by name are reused, and the rest are spawned. All of them are then placed through
        /// ArmyMap, initialised, and linked back to their data through owner.
        /// </summary>
        public void Init(SideControl sideControl, ArmyData armyData, bool needAutoCreateUnits)
        {
            this.armyData = armyData;
            if (needAutoCreateUnits)
            {
                //初始化英雄和士兵数据
                Dictionary<int, HeroData> heroDatas = sideControl.sideType==SideType.Left?
                    GameMain.Instance.dataPool.shareFightData.leftHeros:
                    GameMain.Instance.dataPool.shareFightData.rightHeros;
                Dictionary<int, List<FightData>> soliderDatas = sideControl.sideType == SideType.Left ?
                    GameMain.Instance.dataPool.shareFightData.leftSoliders :
                    GameMain.Instance.dataPool.shareFightData.rightSoliders;

                // Dictionary indexing throws KeyNotFoundException when the index has no entry, so
                // both tables need data for every army index.
                HeroData heroData = heroDatas[armyData.index];
                List<FightData> thisKengWeiSoliders = soliderDatas[armyData.index];
                //确定此士兵合理的位置 MotherShipControl 控制
                ArmyMap armyMap = ArmyMap.Create(this,this.sideControl.sideType, thisKengWeiSoliders.Count);



                //spawn Hero
                if (heroControl == null)
                {
                    // The hero is spawned here only when PreCreateHeroControl has not already made
                    // it.
                    SpawnHeroControl(heroData.heroId,this.sideControl.sideType == SideType.Left ? true : false);
                }
                // Replaces the parking height set in SpawnHeroControl with the real position.
                heroControl.transform.position = armyMap.AssignPosForHero(this.sideControl.sideType).pos;
                heroControl.Init(this, heroData);
                heroData.owner = heroControl;
                heroControl.reBornSign = false;
                if (isFangZhu)
                {
                    heroControl.SetViewScale(false, 0.1f);
                }
                // In the new-battle-guide start state, soldiers are created only when
                // needNewGuideSolider is set; in every other state they are always created.
                if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.newBattleGuidefightStart.ToString())
                {
                    //spawn Soliders
                    for (int i = 0; i < thisKengWeiSoliders.Count; i++)
                    {
                        FightData tempFightData = thisKengWeiSoliders[i];
                        // Find runs at once, so the captured i is the current index. The name
                        // matches the armyName:index pattern SpawnSoliderControl gives, so a
                        // soldier made earlier by PreCreateSolider is reused instead of spawned
                        // again.
                        NormalControl tempNormalControl = nomalControlList.Find((NormalControl t) => { return t.name == base.name + ":" + i; });
                        if (tempNormalControl == null)
                        {
                            tempNormalControl = SpawnSoliderControl(i, tempFightData.bingzhongId, this.armyData.sideType == SideType.Left ? true : false);
                        }
                        tempNormalControl.transform.position = armyMap.AssignPosForSolider(this.sideControl.sideType, i).pos;
                        tempNormalControl.Init(this, tempFightData);
                        tempFightData.owner = tempNormalControl;
                    }
                }
                else
                {
                    if (GameMain.Instance.needNewGuideSolider)
                    {
                        for (int i = 0; i < thisKengWeiSoliders.Count; i++)
                        {
                            FightData tempFightData = thisKengWeiSoliders[i];
                            NormalControl tempNormalControl = nomalControlList.Find((NormalControl t) => { return t.name == base.name + ":" + i; });
                            if (tempNormalControl == null)
                            {
                                tempNormalControl = SpawnSoliderControl(i, tempFightData.bingzhongId, this.armyData.sideType == SideType.Left ? true : false);
                            }
                            tempNormalControl.transform.position = armyMap.AssignPosForSolider(this.sideControl.sideType, i).pos;
                            tempNormalControl.Init(this, tempFightData);
                            tempFightData.owner = tempNormalControl;
                        }
                    }

                }
            }
            // Runs in both branches, so the FSM, ThreatMgr and level-end subscription exist even
            // when no units are created here.
            InitView();
        }

        /// <summary>
        /// Each call adds another ThreatMgr component and another level-end subscription.
        /// </summary>
        public virtual void InitView()
        {
            MakeFSM();
            threatMagr = gameObject.AddComponent<ThreatMgr>();
            threatMagr.Init(this);
            CurLevelManager.current.levelToEndSignal += new Callback(SwtichToGameOver);
        }

        /// <summary>
        /// Expected args are side type, row, column and hero config id. An army named row:col must
        /// exist on that side, because the Find result is used without a check.
        /// </summary>
        public static void PreCreateHeroControl(object[] args)
        {
            SideType sieType = (SideType)args[0];
            int row = (int)args[1];
            int col = (int)args[2];
            int configHeroId = (int)args[3];
            ArmyControlV2 army = ArmyManager.Current.sides[(int)sieType].allArmyList.Find((ArmyControlV2 t) => { return t.name == row + ":" + col; });
            army.SpawnHeroControl(configHeroId, sieType == SideType.Left ? true : false);
        }

        /// <summary>
        /// Expected args are side type, row, column, soldier index and bingZhong id. The index
        /// becomes the name suffix that Init later looks up.
        /// </summary>
        public static void PreCreateSolider(object[] args)
        {
            SideType sieType = (SideType)args[0];
            int row = (int)args[1];
            int col = (int)args[2];
            int index = (int)args[3];
            int bingZhongId = (int)args[4];
            ArmyControlV2 army = ArmyManager.Current.sides[(int)sieType].allArmyList.Find((ArmyControlV2 t) => { return t.name == row + ":" + col; });
            army.SpawnSoliderControl(index, bingZhongId, sieType == SideType.Left ? true : false);
        }

        /// <summary>
        /// Instantiates the hero model, names and faces it, sets its side's health-bar sprite, and
        /// registers it with this army and with ArmyManager. It then logs how long the creation
        /// took.
        /// </summary>
        public HeroControl SpawnHeroControl(int heroId, bool isLeft)
        {
            float startTime = Time.realtimeSinceStartup;
            GameObject model = UnitySingleton<ResourcesInstantiateManager>.Instance.InstantiateModel(heroId, isLeft,AppConst.ResourceInstantiateDestroyTimeType.Time_5);
            // Parked at y = 10000 until Init assigns the position from ArmyMap.
            model.transform.position = Vector3.up * 10000f;
            // The name is armyName:heroId:configName. The config lookup dereferences the Find
            // result, so heroId must exist in the hero config pool.
            model.transform.name = GameTools.GetArrStringToString(new string[] { name, ":", heroId + "", ":", Singleton<StaticDataPool>.Instance.configHeroPool._datapool.Find((ConfigHeroVo t) => { return t.id == heroId; }).name });
            HeroControl heroControl = model.GetComponent<HeroControl>();
            heroControl.isFacingRight = isLeft ? true : false;
            string hpImgName = isLeft ? "蓝色血条" : "小血条";
            Sprite hpSprite = GameTools.LoadSpriteByPtah(GameTools.GetArrStringToString(new string[] { ResourcePath.Model.Hero.preTopPath,"/", hpImgName }), hpImgName);
            // The prefab must have a child at topHUD_bg/text with a SpriteRenderer.
            heroControl.transform.Find("topHUD_bg/text").transform.GetComponent<SpriteRenderer>().sprite = hpSprite;
            heroControl.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f,-0.03f,0f);
            heroControl.armyControlV2 = this;
            Debugger.Log(GameTools.GetArrStringToString(new string[]{ "IsLeft",isLeft.ToString(), "Create HeroContorl" + heroControl.name }));
            this.heroControl = heroControl;
            // The hero goes into nomalControlList only, not soliderControlList, and RemoveFighter
            // depends on that split to tell hero from soldiers.
            nomalControlList.Add(heroControl);
            GameTools.AddDelegate(ref heroControl.destroySignal,new Callback<NormalControl>(RemoveFighter), "RemoveFighter", GetType());
            // Puts the unit in ArmyManager.normalList, which UpdateOrder sorts for render order.
            ArmyManager.Current.AddUpdateFunction(heroControl);
            heroControl.animatorMgr.SetAnimationClip(AnimationClipNameEnum.stand);
            float endTime = Time.realtimeSinceStartup;
            Debugger.Log(GameTools.GetArrStringToString(new string[] { "创建",model.transform.name,"和初始化共用时", (endTime - startTime)+"" }));
            return heroControl;
        }

        /// <summary>
        /// Loads the soldier resource for this army's side, delegates to the overload below, and
        /// logs the elapsed time.
        /// </summary>
        public NormalControl SpawnSoliderControl(int index,int bingZhongId,bool isLeft)
        {
            float startTime = Time.realtimeSinceStartup;
            ResourceUnit ru = Singleton<CurLevelResPool>.Instance.LoadSoliderRes(this.sideControl.sideType, bingZhongId);
            NormalControl normalControl = SpawnSoliderControl(index, ru, isLeft);
            float endTime = Time.realtimeSinceStartup;
            Debugger.Log("创建" + ru.mPath + "和初始化共用时" + (endTime - startTime));
            return normalControl;
        }

        public NormalControl SpawnSoliderControl(int index, ResourceUnit targetUnit, bool isLeft)
        {
            GameObject model = Instantiate(targetUnit.Asset) as GameObject;
            model.transform.position = Vector3.up * 10000f;
            // armyName:index is the key that Init and PreCreateSolider use to find this soldier
            // again.
            model.transform.name = GameTools.GetArrStringToString(new string[] { name, ":", index + "" });
            model.transform.parent = ArmyManager.Current.soliderPool;
            NormalControl soliderControl = model.GetComponent<NormalControl>();
            soliderControl.isFacingRight = isLeft ? true : false;
            soliderControl.armyControlV2 = this;
            this.soliderControlList.Add(soliderControl);
            this.nomalControlList.Add(soliderControl);
            GameTools.AddDelegate(ref soliderControl.destroySignal,new Callback<NormalControl>(RemoveFighter), "RemoveFighter", GetType());
            ArmyManager.Current.AddUpdateFunction(soliderControl);
            return soliderControl;
        }

        /// <summary>
        /// Called through each unit's destroySignal. The army dies only when the hero is null and
        /// no soldiers remain: if the hero dies first the army lives on its soldiers, and removing
        /// the last soldier afterwards marks it dead.
        /// </summary>
        public void RemoveFighter(NormalControl normalControl)
        {
            normalControl.destroySignal -= RemoveFighter;
            nomalControlList.Remove(normalControl);
            if (normalControl is HeroControl)
            {
                heroControl = null;
            }
            else
            {
                soliderControlList.Remove(normalControl);
            }
            if (heroControl == null && soliderControlList.Count == 0)
            {
                if (isReborningHero)
                {
                    // Nothing here checks again later, so an army left empty while its hero
                    // reborns stays not dead until another RemoveFighter call.
                    return;
                }
                this.isDead = true;
                // Removal through a new delegate works, because delegate equality compares target
                // and method.
                CurLevelManager.current.levelToEndSignal -= new Callback(SwtichToGameOver);
                if (destroySignal != null)
                {
                    destroySignal(this);
                }
            }
        }

        #region 坑位
        /// <summary>
        /// 判断即将到来的阵营能不能进攻
        /// </summary>
        bool canBeAttack;
        int curSameAIArmyNum;
        /// <summary>
        /// Counts the kengWei entries that share the attacker's AI type and compares the count with
        /// that type's limit in mDataPool. With a melee limit of 2 and two JinZhang armies already
        /// listed, a third JinZhang attacker gets false. A YuanCheng attacker is checked against
        /// its own limit. Any other AI type gets false.
        /// </summary>
        public bool CanBeAttack(ArmyControlV2 readyAttackArmy)
        {
            canBeAttack = false;
            // Both fields are reset on every call, so they carry nothing between calls.
            curSameAIArmyNum = 0;

            // 召唤的部队没有生成出来目标不能锁它，其次它的死亡回调执行，不然不会切换状态
            if (readyAttackArmy.armyData.isCreateByZhaoHuanSkill && readyAttackArmy.armyData.isCreating)
            {
                return false;
            }

            switch (readyAttackArmy.armyData.ai_Type)
            {
                case AIType.JinZhang:
                    curSameAIArmyNum = kengWei.Where((ArmyControlV2 t) => { return t.armyData.ai_Type == AIType.JinZhang; }).ToList().Count;
                    if (curSameAIArmyNum < mDataPool.Instance.cur_JinZhan_KengWei)
                    {
                        canBeAttack = true;
                    }
                    break;
                case AIType.YuanCheng:
                    curSameAIArmyNum = kengWei.Where((ArmyControlV2 t) => { return t.armyData.ai_Type == AIType.YuanCheng; }).ToList().Count;
                    if (curSameAIArmyNum < mDataPool.Instance.cur_YuanCheng_KengWei)
                    {
                        canBeAttack = true;
                    }
                    break;
            }
            return canBeAttack;
        }


        /// <summary>
        /// A duplicate is only logged, never added twice.
        /// </summary>
        public void AddKengWei(ArmyControlV2 army)
        {
            if (!kengWei.Contains(army))
            {
                kengWei.Add(army);
            }
            else
            {
                Debugger.Log("this ?!" + army.name);
            }
        }
        /// <summary>
        /// A missing army is only logged.
        /// </summary>
        public void RemoveKengWei(ArmyControlV2 army)
        {
            if (kengWei.Contains(army))
            {
                kengWei.Remove(army);
            }
            else
            {
                Debugger.Log("this ?!" + army.name);
            }
        }
        #endregion
   #region  --FSM
        /// <summary>
        /// The factory builds the state set for the current map type; the first state becomes the
        /// initial one and the rest are added in order.
        /// </summary>
        public void MakeFSM()
        {
            FsmState[] statesInstances = Util.ArmyControlFsmFactory.SpawnFsmArray(GameMain.Instance.dataPool.shareFightData.curMapType, this);
            fsm = new FsmMgr();
            for (int i = 0; i < statesInstances.Length; i++)
            {
                if (i == 0)
                {
                    fsm.AddInitState(statesInstances[i]);
                    continue;
                }
                fsm.AddState(statesInstances[i]);
            }
        }

        /// <summary>
        /// Parses the FSM's state name back into the enum. Every state name must match an
        /// ArmyStateID member, since SwitchState also goes through ToString and Enum.Parse throws
        /// on a mismatch.
        /// </summary>
        public ArmyStateID curStateID
        {
            get
            {
                return (ArmyStateID)(int)Enum.Parse(typeof(ArmyStateID), fsm.curStateName);
            }
        }

        public void SwitchState(ArmyStateID targetState)
        {
            fsm.SwitchState(targetState.ToString());
        }

        /// <summary>
        /// A unit asks for a new target. This acts only while the army is in attackEnemyArmy. If
        /// the enemy army is still valid, the unit attacks its nearest enemy unit. Otherwise the
        /// army idles and returns to searchEnemyArmy after a delay.
        /// </summary>
        public void SearchNextEnemy(NormalControl self)
        {
            if (curStateID == ArmyStateID.attackEnemyArmy)
            {
                // 如果目标有效
                if (IsEnemyArmyAlive())
                {
                    self.SwitchState(NormalControlStateID.idleState);
                    List<NormalControl> soliders_Reserve = new List<NormalControl>();
                    soliders_Reserve.AddRange(curArmyEnemy.nomalControlList);
                    // Squared distances are compared after rounding their difference, so values
                    // less than 0.5 apart count as equal: 3.2 against 3.6 rounds to 0.
                    soliders_Reserve.Sort((a, b) =>
                    {
                        float d_A = Vector3.SqrMagnitude(a.transform.position-self.transform.position);
                        float d_B = Vector3.SqrMagnitude(b.transform.position - self.transform.position);
                        return Mathf.RoundToInt(d_A - d_B);
                    });
                    self.SwitchState(NormalControlStateID.attackState);
                    // Index 0 exists, because IsEnemyArmyAlive requires the enemy list to be
                    // non-empty.
                    SkillManager.SetAttackFunc(self, soliders_Reserve[0], false);
                }
                else
                {
                    SwitchState(ArmyStateID.idle);
                    // The timer uses waitForSearchHandler so that SwtichToGameOver can cancel it.
                    vp_Timer.In(CeHua_FightConfig.searchDelay_WhenReSearchEnemy, () =>
                    {
                        SwitchState(ArmyStateID.searchEnemyArmy);
                    }, waitForSearchHandler);
                }
            }
            else
            {
                Debugger.Log(self.name +" SearchNextEnemy " + transform.name + " : " + curStateID + " ?! ");
            }
        }

        /// <summary>
        /// One handle is reused for every delayed re-search of this army.
        /// </summary>
        vp_Timer.Handle waitForSearchHandler = new vp_Timer.Handle();
        /// <summary>
        /// Subscribed to level end in InitView. Cancelling the pending timer stops a delayed search
        /// from pulling the army out of gameOver.
        /// </summary>
        public void SwtichToGameOver()
        {
            SwitchState(ArmyStateID.gameOver);
            if (waitForSearchHandler.Active)
            {
                waitForSearchHandler.Cancel();
            }
        }
        /// <summary>
        /// Setting isYinShen makes IsEnemyArmyAlive false for armies targeting this one; each
        /// unit's alpha changes under the yinShenBuff source.
        /// </summary>
        public void SetYinSheng(bool isYinShen)
        {
            this.isYinShen = isYinShen;
            foreach (var nomal in nomalControlList)
            {
                nomal.SetAlpha(isYinShen,NormalControl.SetAlpha_Source.yinShenBuff);
            }
        }
        /// <summary>
        /// Only sets the flag that Init and IsEnemyArmyAlive read; it changes no state and no view.
        /// </summary>
        public void SetFangZhuBiaoJi(bool isFangZhu)
        {
            this.isFangZhu = isFangZhu;
        }
        /// <summary>
        /// Switches to idle when true and back to searchEnemyArmy when false, then rescales every
        /// unit over the given duration; the isFangZhu flag itself is left unchanged.
        /// </summary>
        public void SetFangZhu(bool isFangZhu, float duratioTime)
        {
            if (isFangZhu)
            {
                SwitchState(ArmyStateID.idle);
            }
            else
            {
                SwitchState(ArmyStateID.searchEnemyArmy);
            }
            foreach (var nomal in nomalControlList)
            {
                nomal.SetViewScale(isFangZhu, duratioTime);
            }
        }
        /// <summary>
        /// 被目标选中
        /// </summary>
        public void OnBeSelectAsTarget(ArmyControlV2 attacker)
        {
            // The exchange is mutual: after switching, this army notifies the attacker in turn.
            // This army has already switched to idle before that nested call, so the attacker's
            // IsNeedSwitchEnemy check on this army fails the attackEnemyArmy test and the exchange
            // stops after one round.
            if (IsNeedSwitchEnemy(attacker))
            {
                Debugger.Log("now me switch to target " + attacker.name);

                SwitchState(ArmyStateID.idle);
                curArmyEnemy = attacker;
                curArmyEnemy.OnBeSelectAsTarget(this);
                SwitchState(ArmyStateID.attackEnemyArmy);
            }
        }

        /// <summary>
        /// ----是仅限于那种两个人面对面罚站扛伤害的Buff
        /// </summary>
        /// <param name="attacker"></param>
        /// <returns></returns>
        public bool IsNeedSwitchEnemy(ArmyControlV2 attacker)
        {
            if (armyData.ai_Type == AIType.JinZhang &&
               attacker.armyData.ai_Type == AIType.JinZhang &&
                fsm.curStateName == ArmyStateID.attackEnemyArmy.ToString() &&
                curArmyEnemy != null &&
                   curArmyEnemy.curArmyEnemy != this)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// A target is valid only if it exists, is not dead, is not under yinShen or fangZhu, and
        /// still has at least one unit.
        /// </summary>
        public bool IsEnemyArmyAlive()
        {
            return curArmyEnemy  != null  && !curArmyEnemy.isDead && !curArmyEnemy.isYinShen && !curArmyEnemy.isFangZhu && curArmyEnemy.nomalControlList.Count > 0;
        }
    }
}
