// Stand-in for DOTween: DOTween.To, which moves a value over time on the frame loop.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> running = new List<Tween>();

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Start(new TweenerCore<float>(() => getter(), v => setter(v), endValue, duration,
                (a, b, t) => a + (b - a) * t, (a, b) => Math.Abs(b - a)));
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Fade(() => getter(), v => setter(v), endValue, duration);
        }

        public static Tweener To(DOGetter<ColorWrapper> getter, DOSetter<ColorWrapper> setter, Color endValue, float duration)
        {
            return Fade(() => getter(), v => setter(v), endValue, duration);
        }

        public static Tweener To(DOGetter<Vector3Wrapper> getter, DOSetter<Vector3Wrapper> setter, Vector3 endValue, float duration)
        {
            return Move(() => getter(), v => setter(v), endValue, duration);
        }

        internal static Tweener Move(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return Start(new TweenerCore<Vector3>(getter, setter, endValue, duration,
                (a, b, t) => a + (b - a) * t, Vector3.Distance));
        }

        static Tweener Fade(Func<Color> getter, Action<Color> setter, Color endValue, float duration)
        {
            return Start(new TweenerCore<Color>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t,
                (a, b) => (float)Math.Sqrt((b.r - a.r) * (b.r - a.r) + (b.g - a.g) * (b.g - a.g) + (b.b - a.b) * (b.b - a.b) + (b.a - a.a) * (b.a - a.a))));
        }

        static Tweener Start(Tweener t)
        {
            // Subscribing again each time keeps the tweens running after EngineLoop.Reset cleared the event.
            EngineLoop.FrameUpdate -= Update;
            EngineLoop.FrameUpdate += Update;
            running.Add(t);
            return t;
        }

        static void Update()
        {
            // Tweens advance by Time.deltaTime alone, with no delays, loops or eases other than
            // OutQuad, unlike DOTween, which supports all of these.
            foreach (Tween t in running.ToArray())
            {
                if (t.active) t.Step(Time.deltaTime);
            }
            running.RemoveAll(t => !t.active);
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}
