/*
 * A plain class that wraps one spawned effect. Create loads and instances the prefab at resPath,
 * then OnLoadComplete loads the matching "_MetaInfo" asset to position the instance and, for
 * non-looping effects, attaches CFX_AutoDestroy_V2. Update turns that component's needDestroy into
 * isDead, and the owning manager then calls Release, which fires destroySignal and destroys the
 * instance. resPath, and parent when binding is used, must be set before Create.
 */
using UnityEngine;

public class IEffect
{

    public string resPath;
    public Transform parent;

    #region 通通的属性部分
    /// <summary>
    /// true释放特效
    /// </summary>
    public bool isDead = false;
    public GameObject fx;
    public SkillFx_Meta_Info meta_info;
    /// <summary>
    /// 设置 表现层释放消失的通知信号
    /// </summary>
    public Callback<IEffect> destroySignal;
    /// <summary>
    /// 自动销毁所用的组件
    /// </summary>
    CFX_AutoDestroy_V2 cfx;


    /// <summary>
    /// 创建特效   加载特效
    /// </summary>
    public void Create()
    {
        GameObject gobj = NGUITools.LoadAsset<GameObject>(resPath);
        fx = GameObject.Instantiate(gobj) as GameObject;
        OnLoadComplete();
    }

    /// <summary>
    /// 特效更新
    /// </summary>
    public virtual void Update()
    {

        if (isDead)
        {
            return;
        }
        // Looping effects never get a cfx, and the && stops before reading it. As a result they
        // never die here, and only Cancel ends them.
        if (!meta_info.isLoop&&cfx.needDestroy)
        {
            
            isDead = true;    
        }


    }

    /// <summary>
    /// 特效内部标记死亡之后 特效管理器 触发当前释放函数 
    /// </summary>
    public virtual void Release()
    {
        // After Cancel this is null, so a forced end skips the notification.
        if (destroySignal!=null)
        {
            destroySignal(this);
        }
        NGUITools.Destroy(fx);
        // Once meta_info is cleared, Update must not run again on an effect that is not dead,
        // because it would read the null meta_info.
        meta_info = null;
    }

    /// <summary>
    /// 资源直接释放 资源的引用销毁了 不需要管理器来 管理它了
    /// 如果是外部想强行释放 使用此方法
    /// </summary>
    public virtual void Cancel()
    {
        // This only marks the effect dead. The manager releases it and destroys the instance on
        // its next Update.
        isDead = true;
        destroySignal = null;
    }
    #endregion

    /// <summary>
    /// 加载完成的装载处理   路径 位置 旋转角度 缩放比例等
    /// </summary>
    public virtual void OnLoadComplete()
    {
        // The metadata asset sits next to the prefab, with "_MetaInfo" added to the same path.
        meta_info = NGUITools.LoadAsset<SkillFx_Meta_Info>(resPath + "_MetaInfo");

        //美术配置了需要绑定父类的坐标系
        if (meta_info.needBindingLocalPos)
        {
            // When binding is off, the instance keeps its instantiated placement and parent is
            // never used.
            fx.transform.parent = parent;
            fx.transform.localPosition = meta_info.spawnPos;
            fx.transform.localEulerAngles = meta_info.spawnRotation;
            fx.transform.localScale = meta_info.spawnScale;
        }

        //给特效添加销毁组件
        if (!meta_info.isLoop)
        {
            // The existing component is used if the prefab already has one, so it is not added
            // twice.
            cfx = fx.GetComponent<CFX_AutoDestroy_V2>();
            if (cfx == null)
            {
                cfx = fx.AddComponent<CFX_AutoDestroy_V2>();
            }
        }



    }


}
