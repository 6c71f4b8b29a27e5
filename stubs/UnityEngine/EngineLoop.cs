// Stand-in for the Unity engine: the player loop (not Unity API): frames, lifecycle calls, coroutines, invokes, settings.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public static string ResourcesFolder { get; set; } = DefaultResourcesFolder();
        public static string PersistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-standin", "persistent");
        static string streamingAssets;
        public static string StreamingAssetsPath
        {
            get { return streamingAssets ?? Path.Combine(Path.GetDirectoryName(ResourcesFolder.TrimEnd('/', '\\')), "StreamingAssets"); }
            set { streamingAssets = value; }
        }
        public static float FrameDelta { get; set; } = 1f / 30f;
        public static bool QuitRequested { get; set; }
        public static event Action FrameUpdate;

        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<(MonoBehaviour mb, string method, float at, float repeat)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        internal static string pendingLevel;

        // src/Resources of the checkout holding Game.sln, found above the program, the working folder
        // or (for builds kept outside the checkout) this source file.
        static string DefaultResourcesFolder([System.Runtime.CompilerServices.CallerFilePath] string source = "")
        {
            foreach (string start in new[] { AppContext.BaseDirectory, Environment.CurrentDirectory, Path.GetDirectoryName(source) })
                for (var d = string.IsNullOrEmpty(start) ? null : new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) return Path.Combine(d.FullName, "src", "Resources");
            return Path.Combine(AppContext.BaseDirectory, "Resources");
        }

        public static void Post(Action a) { if (a != null) posted.Enqueue(a); }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) RunFrame(); }

        public static void RunFrame()
        {
            // Each frame advances time by the fixed FrameDelta, not by measured wall-clock time as
            // in Unity.
            Time.Advance(FrameDelta);
            while (posted.TryDequeue(out Action a)) Guard(a);
            MonoBehaviour[] live = behaviours.ToArray();
            foreach (MonoBehaviour mb in live)
                if (Runs(mb) && !mb.started)
                {
                    mb.started = true;
                    CallMessage(mb, "Start");
                }
            // FixedUpdate runs exactly once per frame here, whatever fixedDeltaTime is; Unity runs
            // it as many times as fixed steps fit into the elapsed time, which may be none or
            // several.
            foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) CallMessage(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) CallMessage(mb, "Update");
            foreach (Coroutine c in coroutines.ToArray()) if (c.Ready(false)) c.Step();
            RunInvokes();
            Guard(FrameUpdate);
            foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) CallMessage(mb, "LateUpdate");
            foreach (Coroutine c in coroutines.ToArray()) if (c.Ready(true)) c.Step();
            coroutines.RemoveAll(c => c.done);
            while (pendingDestroy.Count > 0)
            {
                Object[] list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in list) Guard(() => Object.DestroyImmediate(o));
            }
            behaviours.RemoveAll(mb => mb.destroyed);
            if (pendingLevel != null)
            {
                if (Application.pendingOp == null || Application.pendingOp.allowSceneActivation) LoadLevelNow();
                else Application.pendingOp.progressValue = 0.9f;
            }
        }

        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabledValue && mb.go.activeInHierarchy; }

        static void RunInvokes()
        {
            foreach (var inv in invokes.ToArray())
            {
                if (inv.at > Time.time || !invokes.Remove(inv)) continue;
                if (inv.mb.destroyed) continue;
                if (inv.repeat > 0f) invokes.Add((inv.mb, inv.method, inv.at + inv.repeat, inv.repeat));
                MethodInfo m = FindMethod(inv.mb.GetType(), inv.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.mb.GetType().Name + "." + inv.method + " couldn't be called.");
                else Call(inv.mb, m, null);
            }
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float delay, float repeat) { invokes.Add((mb, method, Time.time + Math.Max(0f, delay), repeat)); }
        internal static void CancelInvokes(MonoBehaviour mb, string method) { invokes.RemoveAll(i => i.mb == (object)mb && (method == null || i.method == method)); }
        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.owner == (object)mb && (which == null || which(c))) { c.Finish(); coroutines.Remove(c); }
        }
        internal static void Register(MonoBehaviour mb)
        {
            if (mb.registered) return;
            mb.registered = true;
            behaviours.Add(mb);
        }

        static int levelsLoaded;
        static void LoadLevelNow()
        {
            string level = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in sceneObjects.ToArray())
                if (!go.destroyed && go.transform.parentValue == null && !go.keepOnLoad) Guard(() => Object.DestroyImmediate(go));
            Application.Loaded(level);
            levelsLoaded++;
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (Runs(mb))
                {
                    MethodInfo m = FindMethod(mb.GetType(), "OnLevelWasLoaded", 1);
                    // The argument passed is a running count of loads since the last Reset,
                    // starting at 1; Unity passes the loaded scene's build index.
                    if (m != null) Call(mb, m, m.GetParameters().Length == 1 ? new object[] { levelsLoaded } : null);
                }
        }

        // Destroys every object and clears the loop (tests call it).
        public static void Reset()
        {
            foreach (GameObject go in sceneObjects.ToArray())
                if (!go.destroyed && go.transform.parentValue == null) Guard(() => Object.DestroyImmediate(go));
            sceneObjects.Clear(); behaviours.Clear(); coroutines.Clear(); pendingDestroy.Clear(); invokes.Clear();
            while (posted.TryDequeue(out _)) { }
            pendingLevel = null;
            Application.pendingOp = null;
            QuitRequested = false;
            Time.Reset();
            // A new run loads its placeholders afresh, without what an earlier run added to them.
            lock (Resources.placeholders) Resources.placeholders.Clear();
        }

        // Reflected lifecycle and message methods, cached per type and name.
        static readonly ConcurrentDictionary<(Type, string, int), MethodInfo> methods = new ConcurrentDictionary<(Type, string, int), MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            return methods.GetOrAdd((type, name, args), key =>
            {
                for (Type t = key.Item1; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    var found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == key.Item2 && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters)
                        .OrderBy(m => m.GetParameters().Length == key.Item3 ? 0 : 1).FirstOrDefault();
                    if (found != null) return found;
                }
                return null;
            });
        }
        internal static void CallMessage(Object target, string name)
        {
            MethodInfo m = FindMethod(target.GetType(), name, 0);
            if (m != null && m.GetParameters().Length == 0) Call(target, m, null);
        }
        internal static void Call(Object target, MethodInfo m, object[] args)
        {
            try
            {
                object r = m.Invoke(target, args);
                if (r is System.Collections.IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) when (e is ArgumentException || e is TargetParameterCountException) { Debug.LogException(e); }
        }
        static void Guard(Action a)
        {
            if (a == null) return;
            try { a(); } catch (Exception e) { Debug.LogException(e); }
        }
    }
}
