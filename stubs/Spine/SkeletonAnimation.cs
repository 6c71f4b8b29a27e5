// Stand-in for Spine: SkeletonAnimation, which plays the animation named by AnimationName on its AnimationState.
using UnityEngine;

public class SkeletonAnimation : SkeletonRenderer, ISkeletonAnimation
{
    public bool loop;
    public float timeScale = 1f;
    public bool ignoreTimeScale;
    public Spine.AnimationState state;

    public event UpdateBonesDelegate UpdateLocal;
    public event UpdateBonesDelegate UpdateWorld;
    public event UpdateBonesDelegate UpdateComplete;

    public Spine.Skeleton Skeleton { get { return skeleton; } }

    /// <summary>Setting another name starts it from the beginning with the current loop; null or empty clears the track.</summary>
    public string AnimationName
    {
        get { return state == null ? null : state.animationName; }
        set
        {
            if (state == null) Reset();
            if (state.animationName == value) return;
            state.SetAnimation(value, loop);
        }
    }

    public override void Reset()
    {
        base.Reset();
        state = new Spine.AnimationState(new Spine.AnimationStateData(skeleton.Data));
    }

    public virtual void Update()
    {
        if (state == null) return;
        state.Update((ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime) * timeScale);
        UpdateLocal?.Invoke(this);
        UpdateWorld?.Invoke(this);
        UpdateComplete?.Invoke(this);
    }
}
