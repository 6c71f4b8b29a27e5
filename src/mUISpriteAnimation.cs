/*
 * Keeps a UISprite's name in step with a float index, which can change from outside such as from
 * animation. It also fires a callback once when the Animator's layer 0 state finishes. OnEnable
 * rebuilds the sorted name list from the atlas and re-arms playback. Update swaps the sprite only
 * when index differs from the last value it applied.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class mUISpriteAnimation : MonoBehaviour
{
    public UISprite mSprite;
    private float initIndex;
    public float index = 0;
    public Animator animat;

    public List<string> mSpriteNames = new List<string>();
    /// <summary>
    /// An empty prefix lets every atlas sprite into the list.
    /// </summary>
    private string mPrefix = string.Empty;
    public bool isPaly;
    public Callback<GameObject> animationEnd;

    void OnEnable() 
    {
        RebuildSpriteList();

        initIndex = index;
        animat = GetComponent<Animator>();
        isPaly = true;
    }
    void Update()
    {

        if (index != initIndex)
        {
            initIndex = index;
            // The cast truncates, so 2.7 selects entry 2. Index must stay within the list's range.
            mSprite.spriteName = mSpriteNames[(int)initIndex];
        }

        if (isPaly)
        {
            if (animat != null)
            {
                // The callback fires once, and isPaly stays false until the next OnEnable.
                if (isPlayingOver())
                {
                    if (animationEnd != null)
                    {
                        animationEnd(gameObject);
                    }
                    isPaly = false;

                }
            }
            else {
                // Without an Animator, playback ends without calling the callback.
                isPaly = false;
            }

        }
    }

    bool isPlayingOver() {
        // A normalizedTime of 1 or more means at least one full pass of the current state.
        if (animat.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            return false;
        }
        return true;
    }
    

    public void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        

        mSpriteNames.Clear();

        if (mSprite != null && mSprite.atlas != null)
        {
            List<UISpriteData> sprites = mSprite.atlas.spriteList;

            for (int i = 0, imax = sprites.Count; i < imax; ++i)
            {
                UISpriteData sprite = sprites[i];

                if (string.IsNullOrEmpty(mPrefix) || sprite.name.StartsWith(mPrefix))
                {
                    mSpriteNames.Add(sprite.name);
                }
            }
            // Sorting makes each index follow the names' alphabetical order.
            mSpriteNames.Sort();
        }
    }
}
