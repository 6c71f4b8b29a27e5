// Stand-in for NGUI: UIScrollView, moves a clipped panel over its content.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public Movement movement = Movement.Horizontal;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    /// <summary>Called when a drag ends; the stand-in has no touch input, so nothing raises it.</summary>
    public OnDragNotification onDragFinished;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    /// <summary>Bounds of the content's widgets in the panel's space.</summary>
    public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

    bool canMoveHorizontally { get { return movement != Movement.Vertical; } }
    bool canMoveVertically { get { return movement != Movement.Horizontal; } }

    /// <summary>Moves the content; the clipping rectangle moves back so it stays on screen.</summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }

    /// <summary>Moves the content by a world-space offset.</summary>
    public void MoveAbsolute(Vector3 absolute)
    {
        Vector3 a = transform.InverseTransformPoint(absolute);
        Vector3 b = transform.InverseTransformPoint(Vector3.zero);
        MoveRelative(a - b);
    }

    /// <summary>
    /// Scrolls to a fraction of the content: x 0 shows its left edge, 1 its right; y 0 its top, 1 its
    /// bottom. Content that fits shows its left or top edge.
    /// </summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        Vector4 cr = p.finalClipRegion;
        float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
        float left = b.min.x + hx, right = Mathf.Max(left, b.max.x - hx);
        float top = b.max.y - hy, bottom = Mathf.Min(top, b.min.y + hy);
        Vector3 shift = Vector3.zero;
        if (canMoveHorizontally) shift.x = Mathf.Lerp(left, right, x) - cr.x;
        if (canMoveVertically) shift.y = Mathf.Lerp(top, bottom, y) - cr.y;
        MoveRelative(-shift);
        if (updateScrollbars) UpdateScrollbars(false);
    }

    /// <summary>Back to the start of the content.</summary>
    public void ResetPosition()
    {
        SetDragAmount(0f, 0f, true);
    }

    /// <summary>Moves content that left the visible region back into it; false when none had to move.</summary>
    public bool RestrictWithinBounds(bool instant)
    {
        UIPanel p = panel;
        if (p == null) return false;
        Bounds b = bounds;
        Vector3 constraint = p.CalculateConstrainOffset(b.min, b.max);
        if (!canMoveHorizontally) constraint.x = 0f;
        if (!canMoveVertically) constraint.y = 0f;
        if (constraint.sqrMagnitude <= 0.1f) return false;
        MoveRelative(constraint);
        return true;
    }

    /// <summary>Sets the scroll bars to where the clipping rectangle is within the content.</summary>
    public void UpdateScrollbars(bool recalculateBounds)
    {
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        Vector4 cr = p.finalClipRegion;
        if (horizontalScrollBar != null)
        {
            float range = b.size.x - cr.z;
            horizontalScrollBar.value = range > 0f ? (cr.x - cr.z * 0.5f - b.min.x) / range : 0f;
        }
        if (verticalScrollBar != null)
        {
            float range = b.size.y - cr.w;
            verticalScrollBar.value = range > 0f ? (b.max.y - cr.y - cr.w * 0.5f) / range : 0f;
        }
    }
}
