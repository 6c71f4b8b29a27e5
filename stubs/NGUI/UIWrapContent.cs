// Stand-in for NGUI: UIWrapContent, a few children reused as the rows of a long scrolled list.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    /// <summary>Distance between two items along the scroll direction.</summary>
    public int itemSize = 100;
    /// <summary>Kept for callers; the stand-in draws nothing, so nothing is culled.</summary>
    public bool cullContent = true;
    /// <summary>Range of real indices; equal values mean no limit.</summary>
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    protected List<Transform> mChildren = new List<Transform>();

    protected virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
    }

    UIScrollView scrollView { get { return NGUITools.FindInParents<UIScrollView>(gameObject); } }

    bool horizontal
    {
        get { UIScrollView sv = scrollView; return sv != null && sv.movement == UIScrollView.Movement.Horizontal; }
    }

    /// <summary>Orders the children by their place along the scroll direction and lines them up itemSize apart.</summary>
    public void SortBasedOnScrollMovement()
    {
        mChildren.Clear();
        for (int i = 0; i < transform.childCount; i++) mChildren.Add(transform.GetChild(i));
        if (horizontal) mChildren.Sort(UIGrid.SortHorizontal);
        else mChildren.Sort(UIGrid.SortVertical);
        ResetChildPositions();
    }

    void ResetChildPositions()
    {
        for (int i = 0; i < mChildren.Count; i++)
        {
            Transform t = mChildren[i];
            t.localPosition = horizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(t, i);
        }
    }

    /// <summary>
    /// Moves the children that went more than half the list's length past the panel's centre to the
    /// other end, then hands each its real index (x / itemSize, or y / itemSize, so a vertical list
    /// counts down from 0).
    /// </summary>
    public void WrapContent()
    {
        UIScrollView sv = scrollView;
        if (sv == null || sv.panel == null || mChildren.Count == 0) return;
        float extents = itemSize * mChildren.Count * 0.5f;
        Vector4 cr = sv.panel.finalClipRegion;
        Vector3 center = transform.InverseTransformPoint(sv.transform.TransformPoint(new Vector3(cr.x, cr.y, 0f)));
        bool limited = minIndex != maxIndex;
        for (int i = 0; i < mChildren.Count; i++)
        {
            Transform t = mChildren[i];
            Vector3 pos = t.localPosition;
            float distance = horizontal ? pos.x - center.x : pos.y - center.y;
            float step = distance < -extents ? extents * 2f : distance > extents ? -extents * 2f : 0f;
            if (step != 0f)
            {
                Vector3 moved = pos;
                if (horizontal) moved.x += step; else moved.y += step;
                int realIndex = Mathf.RoundToInt((horizontal ? moved.x : moved.y) / itemSize);
                if (!limited || (minIndex <= realIndex && realIndex <= maxIndex))
                {
                    t.localPosition = moved;
                    UpdateItem(t, i);
                }
            }
        }
    }

    protected virtual void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem == null) return;
        int realIndex = Mathf.RoundToInt((horizontal ? item.localPosition.x : item.localPosition.y) / itemSize);
        onInitializeItem(item.gameObject, index, realIndex);
    }
}
