/*
 * Freezes and unfreezes the object's child particle systems and animators when the PauseGame and
 * ResumeGame overrides are called. It also makes sure a CFX_LayerMgr exists on the same object.
 * Awake attaches the layer manager and Start caches the children. Pausing sets every playback
 * speed to 0, and resuming sets it back to 1.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using DG.Tweening;
public class FxComponent : BaseControl 
{


    /// <summary>
    /// 特效生存时间
    /// </summary>
    [Header("特效生存时间")]
    public float liveTime;

    /// <summary>
    /// 美术排序层级控制类  便于与英雄交叉
    /// </summary>
    public CFX_LayerMgr cfx_layMgr;

    /// <summary>
    /// 是否自己控制生存时间
    /// </summary>
    [Header("是否自己控制生存时间")]
    public bool isSelfControl = true;

    /// <summary>
    /// 美术控制的相关参数 不同特效的参数可能不同 如果有多个参数用 ; 分割
    /// </summary>
    [Header("美术控制的相关参数 不同特效的参数可能不同 如果有多个参数用 ; 分割")]
    public string paramter;

    /// <summary>
    /// 粒子系统控制
    /// </summary>
    public ParticleSystem[] particles;
    /// <summary>
    /// 动画播放控制
    /// </summary>
    public Animator[] animators;

    void Awake()
    {
        // The component is fetched first and added only if it is missing, so cfx_layMgr is set
        // once Awake has run.
        cfx_layMgr = GetComponent<com.lorlatra.battlemodule.CFX_LayerMgr>();
        if (cfx_layMgr==null)
        {
            cfx_layMgr = gameObject.AddComponent<com.lorlatra.battlemodule.CFX_LayerMgr>();
        }
    }

    void Start()
    {
        // The arrays are filled in Start. PauseGame and ResumeGame index them without a null
        // check, so they need Start to have run first.
        particles = GetComponentsInChildren<ParticleSystem>();
        animators = GetComponentsInChildren<Animator>();     
    }
    /// <summary>
    /// 战斗系统暂停处理
    /// </summary>
    public override void PauseGame()
    {
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].playbackSpeed = 0;
        }
        for (int i = 0; i < animators.Length; i++)
        {
            animators[i].speed = 0;
        }
    }
    /// <summary>
    /// 战斗系统继续游戏后的处理
    /// </summary>
    public override void ResumeGame()
    {
        // Resume writes a fixed 1, so a speed other than 1 that was set before pausing does not
        // come back.
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].playbackSpeed = 1;
        }
        for (int i = 0; i < animators.Length; i++)
        {
            animators[i].speed = 1;
        }
    }
}
