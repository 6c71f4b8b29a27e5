/*
 * Moves a pooled bullet horizontally each frame and, on hit, spawns an explosion effect at the
 * centre of the target's collider before returning itself to its pool. InitModel must run first
 * because it supplies the owner, target, bullet id and pool that the hit and return steps use.
 */
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;

public class GuildfightArrowControl : MonoBehaviour
{
    public long bulletPid;
    public GuildFightHeroModel owner;
    public bool ownerIsEnemy = false;
    public GuildFightHeroModel enemy;
    public float moveSpeed;

    public int bulletId;
    public PoolMgr curPool;
    /// <summary>
    /// The child is looked up by path each time this is read.
    /// </summary>
    public virtual Transform frontPoint { get { return this.transform.Find("graphic/front"); } }
    /// <summary>
    /// Searches the bullet table linearly on every read and yields the default value when no entry
    /// has bulletId.
    /// </summary>
    public StaticBulletVo bulletVo { get { return StaticBulletDataPool.Instatnce.bullets.Find(t => { return t.id == bulletId; }); } }

    public List<AnimatorMgr.CommandInfo> commands;

    public void InitModel(params object[] args)
    {
        owner = args[0] as GuildFightHeroModel;
        enemy = args[1] as GuildFightHeroModel;
        bulletId = (int)args[2];
        curPool = (PoolMgr)args[3];
        this.transform.localRotation = new Quaternion(0, 0, 0, 0);
        // InitModel does not set ownerIsEnemy, so it must be assigned before this call for the
        // leftward facing to apply.
        if (ownerIsEnemy) this.transform.right = Vector3.left; 
    }

    public void Update()
    {
        if (ownerIsEnemy)
        {
            // Speed is scaled by frame time and 10; for example, moveSpeed 0.5 at 0.02 seconds per
            // frame moves 0.1 units.
            this.transform.position -= new Vector3(moveSpeed * Time.deltaTime * 10, 0, 0);
        }
        else
        {
            this.transform.position += new Vector3(moveSpeed * Time.deltaTime * 10, 0, 0);
        }
    }

    public void OnAttackedFinished()
    {
         UnitySingleton<GameBttlePoolMgr>.Instance.SpawnBulletFx(bulletId, "explosionFx", enemy.GetComponent<BoxCollider2D>().bounds.center);
         OnDead();
    }

    public void OnDead()
    {
        curPool.Unspawn(this.gameObject);
    }
}
