// Stand-in for PolyNav2D: the navigation map of the scene; a point is valid inside the polygon the map sets, and everywhere while none is set.
using UnityEngine;

public class PolyNav2D : MonoBehaviour
{
    static PolyNav2D _current;

    public static PolyNav2D current
    {
        get { return _current != null ? _current : (_current = FindObjectOfType<PolyNav2D>()); }
    }

    /// <summary>The map's outline, its corners in order, as the scene sets it.</summary>
    public Vector2[] polygon;

    public bool PointIsValid(Vector2 point)
    {
        if (polygon == null || polygon.Length < 3)
        {
            return true;
        }
        // Crossing count: a ray to the right of the point crosses the outline an odd number of times
        // from inside.
        bool inside = false;
        for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
        {
            if ((polygon[i].y > point.y) != (polygon[j].y > point.y)
                && point.x < polygon[i].x + (point.y - polygon[i].y) * (polygon[j].x - polygon[i].x) / (polygon[j].y - polygon[i].y))
            {
                inside = !inside;
            }
        }
        return inside;
    }
}
