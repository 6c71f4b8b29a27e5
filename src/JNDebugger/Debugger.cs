using UnityEngine;

namespace JNDebugger
{
    /// <summary>
    /// The game's log. Writes through the engine log while enabled; DebugManager.bDebugEnable
    /// switches it, so a release build (version ending in .4) logs nothing.
    /// </summary>
    public static class Debugger
    {
        public static bool enable = true;

        public static void Log(object message)
        {
            if (enable)
            {
                Debug.Log(message);
            }
        }

        public static void LogWarning(object message)
        {
            if (enable)
            {
                Debug.LogWarning(message);
            }
        }

        public static void LogError(object message)
        {
            if (enable)
            {
                Debug.LogError(message);
            }
        }
    }
}
