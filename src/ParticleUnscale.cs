/*
 * Advances the particle system by unscaled time each frame, so it keeps playing while
 * Time.timeScale is 0.
 */
using UnityEngine;

public class ParticleUnscale : MonoBehaviour
{
    public ParticleSystem particle;

    void Update () {
        particle.Simulate(Time.unscaledDeltaTime, true, false);
    }
}
