/*
 * Sets the animator to unscaled time every frame, so it ignores timeScale.
 */
using UnityEngine;

public class AnimatorUnsacle : MonoBehaviour
{
    public Animator anim;

    void Update()
    {
        anim.updateMode = AnimatorUpdateMode.UnscaledTime;
    }
}
