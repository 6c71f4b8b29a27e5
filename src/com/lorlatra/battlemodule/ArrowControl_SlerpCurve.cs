/*
 * Arcing bullet. When the follow state begins it builds a curve from its own position, through a
 * control point set off the middle of the shot, to the enemy's position at that moment. It then
 * advances along the curve at a rate set by speed and damages the target if the base hit test
 * passes on the way. Reaching the end of the curve without a hit kills the bullet with no damage,
 * and dying returns it to the pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
    public class ArrowControl_SlerpCurve : ArrowControl_Base
    {
        //贝赛尔控制参数
        public float baseDis;//中间点距离人物和怪物中点的高度
        public float adjustRate;//调整比;
        public float speed;
        private Vector3 lookAtTarget;//朝向目标
        private Bezier bezier;
        private float alltimer;//整个轨迹时间
        private float timer;//当前运动时间;
        private bool isLeft;
        private Vector3 lookDir;
        public override void InitModel(params object[] args)
        {
            base.InitModel(args);
            StaticBulletVo curstate = StaticBulletDataPool.Instatnce.bullets.Where(t => t.id == bulletId).First();
            // paramters holds baseDis|adjustRate|speed, parsed with invariant culture, and fewer
            // than three values throws.
            List<float> list = curstate.paramters.Split(new char[] { '|' }).Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToList();
            baseDis = list[0];
            adjustRate = list[1];
            speed = list[2];
            SwitchState(SummonState.followGoal);
        }
        public override void OnBeforefollowGoal()
        {
            if (enemy != null)
            {
                lastPos = enemy.GetComponent<BoxCollider2D>().bounds.center;
                extends = enemy.GetComponent<BoxCollider2D>().bounds.extents;
                Vector3[] touchpos = Re_LookTarget_MiddlePerpendicularPoint(this.transform, enemy.transform);
                lookAtTarget = touchpos[0];
                // The curve ends at the enemy's transform position as captured here, so the path
                // does not follow a moving enemy, although lastPos keeps updating for the hit
                // test.
                bezier = new Bezier(this.transform.position, touchpos[1], enemy.transform.position);
                // With alltimer at 1 the flight lasts 1/speed seconds; for example, speed 2 gives
                // 0.5 s.
                alltimer = 1;
                timer = 0;
                // isLeft decides which way the bullet's up axis is turned during flight.
                isLeft = enemy.transform.position.x < this.transform.position.x;
            }
            else
            {
                SwitchState(SummonState.dead);
            }
        }

		private Vector3[] Re_LookTarget_MiddlePerpendicularPoint(Transform self, Transform enemy)
		{
			var selfToEnemyDir = (enemy.position - self.position).normalized;
			// The arc height grows with the shot distance: baseDis 2, adjustRate 0.1 and distance
			// 10 give 2 × (1 + 10 × 0.1) = 4.
			var distance = baseDis * (1 + Vector2.Distance(enemy.position, self.position) * adjustRate);
			var lookPoint = (self.position + enemy.position) / 2;
			Vector3 middlePosDir;
			// The perpendicular is chosen so the control point lands on the same side for both
			// shooting directions: direction (1,0) gives (0,1), and (−1,0) also gives (0,1). A
			// direction whose x is exactly 0 takes the second branch.
			if (selfToEnemyDir.x > 0)
			{
				middlePosDir = new Vector3(-selfToEnemyDir.y, selfToEnemyDir.x, 0);
			}
			else
			{
				middlePosDir = new Vector3(selfToEnemyDir.y, -selfToEnemyDir.x, 0);
			}
			Vector3 touchPos = lookPoint + middlePosDir * distance;
			// Index 0 is the midpoint used as the look target, and index 1 is the curve's control
			// point.
			return new Vector3[] { lookPoint, touchPos };
		}

        public override void OnfollowGoal()
        {
            if (CanAttack())
            {
                SwitchState(SummonState.atteckGoal);
                return;
            }
            float timerInterval;
            if (enemy != null)
            {
                lastPos = enemy.GetComponent<BoxCollider2D>().bounds.center;
                extends = enemy.GetComponent<BoxCollider2D>().bounds.extents;
            }
            if (bezier != null)
            {
                timer += Time.deltaTime * speed;
                timerInterval = timer / alltimer;
                // Past the end of the curve the bullet dies without dealing damage.
                if (timerInterval >= 1)
                {
                    SwitchState(SummonState.dead);
                }
                else
                {
                    Vector3 currentPoint = bezier.GetPointAtTime(timerInterval);
                    transform.position = currentPoint;
                    lookDir = (lookAtTarget - transform.position).normalized;
                    if (isLeft)
                    {
                        // The up axis points at the midpoint for shots to the left and away from
                        // it for shots to the right.
                        transform.up = lookDir;
                    }
                    else
                    {
                        transform.up = new Vector3(lookDir.x * -1, lookDir.y * -1, 0);
                    }
                }
            }
        }
        public override void OnLeavefollowGoal()
        {
            // Dropping the curve stops OnfollowGoal from moving the bullet once it has left the
            // follow state.
            bezier = null;
        }
        public override void OnBeforeatteckGoal()
        {
			if (enemy != null && enemy.curStateID != NormalControlStateID.deadState)
            {
                object[] args = bulletAttackFunc(shoter, shoterData, enemy, enemy.fightData, NormalControl.BeAttackedSource.yuanChengNormalAttackAnim_Bullet, commands);
                OnAttackedFinished(args);
            }
            SwitchState(SummonState.dead);
        }
        public override void OnBeforedead()
        {
            curPool.Unspawn(gameObject);
        }
    }
}
