// Stand-in for Spine: Skeleton, SkeletonData and Animation, the data of a skeleton with its named animations.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        public string name;
        public float Duration;

        public Animation(string name, float duration)
        {
            this.name = name;
            Duration = duration;
        }
    }

    public class SkeletonData
    {
        public List<Animation> Animations = new List<Animation>();

        /// <summary>Null when the skeleton has no animation of that name.</summary>
        public Animation FindAnimation(string animationName)
        {
            return Animations.Find(a => a.name == animationName);
        }
    }

    public class Skeleton
    {
        public SkeletonData Data;
        public float A = 1f;
        public bool FlipX;

        public Skeleton(SkeletonData data)
        {
            Data = data;
        }
    }

    public class EventData
    {
    }

    public class Event
    {
        public string String;

        public Event(EventData data)
        {
        }
    }

    public class AtlasPage
    {
    }
}
