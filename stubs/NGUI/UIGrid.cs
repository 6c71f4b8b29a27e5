// Stand-in for NGUI: UIGrid, lays its children out in cells of a fixed size.
using System.Collections.Generic;
using UnityEngine;

public partial class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    /// <summary>Cells per row (per column when vertical); 0 puts all in one line.</summary>
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Inactive children take no cell.</summary>
    public bool hideInactive = true;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition;

    /// <summary>Asks for a reposition on the next Update.</summary>
    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (mReposition) Reposition();
    }

    /// <summary>The children that take cells, in layout order.</summary>
    public BetterList<Transform> GetChildList()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) children.Add(t);
        }
        if (sorting == Sorting.Alphabetic) children.Sort(SortByName);
        else if (sorting == Sorting.Horizontal) children.Sort(SortHorizontal);
        else if (sorting == Sorting.Vertical) children.Sort(SortVertical);
        else if (sorting == Sorting.Custom && onCustomSort != null) children.Sort(onCustomSort);
        BetterList<Transform> list = new BetterList<Transform>();
        foreach (Transform t in children) list.Add(t);
        return list;
    }

    public Transform GetChild(int index)
    {
        BetterList<Transform> list = GetChildList();
        return index < list.size ? list[index] : null;
    }

    public static int SortByName(Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); }
    public static int SortHorizontal(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); }
    public static int SortVertical(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); }

    /// <summary>
    /// Puts child i in column i % maxPerLine and row i / maxPerLine (swapped when vertical), cells
    /// growing right and down from the grid's origin, then shifts all by the pivot.
    /// </summary>
    public virtual void Reposition()
    {
        mReposition = false;
        BetterList<Transform> list = GetChildList();
        int lines = 0, maxIndex = 0;
        for (int i = 0; i < list.size; i++)
        {
            int along = maxPerLine > 0 ? i % maxPerLine : i;
            int across = maxPerLine > 0 ? i / maxPerLine : 0;
            maxIndex = Mathf.Max(maxIndex, along);
            lines = Mathf.Max(lines, across);
            int col = arrangement == Arrangement.Horizontal ? along : across;
            int row = arrangement == Arrangement.Horizontal ? across : along;
            Transform t = list[i];
            t.localPosition = new Vector3(cellWidth * col, -cellHeight * row, t.localPosition.z);
        }
        if (pivot != UIWidget.Pivot.TopLeft)
        {
            Vector2 po = NGUIMath.GetPivotOffset(pivot);
            int cols = arrangement == Arrangement.Horizontal ? maxIndex : lines;
            int rows = arrangement == Arrangement.Horizontal ? lines : maxIndex;
            Vector3 shift = new Vector3(po.x * cols * cellWidth, (po.y - 1f) * rows * cellHeight);
            for (int i = 0; i < list.size; i++) list[i].localPosition -= shift;
        }
        if (onReposition != null) onReposition();
    }
}
