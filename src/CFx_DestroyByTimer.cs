using UnityEngine;

/// <summary>
/// 按时间销毁或隐藏物体 对象池回收对象的时候直接销毁引用
/// </summary>
public class CFx_DestroyByTimer : MonoBehaviour
{
    /// <summary>
    /// 销毁时间 或者 激活时间
    /// </summary>
    [Header("销毁时间 或者 激活时间")]
    public float timer = 1f;
    /// <summary>
    /// 销毁还是再激活 false表示 到达销毁时间 变为false 真的到达销毁时间销毁
    /// </summary>
    [Header("如果销毁 点灭还是真正的销毁")]
    public bool neenDestroy = true;

    public float curTimer { get; set; }

    void OnEnable()
    {
        // Reset on every enable so each activation waits the full timer.
        curTimer = 0;
        this.gameObject.SetActive(true);
    }

    void Update()
    {
        curTimer += Time.deltaTime;
        if (curTimer >= timer)
        {
            if (neenDestroy)
            {
                Destroy(this.gameObject);
            }
            else
            {
                curTimer = 0;
                this.gameObject.SetActive(false);
            }
        }
    }
}
