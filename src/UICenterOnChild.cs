using UnityEngine;

/// <summary>
/// The game's additions to UICenterOnChild: a signal after each centring, and stepping to a
/// neighbouring child (the arrow buttons beside paged lists).
/// </summary>
public partial class UICenterOnChild
{
    /// <summary>Raised after each centring; mCenteredObject is the child centred.</summary>
    public Callback centerSignal;

    partial void OnCentered()
    {
        if (centerSignal != null) centerSignal();
    }

    /// <summary>
    /// Centres on the active child that many places after the centred one in sibling order (before
    /// it when negative, kept within the children): dx along a horizontal list, dy along a vertical
    /// one.
    /// </summary>
    public void SwitchOffset(int dx, int dy = 0)
    {
        System.Collections.Generic.List<Transform> children = new System.Collections.Generic.List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
            if (transform.GetChild(i).gameObject.activeInHierarchy) children.Add(transform.GetChild(i));
        if (children.Count == 0) return;
        int current = mCenteredObject != null ? children.IndexOf(mCenteredObject.transform) : 0;
        if (current < 0) current = 0;
        UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
        int step = sv != null && sv.movement == UIScrollView.Movement.Vertical ? dy : dx;
        int next = Mathf.Clamp(current + step, 0, children.Count - 1);
        CenterOn(children[next]);
    }
}
