// Stand-in for DOTween: its Debugger, which writes DOTween's messages to the Unity log.
namespace DG.Tweening.Core
{
    public static class Debugger
    {
        public static void Log(object message)
        {
            UnityEngine.Debug.Log("DOTWEEN: " + message);
        }
    }
}
