using UnityEngine;

namespace JNDebugger
{
    /// <summary>
    /// Component on the start object beside GameMain; bDebugEnable turns the game's log
    /// (Debugger) on or off.
    /// </summary>
    public class DebugManager : MonoBehaviour
    {
        public bool bDebugEnable
        {
            get { return Debugger.enable; }
            set { Debugger.enable = value; }
        }
    }
}
