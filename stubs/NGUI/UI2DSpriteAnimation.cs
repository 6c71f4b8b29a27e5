// Stand-in for NGUI: UI2DSpriteAnimation, flips a UI2DSprite (or SpriteRenderer) through frames.
using UnityEngine;

public partial class UI2DSpriteAnimation : MonoBehaviour
{
    public int framerate = 20;
    public bool ignoreTimeScale = true;
    public bool loop = true;
    public Sprite[] frames;

    int mIndex;
    float mUpdate;
    int mCycles;
    bool mPlaying = true;

    /// <summary>Called each time the last frame has been shown, with the count of cycles since play began.</summary>
    partial void OnCycleFinished(int cycle);

    protected virtual void OnEnable() { ResetToBeginning(); mPlaying = true; }

    protected virtual void Update()
    {
        if (!mPlaying || frames == null || frames.Length == 0 || framerate == 0) return;
        mUpdate += ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
        float frameTime = 1f / Mathf.Abs(framerate);
        // Shows several frames in one Update when time allows and, without loop, stops by clearing
        // mPlaying; NGUI advances one frame per Update and disables the component instead.
        while (mUpdate >= frameTime && mPlaying)
        {
            mUpdate -= frameTime;
            if (mIndex + 1 < frames.Length) { mIndex++; ShowFrame(); continue; }
            OnCycleFinished(++mCycles);
            if (loop) { mIndex = 0; ShowFrame(); }
            else mPlaying = false;
        }
    }

    void ShowFrame()
    {
        Sprite frame = frames[framerate > 0 ? mIndex : frames.Length - 1 - mIndex];
        UI2DSprite ui = GetComponent<UI2DSprite>();
        if (ui != null) ui.sprite2D = frame;
        else
        {
            SpriteRenderer sr = GetComponent<SpriteRenderer>();
            if (sr != null) sr.sprite = frame;
        }
    }

    public void ResetToBeginning()
    {
        mIndex = 0;
        mUpdate = 0f;
        mCycles = 0;
        if (frames != null && frames.Length > 0) ShowFrame();
    }
}
