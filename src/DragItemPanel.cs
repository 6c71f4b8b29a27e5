/*
 * Base for one cell of a scrolling list: subclasses fill InitModel. Both close paths raise
 * destorySignal before destroying the GameObject, so an owner such as DragItemPanelList can drop
 * its reference.
 */
using UnityEngine;

public abstract class DragItemPanel : MonoBehaviour
{
    /// <summary>
    /// 垂直滑动列表中，有该列表内容删除的信号
    /// </summary>
    public Callback<DragItemPanel> destorySignal;
    public abstract void InitModel(System.Object curargs);//必须实现，初始化每个单元的方法

    /// <summary>
    /// 虚函数：继承类中父类列表加载完成后的调用中
    /// </summary>
    public virtual void TriggeriInitModelSignal()
    {

    }

    /// <summary>
    /// 虚函数：继承类中（若需要）设置单元背景模框深度
    /// </summary>
    public virtual void SetBottomDepth(int depth)
    {

    }

    /// <summary>
    /// 关闭单元
    /// </summary>
    public virtual void Close()
    {
        if(destorySignal != null)
        {
            destorySignal(this);
        }
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Same as Close but uses DestroyImmediate, so the object is gone when the call returns rather
    /// than at the end of the frame.
    /// </summary>
    public virtual void CloseImmediate()
    {
        if (destorySignal != null)
        {
            destorySignal(this);
        }
        DestroyImmediate(this.gameObject);
    }
}
