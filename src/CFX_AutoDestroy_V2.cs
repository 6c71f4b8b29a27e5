/*
 * Runs the same finished checks as CFX_AutoDestroy, but does nothing to the object itself. Once
 * particles and animators are done, it only sets needDestroy and stops polling, and IEffect.Update
 * reads that flag. OnEnable clears the flag and the timer, so a pooled object starts checking
 * again each time it is reactivated.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
public  class CFX_AutoDestroy_V2 : MonoBehaviour
{

    /// <summary>
    /// 检测粒子效果用
    /// </summary>
    public float checkTimer;//检测当前播放粒子和动画是否播放


    /// <summary>
    /// 粒子检测
    /// </summary>
    public ParticleSystem[] childParticleSystems;//子物体当前粒子系统
    /// <summary>
    /// 动画检测
    /// </summary>
    public Animator[] childAnimators;//子物体当前动画控制机关
    /// <summary>
    /// 粒子检测 动画检测 当动画和粒子都检测完毕 特效播放完毕 由外部管理器删除之
    /// </summary>
    public bool needDestroy = false;





    void Start()
    {
        // Start runs only once per component, so a reused object keeps the arrays it cached on its
        // first activation. Only the timer and the flag reset on each enable.
        childParticleSystems = GetComponentsInChildren<ParticleSystem>();
        childAnimators = GetComponentsInChildren<Animator>();
    }

    void OnEnable()
    {
        checkTimer = 0;   

        //解决对象池激活的预制 动画 和 粒子的暂停情况
        needDestroy = false;
    }

    void Update()
    {
        // Once set, the flag stays true until the next OnEnable, so no more checks run.
        if (needDestroy)
        {
            return;
        }
        //小于deltatime检测不到切换 并且控制了频率
        checkTimer += Time.deltaTime;
        if (checkTimer > 0.05f)
        {
            checkTimer = 0;
            if (IsParticlesOver()&&IsAnimationsOver())
            {
                  needDestroy = true;
            }
        }
    }

    /// <summary>
    /// 判断粒子播放是否完成
    /// </summary>
    /// <returns></returns>
    public bool IsParticlesOver()
    {
        // With null or empty arrays, the object is flagged on the first check, about 0.05 s after
        // it is enabled.
        for (int i = 0; childParticleSystems!=null &&i < childParticleSystems.Length; i++)
        {
            if (childParticleSystems[i].IsAlive())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 查询动画播放是否完毕
    /// </summary>
    /// <returns></returns>
    public bool IsAnimationsOver()
    {
        for (int i = 0; childAnimators != null && i < childAnimators.Length; i++)
        {
            // Only animator layer 0 is looked at. States on other layers never hold the flag back.
            if (childAnimators[i].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            {
                return false;
            }
        }
        return true;
    }
}
