// Stand-in for vp_Timer: callbacks run after a delay, once or repeatedly, on the frame loop in scaled time.
using System.Collections.Generic;
using UnityEngine;

public class vp_Timer
{
    public delegate void Callback();
    public delegate void ArgCallback(object args);

    static readonly List<Event> events = new List<Event>();

    public static void In(float delay, Callback callback, Handle timerHandle = null)
    {
        Schedule(delay, callback, null, null, 1, delay, timerHandle);
    }

    public static void In(float delay, Callback callback, int iterations, Handle timerHandle = null)
    {
        Schedule(delay, callback, null, null, iterations, delay, timerHandle);
    }

    public static void In(float delay, Callback callback, int iterations, float interval, Handle timerHandle = null)
    {
        Schedule(delay, callback, null, null, iterations, interval, timerHandle);
    }

    public static void In(float delay, ArgCallback callback, object arguments, Handle timerHandle = null)
    {
        Schedule(delay, null, callback, arguments, 1, delay, timerHandle);
    }

    /// <summary>Cancels every scheduled callback.</summary>
    public static void DestroyAll()
    {
        foreach (Event e in events) e.done = true;
        events.Clear();
    }

    static void Schedule(float delay, Callback callback, ArgCallback argCallback, object args, int iterations, float interval, Handle timerHandle)
    {
        var e = new Event { callback = callback, argCallback = argCallback, args = args, left = delay, iterations = iterations, interval = interval };
        if (timerHandle != null)
        {
            timerHandle.Cancel();
            timerHandle.ev = e;
        }
        // Subscribing again each time keeps the timers running after EngineLoop.Reset cleared the event.
        EngineLoop.FrameUpdate -= Update;
        // Timers run from EngineLoop.FrameUpdate in this stub, whereas vp_Timer is a MonoBehaviour
        // that runs its timers from the Update of a hidden timer GameObject.
        EngineLoop.FrameUpdate += Update;
        events.Add(e);
    }

    static void Update()
    {
        float dt = Time.deltaTime;
        foreach (Event e in events.ToArray())
        {
            if (e.done) continue;
            e.left -= dt;
            if (e.left > 0f) continue;
            bool last = --e.iterations < 1;
            if (!last) e.left += e.interval;
            try
            {
                if (e.callback != null) e.callback();
                else e.argCallback(e.args);
            }
            finally
            {
                if (last) e.done = true;
            }
        }
        events.RemoveAll(e => e.done);
    }

    internal class Event
    {
        public Callback callback;
        public ArgCallback argCallback;
        public object args;
        public float left;
        public float interval;
        public int iterations;
        public bool done;
    }

    /// <summary>Follows the callback it was passed to: Active until its last run or Cancel.</summary>
    public class Handle
    {
        internal Event ev;

        public bool Active { get { return ev != null && !ev.done; } }

        /// <summary>Seconds until the next run; 0 when not active.</summary>
        public float DurationLeft { get { return Active ? Mathf.Max(0f, ev.left) : 0f; } }

        public void Cancel()
        {
            if (ev != null) ev.done = true;
            ev = null;
        }
    }
}
