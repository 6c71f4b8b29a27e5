/*
 * Laser-like bullet drawn by two pivots with a LineRenderer between them. InitModel aims at the
 * enemy and tweens the right pivot outward to a clamped length, and when that tween ends the
 * bullet enters the follow state and flies toward the target. When the stretched tip hits, the
 * left pivot is tweened onto the tip, and damage is applied when that pull-back ends, just before
 * the bullet dies. Every tween is kept in tweenList so that OnBeforedead can kill leftovers,
 * destroy extra effects and return the object to its pool. InitView runs on each enable, so a
 * reused object starts collapsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;

namespace com.lorlatra.battlemodule
{
    public class ArrowControl_StretchNormal : ArrowControl_Base
    {
        public float minLength;
        public float maxLength;
        public float stretchSpeed;
        public float moveSpeed;
        public float stretchBackSpeed;
        public Sprite trailPic;
        public List<Tweener> tweenList = new List<Tweener>();//保存所有动画引用;
        /// <summary>
        /// Collision uses the front point under the right pivot, so CanAttack tests the stretched
        /// tip rather than the base.
        /// </summary>
        public override Transform frontPoint { get { return transform.Find("graphic/rightPivot/front"); } } //计算碰撞用;

        public override void OnEnable()
        {
            InitView();
        }

        public override void InitModel(params object[] args)
        {
            base.InitModel(args);
            // paramters holds minLength|maxLength|stretchSpeed|moveSpeed|stretchBackSpeed, parsed
            // with invariant culture, and all five values are required.
            List<float> list = bulletVo.paramters.Split(new char[] { '|' }).Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToList();
            minLength = list[0];
            maxLength = list[1];
            stretchSpeed = list[2];
            moveSpeed = list[3];
            stretchBackSpeed = list[4];
            //立刻拉伸;
            if (enemy != null)
            {
                Bounds tof = enemy.GetComponent<BoxCollider2D>().bounds;
                float distanceBetween = Vector3.Distance(tof.center, this.transform.position);
                // Example: with min 2 and max 6, a target 8 units away gives a stretch of 6, and a
                // target 1 unit away gives 2.
                float length = Mathf.Clamp(distanceBetween, minLength, maxLength);
                Vector3 dir = (enemy.GetComponent<BoxCollider2D>().bounds.center - transform.position).normalized;
                // Rotating local right onto the target direction lets the stretch run along local
                // +x.
                transform.rotation = Quaternion.FromToRotation(Vector3.right, dir);
                // The follow state is entered from the stretch tween's kill callback, not here, so
                // the bullet does not move until the stretch ends.
                StretchLight(length);
            }
            else
            {
                SwitchState(SummonState.dead);
            }
        }

        public void InitView()
        {
            DebugUtil.SetChildsLayer(this, SortingLayerName.FX);
            // Both pivots and both line points are reset to the origin, so a pooled object starts
            // with zero length.
            transform.Find("graphic/leftPivot").localPosition = Vector3.zero;
            transform.Find("graphic/rightPivot").gameObject.SetActive(true);
            transform.Find("graphic/rightPivot").localPosition = Vector3.zero;
            //设置render初始位置;
            LineRenderer lineRender = transform.Find("graphic/middleRender").GetComponent<LineRenderer>();
            // Local space puts the line points in the same local coordinates as the pivots.
            lineRender.useWorldSpace = false;
            lineRender.SetPosition(0, Vector3.zero);
            lineRender.SetPosition(1, Vector3.zero);
        }

        public override void OnBeforefollowGoal()
        {
            if (enemy != null)
            {
                lastPos = enemy.GetComponent<BoxCollider2D>().bounds.center;
                extends = enemy.GetComponent<BoxCollider2D>().bounds.extents;
                // trailPic replaces the sprite on the left pivot's renderer.
                transform.Find("graphic/leftPivot/render").GetComponent<SpriteRenderer>().sprite = trailPic;
            }
            else
            {
                SwitchState(SummonState.dead);
            }
        }

        public override void OnfollowGoal()
        {
            if (CanAttack())
            {
                SwitchState(SummonState.atteckGoal);
            }
            else
            {
                if (enemy != null)
                {
                    lastPos = enemy.GetComponent<BoxCollider2D>().bounds.center;
                    extends = enemy.GetComponent<BoxCollider2D>().bounds.extents;
                }
                transform.position = Vector3.MoveTowards(transform.position, lastPos, moveSpeed * Time.deltaTime);

                dir = lastPos - transform.position;
                dir = dir.normalized;
                // Unlike the shape check in the base class, this bullet always turns toward the
                // target.
                transform.rotation = Quaternion.FromToRotation(Vector3.right, dir);
            }
        }
        public override void OnBeforeatteckGoal()
        {
            base.OnBeforeatteckGoal();
            // A dead or missing enemy ends the bullet with no pull-back and no damage.
            if (enemy != null && enemy.curStateID != NormalControlStateID.deadState)
            {
                StretchBackLight();
            }
            else
            {
                SwitchState(SummonState.dead);
            }
        }
        public override void OnBeforedead()
        {
            // Kills every tween that is still active and clears the list, then destroys any
            // effects still present, before the object goes back to the pool.
            for (int i = 0; i < tweenList.Count; i++)
            {
                if (tweenList[i].IsActive())
                {
                    tweenList[i].Kill(false);
                }
            }
            tweenList.Clear();
            for (int i = 0; i < effects.Count; i++)
            {
                if (effects[i] != null)
                {
                    GameObject.Destroy(effects[i]);
                }
            }
            effects.Clear();

            curPool.Unspawn(gameObject);
        }

        /// <summary>
        /// 根据线段长度拉伸;
        /// </summary>
        public void StretchLight(float curLength)
        {
            //射线修改;
            LineRenderer lineRenderer = transform.Find("graphic/middleRender").GetComponent<LineRenderer>();
            //缓动拉伸;
            Tweener curTweener = DOTween.To(
                delegate ()
                {
                    // The getter reads the right pivot's current local position, so the tween
                    // starts from wherever the pivot is.
                    return transform.Find("graphic/rightPivot").localPosition;
                }, delegate (Vector3Wrapper newPos)
                {
                    // Each step moves the tip pivot and the line's end point together, which keeps
                    // the beam drawn up to the tip.
                    transform.Find("graphic/rightPivot").localPosition = newPos;
                    lineRenderer.SetPosition(1, newPos);
                }, Vector3.right * curLength, stretchSpeed);
            // Speed-based means stretchSpeed is distance per second, so the duration grows with
            // the length: length 6 at speed 12 takes 0.5 s. With DOTween's default auto-kill,
            // OnKill also fires when the tween completes, and that is what starts the follow
            // state.
            curTweener.SetSpeedBased(true).OnKill(() =>
                {
                    tweenList.Remove(curTweener);
                    SwitchState(SummonState.followGoal);
                });
            tweenList.Add(curTweener);
        }
        /// <summary>
        /// 激光抛射右部分回归左部分;
        /// </summary>
        public void StretchBackLight()
        {
            //记录右部分的位置;
            var leftpos = transform.Find("graphic/rightPivot").localPosition;
            //子弹不再跟踪碰撞点
            transform.Find("graphic/rightPivot").gameObject.SetActive(false);

            //射线修改;
            LineRenderer lineRenderer = transform.Find("graphic/middleRender").GetComponent<LineRenderer>();
            //缓动拉伸;
            Tweener curTweener = DOTween.To(
                delegate ()
                {
                    // The left pivot is tweened toward the tip's recorded position, so the tail of
                    // the beam catches up with its head.
                    return transform.Find("graphic/leftPivot").localPosition;
                }, delegate (Vector3Wrapper newPos)
                {
                    transform.Find("graphic/leftPivot").localPosition = newPos;
                    // The line's start point moves with the left pivot.
                    lineRenderer.SetPosition(0, newPos);
                }, leftpos, stretchBackSpeed);
            // When this tween ends, OnStrechBackLightFinish applies damage and kills the bullet.
            curTweener.SetSpeedBased(true).OnKill(() =>
                {
                    tweenList.Remove(curTweener);
                    OnStrechBackLightFinish();
                });
            tweenList.Add(curTweener);
        }

        /// <summary>
        /// 回拉激光结束回调;
        /// </summary>
        public void OnStrechBackLightFinish()
        {
            //攻击时间点;
            if (enemy != null && enemy.curStateID != NormalControlStateID.deadState && shoter != null && shoter is NormalControl && shoterData != null)
            {
                // Damage lands at the end of the pull-back, and only while the enemy is alive and
                // the shooter is a NormalControl with data.
                object[] args = bulletAttackFunc(shoter, shoterData, enemy, enemy.fightData, NormalControl.BeAttackedSource.yuanChengNormalAttackAnim_Bullet, commands);
                OnAttackedFinished(args);
            }
            SwitchState(SummonState.dead);
        }
    }
}
