// The Unity engine's stand-in: UnityEngine.Object.
namespace UnityEngine
{
    public class Object
    {
    }
}
