using UnityEngine;

/// <summary>
/// Look of one popup quad: its size, the gap between quads of a row, four keyframe times and the
/// curves sampled at them (see sinlePop_Meta_Info and multoPop_Meta_Info).
/// </summary>
public class mPopEntry_Meta_Info_3 : ScriptableObject
{
    public float width;
    public float height;
    public float width_interval;
    public float[] timePoint = new float[4];
    public AnimationCurve x_scaleCurve;
    public AnimationCurve y_scaleCurve;
    public AnimationCurve x_offsetCurve;
    public AnimationCurve y_offsetCurve;
    public AnimationCurve alphaCurve;
}
