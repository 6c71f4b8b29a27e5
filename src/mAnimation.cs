/*
 * Holds the Animator off for timeDelay seconds, then enables it and watches layer 0. When the
 * current state reaches a normalized time of 1, it invokes animationEnd and then destroys the
 * object or stops watching. OnEnable re-arms the watch but does not restore the delay.
 */
using JNDebugger;
using UnityEngine;
public class mAnimation : MonoBehaviour
{
    public Animator animat;
    public bool isPaly;
    public bool isPalyEndDstory;
    /// <summary>
    /// Zero or less means no delay; the delay is spent once and stays at or below zero afterwards.
    /// </summary>
    public float timeDelay = -1;
    public Callback animationEnd;
    // Use this for initialization
    void OnEnable ()
    {
        isPaly = true;
}

// Update is called once per frame
void Update ()
    {
        // Returns until the delay has run out, keeping the Animator disabled meanwhile.
        if (!isPlayAnimByTimeDelayOver()) return;
        if (isPaly) {
                if (animat != null) {
                if (isPlayingOver ()) {
                    Debugger.Log ("animationEnd == null " + (animationEnd == null));
                    if (animationEnd != null) {
                        animationEnd ();
                    }

                    if (isPalyEndDstory) {
                        Destroy (gameObject);
                    } else {
                        // Stops watching until the next OnEnable.
                        isPaly = false;
                    }
                }
            } else {
                    // With no Animator, watching stops without animationEnd being called.
                    isPaly = false;
                }                
            }
    }

    bool isPlayAnimByTimeDelayOver()
    {
        if (timeDelay <= 0)
        {
            // Once the delay has run out this re-enables the Animator every frame.
            if (animat != null)
            {
                animat.enabled = true;
            }
            return true;
        }
        else
        {
            if (animat != null)
            {
                animat.enabled = false;
            }
            timeDelay -= Time.deltaTime;

       
            return false;
        }
      
    }

    bool isPlayingOver()
    {
        // normalizedTime counts whole loops, so a looping state reaches 1 at the end of its first
        // pass.
        if (   animat.GetCurrentAnimatorStateInfo (0).normalizedTime < 1f){
            return false;
        }
        return true;
    }




}
