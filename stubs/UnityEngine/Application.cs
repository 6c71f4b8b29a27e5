// Stand-in for the Unity engine: Application, Time, Debug, PlayerPrefs, Screen, SystemInfo, Input, JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, LinuxPlayer = 13 }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        public static string persistentDataPath { get { Directory.CreateDirectory(EngineLoop.PersistentDataPath); return EngineLoop.PersistentDataPath; } }
        public static string streamingAssetsPath { get { return EngineLoop.StreamingAssetsPath; } }
        public static RuntimePlatform platform
        {
            // An editor value is never returned here, though the enum holds WindowsEditor; Unity
            // gives the editor platform when running inside the editor.
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }
        /// <summary>
        /// This is fixed at true in this stub; in Unity it is false in the editor outside play
        /// mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static bool runInBackground { get; set; }

        // Scenes are not in the repository: loading one records its name and, as Unity does, destroys
        // every root object not kept by DontDestroyOnLoad, at the end of the frame (for an async load,
        // of the first frame where allowSceneActivation is set; until then progress stays at 0.9).
        public static string loadedLevelName { get; private set; } = "";
        internal static AsyncOperation pendingOp;
        public static void LoadLevel(string name) { EngineLoop.pendingLevel = name; pendingOp = null; }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            EngineLoop.pendingLevel = name;
            return pendingOp = new AsyncOperation();
        }
        internal static void Loaded(string name)
        {
            loadedLevelName = name;
            pendingOp?.Complete();
            pendingOp = null;
        }

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        // Each line that Debug writes, as it writes it.
        public static event LogCallback logMessageReceived;
        /// <summary>
        /// The stack trace passed to listeners is always empty here, where Unity passes the trace
        /// of the logged message.
        /// </summary>
        internal static void Logged(string text, LogType type) { logMessageReceived?.Invoke(text, "", type); }

        public static void Quit() { EngineLoop.QuitRequested = true; }
        /// <summary>
        /// The address is only logged here; Unity opens it in the system's default application.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class Time
    {
        static float timeScaleValue = 1f;
        internal static float unscaledTime;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }
        public static float timeScale { get { return timeScaleValue; } set { timeScaleValue = Math.Max(0f, value); } }
        internal static void Advance(float delta)
        {
            frameCount++;
            unscaledDeltaTime = delta; unscaledTime += delta;
            deltaTime = delta * timeScaleValue; time += deltaTime;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0f; frameCount = 0; timeScaleValue = 1f; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(message?.ToString() ?? "Null"); Application.Logged(message?.ToString() ?? "Null", LogType.Log); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); Application.Logged("" + message, LogType.Warning); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); Application.Logged("" + message, LogType.Error); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); Application.Logged("" + exception, LogType.Exception); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    // Kept in a file under persistentDataPath: one "kind<TAB>key<TAB>value" line each.
    public static class PlayerPrefs
    {
        static Dictionary<string, (char kind, string value)> prefs;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
        static string loadedFrom;
        static Dictionary<string, (char kind, string value)> Prefs
        {
            get
            {
                if (prefs != null && loadedFrom == FilePath) return prefs;
                loadedFrom = FilePath;
                prefs = new Dictionary<string, (char, string)>();
                if (File.Exists(loadedFrom))
                    foreach (string line in File.ReadAllLines(loadedFrom))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length == 3) prefs[Unescape(p[1])] = (p[0][0], Unescape(p[2]));
                    }
                return prefs;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Every set writes the whole file at once in this stub; Unity keeps changes in memory
        /// until PlayerPrefs.Save is called or the application quits, and Save is public there.
        /// </summary>
        static void Set(string key, char kind, string value) { lock (typeof(PlayerPrefs)) { Prefs[key] = (kind, value); Save(); } }
        static string Get(string key, char kind) { lock (typeof(PlayerPrefs)) return Prefs.TryGetValue(key, out var v) && v.kind == kind ? v.value : null; }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, System.Globalization.CultureInfo.InvariantCulture); }
        public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
        public static bool HasKey(string key) { lock (typeof(PlayerPrefs)) return Prefs.ContainsKey(key); }
        static void Save()
        {
            lock (typeof(PlayerPrefs))
                File.WriteAllLines(FilePath, Prefs.Select(p => p.Value.kind + "\t" + Escape(p.Key) + "\t" + Escape(p.Value.value)));
        }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        /// <summary>
        /// Width and height are settable here and start at 1280 by 720; in Unity they are read-only
        /// and report the actual screen or window size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = -2;
    }

    public static class SystemInfo
    {
        static string deviceId;
        // A stable id for this machine, kept beside PlayerPrefs.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (deviceId != null) return deviceId;
                string file = Path.Combine(Application.persistentDataPath, "device-id.txt");
                if (File.Exists(file)) deviceId = File.ReadAllText(file).Trim();
                if (string.IsNullOrEmpty(deviceId)) { deviceId = Guid.NewGuid().ToString("N"); File.WriteAllText(file, deviceId); }
                return deviceId;
            }
        }
        public static bool supportsImageEffects { get { return false; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    // No keyboard, mouse or touch here: nothing is ever pressed.
    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static bool GetKeyUp(KeyCode key) { return false; }
    }

    // Public fields of a plain object to and from JSON (System.Text.Json, fields included).
    public static class JsonUtility
    {
        static readonly System.Text.Json.JsonSerializerOptions options = new System.Text.Json.JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// System.Text.Json also writes public properties, which Unity's JsonUtility leaves out,
        /// and it skips private fields marked SerializeField, which Unity writes.
        /// </summary>
        public static string ToJson(object obj) { return obj == null ? "" : System.Text.Json.JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return string.IsNullOrEmpty(json) ? default(T) : System.Text.Json.JsonSerializer.Deserialize<T>(json, options); }
    }
}
