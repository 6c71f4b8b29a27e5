/*
 * Builds one quad for a single pop and packs its corners at four curve times into four vertex
 * streams and a color, adding four entries to each. Fill calls GetVertexKeyFrameArray once for
 * each timePoint entry. Each call moves initPos by the inherited offset curves at that time and
 * sizes the quad by the scale curves.
 */
using UnityEngine;
public class sinlePop_Meta_Info : mPopEntry_Meta_Info_3
{
    public sinlePop_Meta_Info()
    {

    }
    /// <summary>
    /// Uses the same corner order as BaseMeshDrawCall's index buffer: bottom-left, top-left,
    /// top-right, bottom-right, around the offset centre.
    /// </summary>
    Vector3[] GetVertexKeyFrameArray(Vector3 initPos, bool isFacingRight, float timePoint)
    {
        Vector3[] result = new Vector3[4];

        // Facing left negates only the horizontal offset; the vertical offset and the scales stay
        // the same.
        initPos += new Vector3(1, 0, 0) * this.x_offsetCurve.Evaluate(timePoint) * (isFacingRight ? 1 : -1);
        initPos += new Vector3(0, 1, 0) * this.y_offsetCurve.Evaluate(timePoint);

        // Half width and half height are scaled separately, so an x scale of 0 at some time
        // collapses the quad to a vertical line.
        result[0] = initPos + new Vector3(-1, 0, 0) * (this.width / 2) * x_scaleCurve.Evaluate(timePoint) + new Vector3(0, -1, 0) * (this.height / 2) * y_scaleCurve.Evaluate(timePoint);
        result[1] = initPos + new Vector3(-1, 0, 0) * (this.width / 2) * x_scaleCurve.Evaluate(timePoint) + new Vector3(0, 1, 0) * (this.height / 2) * y_scaleCurve.Evaluate(timePoint);
        result[2] = initPos + new Vector3(1, 0, 0) * (this.width / 2) * x_scaleCurve.Evaluate(timePoint) + new Vector3(0, 1, 0) * (this.height / 2) * y_scaleCurve.Evaluate(timePoint);
        result[3] = initPos + new Vector3(1, 0, 0) * (this.width / 2) * x_scaleCurve.Evaluate(timePoint) + new Vector3(0, -1, 0) * (this.height / 2) * y_scaleCurve.Evaluate(timePoint);
        return result;
    }

    public void Fill(Vector3 initPos, bool isFacingRight, BetterList<Vector3> vertex, BetterList<Vector3> vertex1, BetterList<Vector4> vertex2, BetterList<Vector2> vertex3, BetterList<Color32> cols)
    {

        // The first stream holds time 0 positions and keeps initPos's z. The later streams put the
        // keyframe time in z.
        Vector3[] vs = GetVertexKeyFrameArray(initPos, isFacingRight, this.timePoint[0]);
        vertex.Add(vs[0]);
        vertex.Add(vs[1]);
        vertex.Add(vs[2]);
        vertex.Add(vs[3]);
        Vector3[] vs1 = GetVertexKeyFrameArray(initPos, isFacingRight, this.timePoint[1]);
        vertex1.Add(new Vector3(vs1[0].x, vs1[0].y, this.timePoint[1]));
        vertex1.Add(new Vector3(vs1[1].x, vs1[1].y, this.timePoint[1]));
        vertex1.Add(new Vector3(vs1[2].x, vs1[2].y, this.timePoint[1]));
        vertex1.Add(new Vector3(vs1[3].x, vs1[3].y, this.timePoint[1]));
        Vector3[] vs2 = GetVertexKeyFrameArray(initPos, isFacingRight, this.timePoint[2]);
        Vector3[] vs3 = GetVertexKeyFrameArray(initPos, isFacingRight, this.timePoint[3]);
        // Time 3's corner x goes in w and its y in vertex3, so the fourth keyframe is split across
        // two streams.
        vertex2.Add(new Vector4(vs2[0].x, vs2[0].y, this.timePoint[2], vs3[0].x));
        vertex2.Add(new Vector4(vs2[1].x, vs2[1].y, this.timePoint[2], vs3[1].x));
        vertex2.Add(new Vector4(vs2[2].x, vs2[2].y, this.timePoint[2], vs3[2].x));
        vertex2.Add(new Vector4(vs2[3].x, vs2[3].y, this.timePoint[2], vs3[3].x));

        vertex3.Add(new Vector2(vs3[0].y, this.timePoint[3]));
        vertex3.Add(new Vector2(vs3[1].y, this.timePoint[3]));
        vertex3.Add(new Vector2(vs3[2].y, this.timePoint[3]));
        vertex3.Add(new Vector2(vs3[3].y, this.timePoint[3]));



        // The channels r, g, b and a carry alpha at times 1, 2, 3 and 0, stored as bytes, and
        // every corner gets the same value.
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
    }
}
