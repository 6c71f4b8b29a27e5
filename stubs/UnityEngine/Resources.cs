// Stand-in for the Unity engine: Resources, TextAsset, AssetBundle, AsyncOperation, WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// TextAsset decodes its bytes as UTF-8. Resources.Load looks for a text file under
    /// EngineLoop.ResourcesFolder and otherwise falls back to a blank Placeholder of the asked
    /// type, cached per path and type until it is destroyed. AssetBundle hands out the same kind of
    /// placeholders, and WWW fetches on a thread-pool task and sets done last.
    /// </summary>
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] bytes) { data = bytes; }
        public byte[] bytes { get { return data; } }
        public string text { get { return Decode(data); } }
        // UTF-8, without a byte order mark.
        internal static string Decode(byte[] b)
        {
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }
    }

    public static class Resources
    {
        static readonly string[] textExtensions = { ".txt", ".bytes", ".json" };
        internal static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            Type type = systemTypeInstance ?? typeof(Object);
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                string file = FindFile(path);
                if (file != null) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
                if (type == typeof(TextAsset)) return null;
            }
            // Unity returns null for a path it can't find; here a missing path still gives a blank
            // asset, except for TextAsset and types Placeholder can't build.
            lock (placeholders)
            {
                if (placeholders.TryGetValue((path, type), out Object o) && o) return o;
                o = Placeholder(path.Substring(path.LastIndexOf('/') + 1), type);
                if (o != null) placeholders[(path, type)] = o;
                return o;
            }
        }
        /// <summary>
        /// Unity unloads in the background; this operation is done at once and unloads nothing.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Complete(); return op; }

        // <resources folder>/<path>.txt|.bytes|.json…, the path's case ignored where the exact one is missing.
        static string FindFile(string path)
        {
            string root = EngineLoop.ResourcesFolder;
            foreach (string ext in textExtensions)
            {
                string f = Path.Combine(root, path + ext);
                if (File.Exists(f)) return f;
            }
            string dir = root;
            string[] parts = path.Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (!Directory.Exists(dir)) return null;
                dir = Directory.GetDirectories(dir).FirstOrDefault(d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
                if (dir == null) return null;
            }
            if (!Directory.Exists(dir)) return null;
            string last = parts[parts.Length - 1];
            return Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), last, StringComparison.OrdinalIgnoreCase)
                && textExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()));
        }

        // Prefabs and art are not in the repository: a blank asset of the type asked for.
        internal static Object Placeholder(string name, Type type)
        {
            Object o;
            if (type == typeof(Object) || type == typeof(GameObject)) o = new GameObject(name, false);
            else if (typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                var go = new GameObject(name, false);
                o = type == typeof(Transform) ? go.transform : go.AddComponent(type);
            }
            else if (type == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), new Vector2(0.5f, 0.5f));
            else if (type == typeof(Texture) || type == typeof(Texture2D)) o = new Texture2D(1, 1);
            else if (type == typeof(Material)) o = new Material((Shader)null);
            else if (typeof(ScriptableObject).IsAssignableFrom(type)) o = type.IsAbstract ? null : ScriptableObject.CreateInstance(type);
            else if (type == typeof(TextAsset)) return null;
            else if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
            else o = (Object)Activator.CreateInstance(type);
            if (o != null) o.name = name;
            return o;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        volatile bool done;
        internal float progressValue;
        internal bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : progressValue; } }
        public bool allowSceneActivation { get; set; } = true;
        internal void Complete() { done = true; }
    }

    // The bundles' contents can't be read here: a bundle gives blank assets of the type asked for.
    public class AssetBundle : Object
    {
        readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
        public static AssetBundle LoadFromFile(string path) { return File.Exists(path) ? new AssetBundle { name = Path.GetFileNameWithoutExtension(path) } : null; }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return binary == null || binary.Length == 0 ? null : new AssetBundle(); }
        public Object Load(string name) { return Load(name, typeof(Object)); }
        public Object Load(string name, Type type)
        {
            if (type == typeof(TextAsset)) return null;
            if (!loaded.TryGetValue((name, type), out Object o) || !o) loaded[(name, type)] = o = Resources.Placeholder(name, type);
            return o;
        }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in loaded.Values) DestroyImmediate(o);
            loaded.Clear();
            destroyed = true;
        }
    }

    // HTTP (and file://) through HttpClient; a coroutine can yield it until it is done.
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly string url;
        volatile bool done;
        byte[] data = new byte[0];
        string errorText;

        public WWW(string url)
        {
            this.url = url;
            Task.Run(Fetch);
        }

        async Task Fetch()
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = Uri.UnescapeDataString(url.Substring(7));
                    if (File.Exists(path)) data = File.ReadAllBytes(path); else errorText = "Couldn't open file " + path;
                    return;
                }
                using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
                {
                    data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) errorText = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e) { errorText = (e.InnerException ?? e).Message; }
            finally { done = true; }
        }

        public bool isDone { get { return done; } }
        public string error { get { return done ? errorText : null; } }
        public byte[] bytes { get { return done ? data : new byte[0]; } }
        public string text { get { return TextAsset.Decode(bytes); } }
        public void Dispose() { }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
    }
}
