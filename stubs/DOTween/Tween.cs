// Stand-in for DOTween: Tween and Tweener, a value moving from its start to an end value with the default OutQuad ease.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal bool active = true;
        internal bool speedBased;
        internal float duration;
        internal TweenCallback onComplete;
        internal TweenCallback onKill;
        float elapsed;
        bool started;

        // Called on the first frame: takes the start value and, when speed based, turns the speed into a duration.
        internal abstract void Startup();
        internal abstract void Apply(float t);

        internal void Step(float deltaTime)
        {
            if (!started) { started = true; Startup(); }
            elapsed += deltaTime;
            float p = duration > 0 ? elapsed / duration : 1f;
            if (p >= 1f) Stop(true);
            else Apply(p * (2f - p));
        }

        internal void Stop(bool complete)
        {
            if (!active) return;
            if (complete)
            {
                if (!started) { started = true; Startup(); }
                Apply(1f);
                onComplete?.Invoke();
            }
            active = false;
            onKill?.Invoke();
        }
    }

    public abstract class Tweener : Tween { }

    internal sealed class TweenerCore<T> : Tweener
    {
        readonly Func<T> getter;
        readonly Action<T> setter;
        readonly T endValue;
        readonly Func<T, T, float, T> lerp;
        readonly Func<T, T, float> distance;
        T startValue;

        internal TweenerCore(Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, float> distance)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.distance = distance;
        }

        internal override void Startup()
        {
            startValue = getter();
            if (speedBased) duration = distance(startValue, endValue) / duration;
        }

        internal override void Apply(float t)
        {
            setter(t >= 1f ? endValue : lerp(startValue, endValue, t));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onKill = action;
            return t;
        }

        /// <summary>The duration given to the tween becomes a speed in units per second.</summary>
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween
        {
            t.speedBased = isSpeedBased;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static bool IsActive(this Tween t)
        {
            return t.active;
        }

        /// <summary>With complete set, the value jumps to its end and OnComplete runs first; OnKill always runs.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            t.Stop(complete);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this UnityEngine.Transform target, UnityEngine.Vector3 endValue, float duration)
        {
            return DOTween.Move(() => target.localScale, v => target.localScale = v, endValue, duration);
        }
    }
}
