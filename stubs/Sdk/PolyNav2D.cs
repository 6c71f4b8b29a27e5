// Stand-in for PolyNav2D: the navigation map of the scene; with no map polygon every point is valid.
using UnityEngine;

public class PolyNav2D : MonoBehaviour
{
    static PolyNav2D _current;

    public static PolyNav2D current
    {
        get { return _current != null ? _current : (_current = FindObjectOfType<PolyNav2D>()); }
    }

    public bool PointIsValid(Vector2 point)
    {
        return true;
    }
}
