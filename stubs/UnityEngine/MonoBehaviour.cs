// Stand-in for the Unity engine: MonoBehaviour (lifecycle calls, coroutines, Invoke), coroutines and yield instructions, ScriptableObject.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, onEnableCalled, started, registered;

        public static void print(object message) { Debug.Log(message); }

        // Awake once, then OnEnable when enabled.
        internal void Wake()
        {
            if (destroyed) return;
            // Awake runs here even while the game object is inactive, while Unity waits to call
            // Awake until the object is first active.
            if (!awoken) { awoken = true; EngineLoop.CallMessage(this, "Awake"); }
            if (enabledValue && !onEnableCalled && !destroyed && go.activeInHierarchy) { onEnableCalled = true; EngineLoop.CallMessage(this, "OnEnable"); }
        }
        internal void Sleep()
        {
            if (onEnableCalled) { onEnableCalled = false; EngineLoop.CallMessage(this, "OnDisable"); }
            if (!go.activeInHierarchy || destroyed) EngineLoop.StopCoroutines(this, null);
        }
        internal void Dispose()
        {
            if (destroyed) return;
            Sleep();
            if (awoken) EngineLoop.CallMessage(this, "OnDestroy");
            EngineLoop.StopCoroutines(this, null);
            EngineLoop.CancelInvokes(this, null);
            destroyed = true;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(c);
            c.Step();
            return c;
        }
        public void StopCoroutine(IEnumerator routine) { if (routine != null) EngineLoop.StopCoroutines(this, c => c.root == routine); }
        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, null); }

        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { EngineLoop.CancelInvokes(this, null); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvokes(this, methodName); }
    }

    public class YieldInstruction { }

    // A running coroutine: a stack of enumerators (nested ones on top) and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal object waitFor;
        internal int readyFrame;
        internal float resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner; root = routine;
            stack.Push(routine);
        }

        internal bool Ready(bool endOfFrame)
        {
            if (done) return false;
            switch (waitFor)
            {
                case WaitForEndOfFrame _: return endOfFrame && Time.frameCount >= readyFrame;
                case WaitForSeconds _: return !endOfFrame && Time.frameCount >= readyFrame && Time.time >= resumeAt;
                case Coroutine c: return !endOfFrame && c.done;
                case WWW www: return !endOfFrame && www.isDone;
                case AsyncOperation op: return !endOfFrame && op.isDone;
                default: return !endOfFrame && Time.frameCount >= readyFrame;
            }
        }

        internal void Step()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(); return; }
                if (done) return;
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) Finish();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitFor = y;
                readyFrame = Time.frameCount + (y is WaitForEndOfFrame ? 0 : 1);
                if (y is WaitForSeconds ws) resumeAt = Time.time + ws.seconds;
                if (y is Coroutine c && c.done) continue;
                return;
            }
        }

        internal void Finish() { done = true; stack.Clear(); }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            EngineLoop.CallMessage(o, "Awake");
            EngineLoop.CallMessage(o, "OnEnable");
            return o;
        }
    }
}
