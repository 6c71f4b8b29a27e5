// Stand-in for NGUI: UICenterOnChild, scrolls its scroll view so one child sits at the panel's centre.
using UnityEngine;

public partial class UICenterOnChild : MonoBehaviour
{
    public delegate void OnFinished();

    public OnFinished onFinished;
    /// <summary>The child centred last; null before any.</summary>
    public GameObject mCenteredObject;

    /// <summary>Called after each centring, for the project's half.</summary>
    partial void OnCentered();

    protected virtual void Start() { Recenter(); }

    UIScrollView scrollView { get { return NGUITools.FindInParents<UIScrollView>(gameObject); } }

    /// <summary>The point of the panel's visible centre in the scroll view's space.</summary>
    static Vector3 PanelCenter(UIPanel panel)
    {
        Vector4 cr = panel.finalClipRegion;
        return new Vector3(cr.x, cr.y, 0f);
    }

    /// <summary>Centres on the active child nearest to the panel's centre; without children nothing happens.</summary>
    public void Recenter()
    {
        UIScrollView sv = scrollView;
        if (sv == null || sv.panel == null) return;
        Vector3 center = PanelCenter(sv.panel);
        Transform closest = null;
        float min = float.MaxValue;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy) continue;
            Vector3 p = sv.transform.InverseTransformPoint(t.position);
            float d = (new Vector2(p.x, p.y) - new Vector2(center.x, center.y)).sqrMagnitude;
            if (d < min) { min = d; closest = t; }
        }
        if (closest != null) CenterOn(closest);
    }

    /// <summary>Moves the scroll view so the target is at the panel's centre, then tells the listeners.</summary>
    public void CenterOn(Transform target)
    {
        UIScrollView sv = scrollView;
        if (target != null && sv != null && sv.panel != null)
        {
            Vector3 offset = sv.transform.InverseTransformPoint(target.position) - PanelCenter(sv.panel);
            if (sv.movement == UIScrollView.Movement.Horizontal) offset.y = 0f;
            else if (sv.movement == UIScrollView.Movement.Vertical) offset.x = 0f;
            offset.z = 0f;
            sv.MoveRelative(-offset);
        }
        mCenteredObject = target != null ? target.gameObject : null;
        OnCentered();
        if (onFinished != null) onFinished();
    }
}
