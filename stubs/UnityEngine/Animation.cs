// Stand-in for the Unity engine: Animator, animation curves, particles and audio (plain objects that keep what is set; nothing is drawn or played).
using System.Linq;

namespace UnityEngine
{
    public enum AnimatorUpdateMode { Normal = 0, UnscaledTime = 2 }

    public struct AnimatorStateInfo
    {
        internal int hash;
        internal float time;
        public int nameHash { get { return hash; } }
        public float normalizedTime { get { return time; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == hash; }
    }

    // Keeps the state last played; a state lasts one second of speed-scaled time.
    public class Animator : Behaviour
    {
        int stateHash;
        float stateStart, startNormalized, frozenAt;
        bool playback;
        public float speed { get; set; } = 1f;
        public AnimatorUpdateMode updateMode { get; set; }

        public static int StringToHash(string name)
        {
            unchecked { int h = 5381; foreach (char c in name ?? "") h = h * 33 ^ c; return h; }
        }
        float Now { get { return updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledTime : Time.time; } }
        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
        /// <summary>
        /// The layer argument is not used in this stub, and there is only one state at a time;
        /// Unity plays the state on the given layer.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            stateHash = StringToHash(stateName);
            stateStart = Now;
            startNormalized = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
        }
        /// <summary>
        /// The layerIndex is ignored here, so every layer reports the same state; Unity reports the
        /// state of the layer asked for.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { hash = stateHash, time = playback ? frozenAt : startNormalized + (Now - stateStart) * speed };
        }
        public void Rebind() { stateHash = 0; stateStart = Now; startNormalized = 0f; }
        // Playback mode holds the state where it is.
        public void StartPlayback() { frozenAt = GetCurrentAnimatorStateInfo(0).normalizedTime; playback = true; }
        public void StopPlayback() { playback = false; stateStart = Now; startNormalized = frozenAt; }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
    }

    public class AnimationCurve
    {
        readonly Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }
        public int length { get { return keys.Length; } }
        public Keyframe this[int index] { get { return keys[index]; } }
        // Hermite between the keys, with their tangents; clamped outside them.
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
            {
                Keyframe k0 = keys[i - 1], k1 = keys[i];
                if (time > k1.time) continue;
                float dt = k1.time - k0.time;
                if (dt <= 0f) return k1.value;
                float t = (time - k0.time) / dt, t2 = t * t, t3 = t2 * t;
                return (2f * t3 - 3f * t2 + 1f) * k0.value + (t3 - 2f * t2 + t) * dt * k0.outTangent + (-2f * t3 + 3f * t2) * k1.value + (t3 - t2) * dt * k1.inTangent;
            }
            return keys[keys.Length - 1].value;
        }
    }

    public enum ParticleSystemRenderMode { Billboard = 0, Mesh = 4 }

    // Plays for five seconds from Play; Pause and Simulate hold it, Simulate moves its time.
    public class ParticleSystem : Component
    {
        const float duration = 5f;
        bool playing, paused;
        float playStart, time;
        public float playbackSpeed { get; set; } = 1f;

        ParticleSystem[] Systems(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
        public void Play() { foreach (ParticleSystem p in Systems(true)) { if (!p.paused) p.playStart = Time.time; p.playing = true; p.paused = false; } }
        public void Pause() { foreach (ParticleSystem p in Systems(true)) p.paused = p.playing; }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (ParticleSystem p in Systems(withChildren)) { p.time = restart ? t : p.time + t; p.paused = p.playing = true; }
        }
        public bool IsAlive()
        {
            return Systems(true).Any(p => p.paused || p.playing && Time.time - p.playStart < duration / Mathf.Max(0.0001f, p.playbackSpeed));
        }
    }
    public class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode { get; set; }
    }

    public sealed class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public void Play() { }
        public void PlayOneShot(AudioClip c) { }
        public void Stop() { }
    }
    public class AudioListener : Behaviour { }
}
