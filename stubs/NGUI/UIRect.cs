// Stand-in for NGUI: UIRect, the base of widgets and panels.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>The nearest rectangle above this one in the hierarchy.</summary>
    public UIRect parent
    {
        get
        {
            Transform p = transform.parent;
            return p != null ? NGUITools.FindInParents<UIRect>(p.gameObject) : null;
        }
    }

    public abstract float alpha { get; set; }

    /// <summary>Corners in the rectangle's own space: bottom-left, top-left, top-right, bottom-right.</summary>
    public abstract Vector3[] localCorners { get; }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < c.Length; i++) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }
}
