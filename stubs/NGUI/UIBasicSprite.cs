// Stand-in for NGUI: UIBasicSprite, the base of sprite widgets (fill, flip, type).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    [SerializeField] protected float mFillAmount = 1f;
    [SerializeField] protected Flip mFlip = Flip.Nothing;

    public Flip flip { get { return mFlip; } set { mFlip = value; } }

    /// <summary>The shown part of a filled sprite, kept within 0..1.</summary>
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}
