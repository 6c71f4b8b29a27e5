/*
 * Holds timing values and a draw call for one pop, plus an empty virtual Fill where subclasses add
 * quads.
 */
using UnityEngine;

public class BasePopEntry
{

    public float curStartTimePoint;
    public float curRuningTime;
    public float totalRuningTime;
    public BaseMeshDrawCall drawcall;

    public BasePopEntry()
    {

    }

    public virtual void Fill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
    }
}
