/*
 * Watches a spawned effect until every cached child particle system has stopped and every cached
 * child animator has played its current layer-0 state through once, then gets rid of the object.
 * Start caches the children once, and Update runs the two finished checks about every 0.05
 * seconds. When a destroySignal callback is set, it receives the GameObject and needDestroy is
 * ignored. Otherwise needDestroy chooses between Destroy and SetActive(false).
 */
using UnityEngine;

/// <summary>
/// 当时添加这个单独的组件 而不去管理一个组件  是因为
/// 1  让动画和粒子特效的播放 自我控制 不需要外部知道什么时候检测是否消失
/// 2 对象池的特效回收不需要知道这个组件的引用 这样设计可做到即插即用
/// </summary>
public class CFX_AutoDestroy : MonoBehaviour
{

    /// <summary>
    /// Adds up frame time and goes back to 0 after each check. With a steady 0.02 s per frame it
    /// reaches 0.06 on the third frame, so a check runs every third frame.
    /// </summary>
    public float checkTimer;//检测当前播放粒子和动画是否播放

    public ParticleSystem[] childParticleSystems;//子物体当前粒子系统
    public Animator[] childAnimators;//子物体当前动画控制机关
    /// <summary>
    /// 表现层通知对象池 我自己空了  取消内存引用
    /// </summary>
    public Callback<GameObject> destroySignal;

    public PoolMgr poor;
    /// <summary>
    /// 是否应该销毁 非unity原生自动释放 或者对象池的自动收回
    /// </summary>
    public bool needDestroy = true;
 
    void Start()
    {
        checkTimer = 0;

        // Filled only once, so children added after Start are never checked.
        childParticleSystems = GetComponentsInChildren<ParticleSystem>();
        childAnimators = GetComponentsInChildren<Animator>();
    }

    void Update()
    {
        //小于deltatime检测不到切换 并且控制了频率
        checkTimer += Time.deltaTime;
        if (checkTimer > 0.05f)
        {

            checkTimer = 0;
            // The checks run again on every later pass, so if the object stays active after the
            // callback, the callback fires again about 0.05 s later.
            if (IsParticlesOver()&&IsAnimationsOver())
            {
                //将自我毁灭通知对象池 保留此通知能保证 可以回到对象池--此删除引用  销毁 回收和外部操作互不影响
                if (destroySignal != null)
                {
                    if (destroySignal != null)
                    {
                        destroySignal(this.gameObject);
                    }
                }
                else
                {
                    //自主销毁
                    if (needDestroy)
                    {
                        Destroy(this.gameObject);
                    }
                    else
                    {
                        //没有设置销毁的 则不需要管理器管理 自主管理销毁
                        gameObject.SetActive(false);
                    }
                }

            }
        }
    }
    public bool IsParticlesOver()
    {
        // A null or empty array counts as finished.
        for (int i = 0; childParticleSystems!=null &&i < childParticleSystems.Length; i++)
        {
            if (childParticleSystems[i].IsAlive())
            {
                return false;
            }
        }
        return true;
    }
    public bool IsAnimationsOver()
    {
        for (int i = 0; childAnimators != null && i < childAnimators.Length; i++)
        {
            // For a looping state, normalizedTime goes past 1 after the first cycle, so the loop
            // counts as over from then on.
            if (childAnimators[i].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            {
                return false;
            }
        }
        return true;
    }
}
