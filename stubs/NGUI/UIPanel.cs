// Stand-in for NGUI: UIPanel, a group of widgets with a depth, an alpha and an optional clipping rectangle.
using UnityEngine;

public class UIPanel : UIRect
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }

    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] Clipping mClipping = Clipping.None;
    [SerializeField] Vector4 mClipRange = Vector4.zero;
    [SerializeField] Vector2 mClipOffset = Vector2.zero;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Clipping clipping { get { return mClipping; } set { mClipping = value; } }

    /// <summary>Clipping rectangle before the offset: centre x, centre y, width, height.</summary>
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

    /// <summary>Shift of the clipping rectangle; a scroll view moves it against its own motion.</summary>
    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }

    /// <summary>The visible rectangle in the panel's space; without clipping, the screen.</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            if (mClipping == Clipping.None) return new Vector4(0f, 0f, Screen.width, Screen.height);
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }

    public float width { get { return finalClipRegion.z; } }
    public float height { get { return finalClipRegion.w; } }

    public override Vector3[] localCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - cr.z * 0.5f, y0 = cr.y - cr.w * 0.5f;
            float x1 = x0 + cr.z, y1 = y0 + cr.w;
            return new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    /// <summary>The offset that brings the rectangle min..max (panel space) into the visible region.</summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        Vector2 half = new Vector2(cr.z * 0.5f, cr.w * 0.5f);
        Vector2 areaMin = new Vector2(cr.x - half.x, cr.y - half.y);
        Vector2 areaMax = new Vector2(cr.x + half.x, cr.y + half.y);
        return NGUIMath.ConstrainRect(min, max, areaMin, areaMax);
    }
}
