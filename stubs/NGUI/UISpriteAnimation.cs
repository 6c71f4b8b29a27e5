// Stand-in for NGUI: UISpriteAnimation, flips a UISprite through the atlas sprites named with a prefix.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public int framerate = 30;
    public string namePrefix = "";
    public bool loop = true;

    List<string> mNames = new List<string>();
    int mIndex;
    float mDelta;

    protected virtual void Start()
    {
        UISprite sprite = GetComponent<UISprite>();
        mNames.Clear();
        if (sprite != null && sprite.atlas != null)
            foreach (UISpriteData data in sprite.atlas.spriteList)
                if (data.name.StartsWith(namePrefix, System.StringComparison.Ordinal)) mNames.Add(data.name);
        mNames.Sort(System.StringComparer.Ordinal);
    }

    protected virtual void Update()
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite == null || mNames.Count < 2 || framerate <= 0) return;
        mDelta += RealTime.deltaTime;
        float rate = 1f / framerate;
        // Catches up several frames per Update, while NGUI's advances at most one.
        while (mDelta >= rate)
        {
            mDelta -= rate;
            if (++mIndex >= mNames.Count)
            {
                if (!loop) { enabled = false; return; }
                mIndex = 0;
            }
            sprite.spriteName = mNames[mIndex];
        }
    }
}
