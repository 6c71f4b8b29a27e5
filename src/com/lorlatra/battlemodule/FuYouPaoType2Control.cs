/*
 * Roaming turret that guards its owner's area. While searching it drifts toward the owner and
 * picks a random unit within searchRadius of the owner's position. It then steers toward that
 * unit, and once inside surroundDistance it circles it by seeking new random points around it.
 * Resean only decides state changes from the enemy's distance and whether it is alive, while the
 * On… methods drive the steering. It dies after lifeTime through vp_Timer or when the army manager
 * signals game over, and dying destroys its GameObject.
 */
using System;
using System.Linq;
using UnityEngine;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
    public class FuYouPaoType2Control : SummonControl
    {
        public NormalControl owner;//mst的owner;
        public FightData fuYouPaoData;
        public NormalControl curEnemy;//当前的敌人
        public Vector3 ownerPosition;//我方大本营或者我方士兵;
        public float surroundOwnerDistance;//当前缠绕敌人与主人间距离
        public SideType sideType;
        public float searchRadius;//当前的搜索范围;
        public float attackFrequency;
        public float timer;
        public Vector3 randomPosition;
        public float surroundDistance;

        public void Init(NormalControl owner, FightData fuYouPaoData, float searchRadius, float attackFrequency, float surroundEnemyDistance, float surroundOwnerDistance, float lifeTime)
        {
            this.owner = owner;
            this.fuYouPaoData = fuYouPaoData;
            // ownerPosition is a snapshot that is refreshed in the search state only while the
            // owner is alive, so after the owner dies the turret stays around the last recorded
            // spot.
            this.ownerPosition = this.owner.transform.position;
            sideType = owner.armyControlV2.armyData.sideType;
            //输入参数变量;
            this.searchRadius = searchRadius;
            this.attackFrequency = attackFrequency;
            this.surroundDistance = surroundEnemyDistance;
            this.surroundOwnerDistance = surroundOwnerDistance;
            //生命时间
            vp_Timer.In(lifeTime, () =>
            {
                SwitchState(SummonState.dead);
            });
            //绑定游戏结束
            ArmyManager.Current.gameOverSignal += () =>
            {
                SwitchState(SummonState.dead);
            };
        }


        public override void Resean()
        {
            switch (curSummonState)
            {
                case SummonState.searchGoal:
                    // Finding an enemy that is still alive moves the turret into the follow state.
                    if (curEnemy != null && curEnemy.curStateID != NormalControlStateID.deadState)
                    {
                        SwitchState(SummonState.followGoal);
                    }
                    break;
                case SummonState.followGoal:
                    // Losing the enemy, or the enemy dying, sends the turret back to searching.
                    if (curEnemy == null || curEnemy.curStateID == NormalControlStateID.deadState)
                    {
                        SwitchState(SummonState.searchGoal);
                    }
                    if (curEnemy != null && curEnemy.curStateID != NormalControlStateID.deadState)
                    {
                        // Squared distances are compared, so with surroundDistance 2 the switch
                        // happens once the squared distance drops below 4.
                        if (Vector3.SqrMagnitude(curEnemy.transform.position - (transform.position)) < (surroundDistance * surroundDistance))//距离到达阈值之内转换状态;
                        {
                            SwitchState(SummonState.atteckGoal);
                        }
                    }
                    break;
                case SummonState.atteckGoal:
                    if (curEnemy == null || curEnemy.curStateID == NormalControlStateID.deadState)
                    {
                        SwitchState(SummonState.searchGoal);
                    }
                    break;
                case SummonState.dead:
                    break;
            }
        }

        public override void OnsearchGoal()
        {
            if (owner != null && owner.curStateID != NormalControlStateID.deadState)
            {
                ownerPosition = owner.transform.position;
            }
            steering.Reset();
            steering.Seek(ownerPosition);
            steering.mUpdate();
            // Faces along its movement toward the owner's position.
            transform.right = (ownerPosition - transform.position).normalized;
            // A new random pick is made on every search frame.
            curEnemy = SearchEnemy(sideType, searchRadius);
        }

        public override void OnfollowGoal()
        {
            steering.Reset();
            steering.Seek(curEnemy.transform.position);
            steering.mUpdate();
            transform.right = (curEnemy.transform.position - transform.position).normalized;
        }

        public override void OnBeforeatteckGoal()
        {
            // Setting timer to zero makes the first attack frame choose a point straight away.
            timer = 0;
        }

        public override void OnatteckGoal()
        {
            if ((timer -= Time.deltaTime) < 0)
            {
                // A new point is chosen every 1/attackFrequency seconds; for example, frequency 2
                // gives 0.5 s.
                timer = 1 / attackFrequency;
                var x = UnityEngine.Random.Range(10f, 360f) * Mathf.Deg2Rad;
                // A random angle of 10°–360° and separate radii of 0.3–3 times surroundDistance
                // for each axis give an uneven ellipse around the enemy. With surroundDistance 1,
                // each axis offset is up to 3 units, scaled by the sine or cosine of the angle.
                this.randomPosition = curEnemy.transform.position + Vector3.up * surroundDistance * UnityEngine.Random.Range(0.3f, 3) * Mathf.Sin(x) + Vector3.right * surroundDistance * UnityEngine.Random.Range(0.3f, 3) * Mathf.Cos(x);
            }
            steering.Reset();
            steering.Seek(randomPosition);
            steering.mUpdate();
            // A Slerp fraction of Time.deltaTime × 10, about 0.17 per frame at 60 fps, makes the
            // turn toward the enemy gradual.
            transform.right = Vector3.Slerp(transform.right, (curEnemy.transform.position - transform.position).normalized, Time.deltaTime * 10);
        }

        public void OnAttack()
        {
        }

        public override void OnBeforedead()
        {
            GameObject.Destroy(gameObject);
        }

        public NormalControl SearchEnemy(SideType sideType, float searchRadius)
        {
            var allUnits = SkillManager.ReSide_AllUnits(sideType, false);
            // Distance is measured from ownerPosition rather than from the turret, so the search
            // area stays around the owner.
            var enemys = allUnits.Where(t => Vector3.SqrMagnitude(t.transform.position - (this.ownerPosition)) < (searchRadius * searchRadius)).ToList();
            if (enemys != null && enemys.Count > 0)
            {
                // The int overload of Random.Range excludes the upper bound, so the index always
                // stays within the list.
                var index = UnityEngine.Random.Range(0, enemys.Count);
                return enemys[index];
            }
            else
            {
                return null;
            }
        }
    }
}
