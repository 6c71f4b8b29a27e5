/*
 * Keeps one unit's threat table, with one entry per enemy unit holding an integer threat value
 * used when choosing targets. mStart seeds the table from the enemy side's unit list, subscribes
 * to that side's summon signal for new enemies, and starts a repeating timer that recomputes every
 * value. Each value is a re-rolled base from StaticInitThreatDataPool by the two troop types, plus
 * bonuses for sharing a grid row, for initiative attackers in the owner's kengWei, and for the
 * tuXi and poJia buffs. Entries are dropped when an enemy's destroySignal fires, and
 * Re_ArmyThereat reads a value. Init must run before mStart because enemySideControl reads through
 * owner.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using com.lorlatra.mapmodule;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 仇恨 管理
    /// </summary>
    public class ThreatMgr : MonoBehaviour
    {
        public ArmyControlV2 owner;

        /// <summary>
        /// 仇恨表
        /// </summary>
        public List<ThreatUnit> threatTable = new List<ThreatUnit>();

        /// <summary>
        /// Kept so the owner's destroy handler can cancel the repeating refresh.
        /// </summary>
        vp_Timer.Handle frenshTimer = new vp_Timer.Handle();
        /// <summary>
        /// Counts refresh ticks; the same-row bonus is re-added only while it is at most
        /// addThreat_ContinueNum.
        /// </summary>
        int frenshIndex = 0;

        public SideControl enemySideControl
        {
            get
            {
                return owner.sideControl.enemySideControl;
            }
        }

        /// <summary>
        /// Must be called before mStart, since every enemy lookup goes through owner.sideControl.
        /// </summary>
        public void Init(ArmyControlV2 owner) {
            this.owner = owner;
        }

        //权值表需要 敌方英雄生成完毕之后 才可以获取的属性  ---持续刷新
        public void mStart()
        {
            //1.初始化 仇恨表
            InitThreatTable();
            frenshIndex = 0;
            // Passing int.MaxValue as the repeat count keeps the refresh running until frenshTimer
            // is cancelled.
            vp_Timer.In(CeHua_FightConfig.threat_Change_Interval, FreshThreatTable, int.MaxValue, frenshTimer);

            //4.从施法信号队列 注册
            this.enemySideControl.newArmySpwanByZhaoHuanSkillSignal += OnNewArmyCreateBySkillHandler;

            //1.addHandler
            this.owner.destroySignal += (deadOwner) =>
                {
                    // When the owner dies, the refresh stops and the summon subscription is
                    // dropped, so neither runs for a destroyed unit.
                    this.frenshTimer.Cancel();
                    this.enemySideControl.newArmySpwanByZhaoHuanSkillSignal -= OnNewArmyCreateBySkillHandler;
                };
        }

        //*added 仇恨表（所有上活着的敌人置入）
        public void InitThreatTable()
        {
            List<ArmyControlV2> enemyList = this.enemySideControl.allArmyList;
            foreach (ArmyControlV2 enemyArmy in enemyList)
            {
                //根据各自配置表   计算仇恨
                int cur_Threat_value = StaticInitThreatDataPool.Instatnce.ReRandomThreat(this.owner.armyData.bingZhong_Type, enemyArmy.armyData.bingZhong_Type);
                ThreatUnit newThreatUnit = new ThreatUnit() { enemyArmy = enemyArmy, threatValue = cur_Threat_value };

                // The same-row check runs before the entry enters the table, so the first value
                // already includes that bonus.
                this.OnAddThreatUnit(newThreatUnit);

                this.threatTable.Add(newThreatUnit);


                // Subscribing here lets an enemy's death remove its entry from this table.
                enemyArmy.destroySignal += Remove_EnemyArmyThreat_CauseEnemyDead;
            }
        }
        //*added  敌方召唤兵          召唤师召唤  处理
        public void OnNewArmyCreateBySkillHandler(ArmyControlV2 newArmyCreateBySkill)
        {
            //1.更新权值表
            int cur_Threat_value = StaticInitThreatDataPool.Instatnce.ReRandomThreat(owner.armyData.bingZhong_Type, newArmyCreateBySkill.armyData.bingZhong_Type);
            ThreatUnit newThreatUnit = new ThreatUnit() { enemyArmy = newArmyCreateBySkill, threatValue = cur_Threat_value };
            this.OnAddThreatUnit(newThreatUnit);
            threatTable.Add(newThreatUnit);


            newThreatUnit.enemyArmy.destroySignal += Remove_EnemyArmyThreat_CauseEnemyDead;
        }

        public void OnAddThreatUnit(ThreatUnit newThreatUnit)
        {
            //更新 同排
            var cur_Node_enemy = mMapModel.Current.GetNode(newThreatUnit.enemyArmy.transform.position);
            var cur_Node = mMapModel.Current.GetNode(this.owner.transform.position);
            // Both nodes must resolve from world positions; on a match the bonus is added and the
            // flag set, and the flag drives the repeated bonus in FreshThreatTable.
            if (cur_Node_enemy != null && cur_Node != null && cur_Node_enemy.row == cur_Node.row)
            {
                newThreatUnit.threatValue += CeHua_FightConfig.addThreat_CauseSameRow;
                newThreatUnit.hasSameNetRow = true;
            }
        }

        public void FreshThreatTable()
        {
            frenshIndex++;

            //1.持续 刷新 表
            foreach (ThreatUnit threatCell in threatTable)
            {
                // Every tick re-rolls the base and overwrites the old value, so bonuses from
                // earlier ticks never accumulate.
                int cur_Threat_value = StaticInitThreatDataPool.Instatnce.ReRandomThreat(owner.armyData.bingZhong_Type
                   , threatCell.enemyArmy.armyData.bingZhong_Type);

                // The attack bonus applies only to enemies in the owner's kengWei whose AI type is
                // initative.
                if (this.owner.kengWei.Contains(threatCell.enemyArmy))
                {
                    if (threatCell.enemyArmy.armyData.ai_Type == AIType.initative)
                    {
                        cur_Threat_value += CeHua_FightConfig.addThreatValue_CauseAttack;
                    }
                }

                // frenshIndex is raised before this check: with addThreat_ContinueNum = 3, ticks 1
                // to 3 get the bonus and tick 4 onward does not.
                if (frenshIndex <= CeHua_FightConfig.addThreat_ContinueNum && threatCell.hasSameNetRow)
                {
                    cur_Threat_value += CeHua_FightConfig.addThreat_CauseSameRow;
                }


                #region 1. - 法师技能	？	对一个目标造成魔法伤害，并且施放 吐息，提升 远程兵种 高优先级目标（远程兵种 攻击时的攻击仇恨值）；

                BuffUnit buffUnit_tuxi;
                if (this.owner.heroControl != null && Singleton<BuffMgr>.Instance.DetectSingleBuff(this.owner.heroControl,BuffType.tuXi, out buffUnit_tuxi))
                {
                    if (threatCell.enemyArmy.armyData.bingZhong_Type == BingZhongType.sheji || threatCell.enemyArmy.armyData.bingZhong_Type == BingZhongType.juji)
                    {
                        // The buff's second parameter is parsed as an int bonus and applied only
                        // to sheji or juji targets.
                        cur_Threat_value += int.Parse(buffUnit_tuxi.buff.paramters[1]);
                    }
                }
                #endregion


                #region 4.破甲-骑士技能	，对自己攻击范围内的重甲单位造成破甲状态，临时且立刻 提升最高优先级；
                BuffUnit buffUnit_pojia;
                if (this.owner.heroControl != null && Singleton<BuffMgr>.Instance.DetectSingleBuff(this.owner.heroControl, BuffType.poJia, out buffUnit_pojia))
                {
                    if (threatCell.enemyArmy.armyData.bingZhong_Type == BingZhongType.zhuangjia)
                    {
                        // The poJia buff's second parameter is added only against zhuangjia
                        // targets.
                        cur_Threat_value += int.Parse(buffUnit_pojia.buff.paramters[1]);
                    }
                }
                #endregion


                threatCell.threatValue = cur_Threat_value;
            }
        }

        public void Remove_EnemyArmyThreat_CauseEnemyDead(ArmyControlV2 deadArmy)
        {
            // 1.敌人对象 销毁 且 主动消除
            ThreatUnit threat = threatTable.Where(t => { return t.enemyArmy == deadArmy; }).FirstOrDefault();
            if (threat != null)
            {//理论上必然存在此权值敌人记录

                threatTable.Remove(threat);
            }
            else
            {
                // A missing entry is only logged, so a repeated death signal does not throw.
                JNDebugger.Debugger.LogError("not find threat for" + deadArmy.name);
            }
        }


        /// <summary>
        /// 英雄之间交锋，申请对方的 权值数据（在搜寻敌人过程中）
        /// </summary>
        /// <returns>  </returns>
        public int Re_ArmyThereat(ArmyControlV2 curEnemy)
        {
            ThreatUnit threat = null;
            // Matching is by reference to the enemy unit object.
            threat = threatTable.Where(t => { return t.enemyArmy == curEnemy; }).FirstOrDefault();

            if (threat != null)
            {
                return threat.threatValue;
            }
            else
            {
                // Throws when curEnemy has no entry, so callers may only ask about enemies in the
                // table.
                throw new Exception("not find threat for" + curEnemy.name);
            }
        }

    }
}
