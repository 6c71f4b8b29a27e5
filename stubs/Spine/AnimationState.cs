// Stand-in for Spine: AnimationState, which keeps the animation set on track 0 and raises Complete when a non-looping one ends.
namespace Spine
{
    public class AnimationState
    {
        public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);
        public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);

        /// <summary>Handlers stay until removed; each end of a non-looping animation calls all of them.</summary>
        public event CompleteDelegate Complete;
        /// <summary>Raised for the events keyed in an animation; the stand-in has no keyed events.</summary>
        public event EventDelegate Event;

        public AnimationStateData Data { get; private set; }

        internal string animationName;
        bool loop;
        float time;
        float duration;
        bool running;

        public AnimationState(AnimationStateData data)
        {
            Data = data;
        }

        internal void SetAnimation(string name, bool loop)
        {
            animationName = name;
            this.loop = loop;
            time = 0f;
            Animation a = string.IsNullOrEmpty(name) || Data.skeletonData == null ? null : Data.skeletonData.FindAnimation(name);
            duration = a == null ? 0f : a.Duration;
            running = !string.IsNullOrEmpty(name) && !loop;
        }

        /// <summary>Advances the animation; a non-looping one whose duration has passed raises Complete once.</summary>
        internal void Update(float delta)
        {
            if (!running || delta <= 0f) return;
            time += delta;
            if (time < duration) return;
            running = false;
            Complete?.Invoke(this, 0, 1);
        }
    }

    public class AnimationStateData
    {
        public SkeletonData skeletonData;

        public AnimationStateData(SkeletonData skeletonData)
        {
            this.skeletonData = skeletonData;
        }
    }
}
