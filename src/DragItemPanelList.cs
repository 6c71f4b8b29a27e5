/*
 * Keeps a list of spawned cells in sync: each cell removes itself through its destorySignal. Close
 * shuts all cells, raises the list's own signal and destroys the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class DragItemPanelList : MonoBehaviour
{
    //***********关闭所有子单元
    public List<DragItemPanel> items = new List<DragItemPanel>();

    public Callback<DragItemPanelList> destorySignal;

    /// <summary>
    /// 虚函数，继承类若需要列表单元初始完立马修改列表单元的属性则在该方法中实现
    /// </summary>
    /// <param name="curItem"></param>
    public virtual void CallBackWhenItemSpawn(DragItemPanel curItem)
    {
        // Overrides must call this base method, or the cell is not tracked and Close skips it.
        items.Add(curItem);
        curItem.destorySignal += (deadItem) =>
        {
            items.Remove(deadItem);
        };
    }

    /// <summary>
    /// 虚函数：垂直滑动列表中所有单元创建创建完成
    /// </summary>
    public virtual void CallBackWhenRowFinished()
    {

    }

    /// <summary>
    /// 关闭列表
    /// <note>关闭所有单元</note>
    /// </summary>
    public virtual void Close()
    {
        // Walks backwards because each Close removes that cell from items. With 3 cells, index 2
        // goes first, then 1, then 0, so none is skipped.
        for (int i = items.Count - 1; i >= 0; i--)
        {
            items[i].Close();
        }
        if (destorySignal != null)
        {
            destorySignal(this);
        }
        Destroy(this.gameObject);
    }
}
