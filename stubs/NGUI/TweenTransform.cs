// Stand-in for NGUI: TweenTransform, moves, turns and scales the object from one transform to another.
using UnityEngine;

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    Vector3 mPos, mScale;
    Quaternion mRot;
    bool mHasStart;

    /// <summary>Without from, the tween starts where the object stood when it first ran.</summary>
    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null) return;
        if (!mHasStart)
        {
            mHasStart = true;
            mPos = transform.position; mRot = transform.rotation; mScale = transform.localScale;
        }
        Vector3 p = from != null ? from.position : mPos;
        Quaternion r = from != null ? from.rotation : mRot;
        Vector3 s = from != null ? from.localScale : mScale;
        transform.position = p * (1f - factor) + to.position * factor;
        transform.rotation = Quaternion.Slerp(r, to.rotation, factor);
        transform.localScale = Vector3.Lerp(s, to.localScale, factor);
    }
}
