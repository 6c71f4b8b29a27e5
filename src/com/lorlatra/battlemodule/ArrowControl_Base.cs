/*
 * Shared base for pooled bullets. InitModel unpacks a fixed positional argument array. The follow
 * state records the target's collider box and can turn the bullet toward it. CanAttack tests
 * whether the bullet has reached that box, and OnAttackedFinished spawns a hit effect based on the
 * attack result. Subclasses supply the movement and decide when to call these.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
    public class ArrowControl_Base : SummonControl
    {
        public BaseControl shoter;
        public PropertyMgr shoterData;
        public NormalControl enemy;
        public int bulletId;
        public PoolMgr curPool;
        public BulletAttackFunc bulletAttackFunc;
        public List<AnimatorMgr.CommandInfo> commands;
        public Vector3 lastPos;
        public Vector3 extends;
        public virtual Transform frontPoint { get { return transform.Find("graphic/front"); } } //计算碰撞用;

        public List<GameObject> effects = new List<GameObject>();

        public StaticBulletVo bulletVo
        {
            get
            {
                return StaticBulletDataPool.Instatnce.bullets.Find(t => t.id == bulletId);
            }
        }

        public Vector3 dir;

        /// <summary>
        /// The order of args is fixed: shooter, shooter data, enemy, bullet id, pool, attack
        /// callback, command list. Index 3 must be a boxed int, and indices 4 to 6 use direct
        /// casts, so a wrong type throws instead of giving null.
        /// </summary>
        public override void InitModel(params object[] args)
        {
            shoter = args[0] as BaseControl;
            shoterData = args[1] as PropertyMgr;
            enemy = args[2] as NormalControl;
            bulletId = (int)args[3];
            curPool = (PoolMgr)args[4];
            bulletAttackFunc = (BulletAttackFunc)args[5];
            commands = (List<AnimatorMgr.CommandInfo>)args[6];
        }

        public override void OnBeforefollowGoal()
        {
            if (enemy != null)
            {
                // lastPos and extends are a snapshot of the enemy's BoxCollider2D, and CanAttack
                // tests against this box until a subclass refreshes it.
                lastPos = enemy.GetComponent<BoxCollider2D>().bounds.center;
                extends = enemy.GetComponent<BoxCollider2D>().bounds.extents;
                StaticBulletVo bulletVo = StaticBulletDataPool.Instatnce.bullets.Find(t => t.id == bulletId);
                // Only shape_type 0 rotates the bullet so that its local right axis points at the
                // target.
                if (bulletVo.shape_type == 0)
                {
                    dir = lastPos - transform.position;
                    dir = dir.normalized;
                    transform.right = dir;
                }
            }
            else
            {
                SwitchState(SummonState.dead);
            }
        }

        public bool CanAttack()
        {
            // Samples three points at t = 0, 0.5 and 1 along the line from the bullet origin to
            // frontPoint, and reports a hit when any of them lies inside the box. Example: lastPos
            // (5,0), extents (1,1) and front at (4.2,0.3) give |4.2−5| = 0.8 ≤ 1 and 0.3 ≤ 1, so
            // the result is true.
            for (int i = 0; i <= 2; i++)
            {
                Vector3 start = Vector3.Lerp(transform.position, frontPoint.position, 0.5f * i);
                bool overlapx = Mathf.Abs(start.x - lastPos.x) <= extends.x;
                bool overlapy = Mathf.Abs(start.y - lastPos.y) <= extends.y;
                if (overlapx && overlapy)
                {
                    return true;
                }
            }
            return false;
        }
        public void OnAttackedFinished(object[] args)
        {
            // args[0] is the attack callback's result, a boxed int cast to the multiplier state.
            SkillManager.CurMultiplyState curMultiplyState = (SkillManager.CurMultiplyState)(int)args[0];
            if (curMultiplyState != SkillManager.CurMultiplyState.Miss && bulletVo.needExplosion)
            {
                // The explosion effect is spawned only for hero targets, at the centre of the
                // target's collider.
                if (enemy is HeroControl)
                {
                    UnitySingleton<GameBttlePoolMgr>.Instance.SpawnBulletFx(bulletId, "explosionFx", enemy.GetComponent<BoxCollider2D>().bounds.center);
                }
            }

        }
    }
}
