/*
 * Builds one quad of a row of count side-by-side pops and packs its corners at four curve times
 * into vertex streams plus a color. GetVertexKeyFrameArray applies the inherited offset and scale
 * curves at a given time, places the quad by its index in the row, and returns four corners. Fill
 * calls it once for each timePoint entry and adds four entries to every stream.
 */
using UnityEngine;
public class multoPop_Meta_Info : mPopEntry_Meta_Info_3
{
    public multoPop_Meta_Info()
    {

    }
    /// <summary>
    /// Corners come back as bottom-left, top-left, top-right, bottom-right, which matches the index
    /// order in BaseMeshDrawCall.
    /// </summary>
    Vector3[] GetVertexKeyFrameArray(Vector3 initPos, bool isFacingRight, int index, int count, float timePoint)
    {

        Vector3[] result = new Vector3[4];
        float x_scale = this.x_scaleCurve.Evaluate(timePoint);
        float y_scale = this.y_scaleCurve.Evaluate(timePoint);
        // Only the horizontal offset is mirrored when facing left.
        initPos += new Vector3(1, 0, 0) * this.x_offsetCurve.Evaluate(timePoint) * (isFacingRight ? 1 : -1);
        initPos += new Vector3(0, 1, 0) * this.y_offsetCurve.Evaluate(timePoint);
        // 无论是使用动画，还是代码创建多个对象，进行多个Pop，有几个进行了Pop就绘制几个，这样就避免了动画和代码创建多个对象的问题
        float startXOffset = count * this.width - (count - 1) * this.width_interval;
        float middle = startXOffset * 0.5f;
        // Each quad's centre advances by width - width_interval. With count 3, width 10 and
        // interval 2, middle is 13 and the centres are 5, 13 and 21, so the shifts are -8, 0 and
        // +8 before x_scale.
        float curXOffset = index * this.width - (index <= 0 ? 0 : index * this.width_interval) + width * 0.5f;
        initPos += new Vector3(1, 0, 0) * ((curXOffset - middle) * x_scale);
        result[0] = initPos + new Vector3(-1, 0, 0) * (this.width / 2) * x_scale + new Vector3(0, -1, 0) * (this.height / 2) * y_scale;
        result[1] = initPos + new Vector3(-1, 0, 0) * (this.width / 2) * x_scale + new Vector3(0, 1, 0) * (this.height / 2) * y_scale;
        result[2] = initPos + new Vector3(1, 0, 0) * (this.width / 2) * x_scale + new Vector3(0, 1, 0) * (this.height / 2) * y_scale;
        result[3] = initPos + new Vector3(1, 0, 0) * (this.width / 2) * x_scale + new Vector3(0, -1, 0) * (this.height / 2) * y_scale;
        return result;
    }

    public void Fill(Vector3 initPos, bool isFacingRight, int index, int count, BetterList<Vector3> vertex, BetterList<Vector3> vertex1, BetterList<Vector4> vertex2, BetterList<Vector2> vertex3, BetterList<Color32> cols)
    {

        Vector3[] vs = GetVertexKeyFrameArray(initPos, isFacingRight, index, count, this.timePoint[0]);
        vertex.Add(vs[0]);
        vertex.Add(vs[1]);
        vertex.Add(vs[2]);
        vertex.Add(vs[3]);
        Vector3[] vs1 = GetVertexKeyFrameArray(initPos, isFacingRight, index, count, this.timePoint[1]);
        // From this stream on, z holds the keyframe time instead of depth.
        vertex1.Add(new Vector3(vs1[0].x, vs1[0].y, this.timePoint[1]));
        vertex1.Add(new Vector3(vs1[1].x, vs1[1].y, this.timePoint[1]));
        vertex1.Add(new Vector3(vs1[2].x, vs1[2].y, this.timePoint[1]));
        vertex1.Add(new Vector3(vs1[3].x, vs1[3].y, this.timePoint[1]));
        Vector3[] vs2 = GetVertexKeyFrameArray(initPos, isFacingRight, index, count, this.timePoint[2]);
        Vector3[] vs3 = GetVertexKeyFrameArray(initPos, isFacingRight, index, count, this.timePoint[3]);
        // Time 3's x goes in w and its y in vertex3.
        vertex2.Add(new Vector4(vs2[0].x, vs2[0].y, this.timePoint[2], vs3[0].x));
        vertex2.Add(new Vector4(vs2[1].x, vs2[1].y, this.timePoint[2], vs3[1].x));
        vertex2.Add(new Vector4(vs2[2].x, vs2[2].y, this.timePoint[2], vs3[2].x));
        vertex2.Add(new Vector4(vs2[3].x, vs2[3].y, this.timePoint[2], vs3[3].x));

        vertex3.Add(new Vector2(vs3[0].y, this.timePoint[3]));
        vertex3.Add(new Vector2(vs3[1].y, this.timePoint[3]));
        vertex3.Add(new Vector2(vs3[2].y, this.timePoint[3]));
        vertex3.Add(new Vector2(vs3[3].y, this.timePoint[3]));



        // The channels r, g, b and a hold alpha at times 1, 2, 3 and 0, stored as bytes, and all
        // four corners share the value.
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
        cols.Add(new Color(this.alphaCurve.Evaluate(this.timePoint[1]), this.alphaCurve.Evaluate(this.timePoint[2]), this.alphaCurve.Evaluate(this.timePoint[3]), this.alphaCurve.Evaluate(this.timePoint[0])));
    }
}
