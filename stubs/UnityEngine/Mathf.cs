// The Unity engine's stand-in: UnityEngine.Mathf.
namespace UnityEngine
{
    public struct Mathf
    {
        public static int Min(int a, int b) { return a < b ? a : b; }
    }
}
