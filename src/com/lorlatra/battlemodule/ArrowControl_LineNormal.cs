/*
 * Straight bullet that reads its speed from the bullet table and flies toward the target's
 * collider centre every frame. Once the base hit test passes it damages the target and then
 * returns itself to its pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
    public class ArrowControl_LineNormal : ArrowControl_Base
    {
        public float moveSpeed;
        public override void InitModel(params object[] args)
        {
            base.InitModel(args);
            StaticBulletVo curstate = StaticBulletDataPool.Instatnce.bullets.Where(t => t.id == bulletId).First();
            // paramters is a '|'-separated list parsed with invariant culture, and only the first
            // value, the speed in units per second, is used here. For example, "12.5" gives
            // moveSpeed 12.5.
            List<float> list = curstate.paramters.Split(new char[] { '|' }).Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToList();
            moveSpeed = list[0];
            SwitchState(SummonState.followGoal);
        }

        public override void OnfollowGoal()
        {
            if (CanAttack())
            {
                SwitchState(SummonState.atteckGoal);
            }
            else
            {
                // If the enemy is gone, the bullet keeps flying to the last recorded centre.
                if (enemy != null)
                {
                    lastPos = enemy.GetComponent<BoxCollider2D>().bounds.center;
                    extends = enemy.GetComponent<BoxCollider2D>().bounds.extents;
                }
                // MoveTowards never overshoots lastPos, so the bullet comes to rest on the centre,
                // where CanAttack succeeds.
                transform.position = Vector3.MoveTowards(transform.position, lastPos, moveSpeed * Time.deltaTime);

                StaticBulletVo bulletVo = StaticBulletDataPool.Instatnce.bullets.Find(t => t.id == bulletId);
                if (bulletVo.shape_type == 0)
                {
                    dir = lastPos - transform.position;
                    dir = dir.normalized;
                    transform.right = dir;
                }
            }
        }
        public override void OnBeforeatteckGoal()
        {
			// Damage is only applied to a living enemy, but the bullet dies either way.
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
