// Stand-in for NGUI: NGUIMath, the layout arithmetic of widgets and panels.
using UnityEngine;

public static class NGUIMath
{
    /// <summary>Pivot as a fraction of the rectangle: x 0 left .. 1 right, y 0 bottom .. 1 top.</summary>
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
        if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
        return v;
    }

    /// <summary>
    /// Bounds of the active widgets under root, in relativeTo's space; empty bounds at the origin when
    /// there are none.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform root)
    {
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>())
        {
            foreach (Vector3 corner in w.worldCorners)
            {
                Vector3 p = relativeTo.InverseTransformPoint(corner);
                min = any ? new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z)) : p;
                max = any ? new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z)) : p;
                any = true;
            }
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }

    /// <summary>
    /// The offset that moves the rectangle min..max into the area; a rectangle larger than the area
    /// is aligned to the area's left and top edges.
    /// </summary>
    public static Vector2 ConstrainRect(Vector2 min, Vector2 max, Vector2 areaMin, Vector2 areaMax)
    {
        Vector2 offset = Vector2.zero;
        if (max.x - min.x > areaMax.x - areaMin.x) offset.x = areaMin.x - min.x;
        else if (min.x < areaMin.x) offset.x = areaMin.x - min.x;
        else if (max.x > areaMax.x) offset.x = areaMax.x - max.x;
        if (max.y - min.y > areaMax.y - areaMin.y) offset.y = areaMax.y - max.y;
        else if (max.y > areaMax.y) offset.y = areaMax.y - max.y;
        else if (min.y < areaMin.y) offset.y = areaMin.y - min.y;
        return offset;
    }
}
