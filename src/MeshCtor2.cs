/*
 * Builds a polygon fan mesh from child transforms. Start collects the "center" child and the
 * children named "pivot_N" sorted by N, then UpdateGeometryV2 emits one triangle per adjacent pair
 * of pivots. Each triangle's outer corners are pulled from the center toward their pivots by those
 * pivots' factors. Model.SetFactor raises setFactorSignal, which Awake wires to a rebuild, so any
 * factor change redraws the mesh.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class MeshCtor2 : MonoBehaviour
{
    [Header("是否需要显示滑动条来调试")]
    public bool needShowSlider = true;

    [System.Serializable]
    public class Model
    {
        public delegate void SetFactorSignal(int index, float initFactor, float curFactor);
        public SetFactorSignal setFactorSignal;

        public float[] factor = new float[5];
        public void SetFactor(int index, float curFactor)
        {
            float initFactor = factor[index];
            factor[index] = curFactor;
            if (setFactorSignal != null)
            {
                setFactorSignal(index, initFactor, curFactor);
            }
        }
    }

    public Model model;

    public Transform[] pivot;
    public Transform center;

    public Color centerColor;
    public Color[] colors;

    public Mesh mMesh;
    public MeshFilter mFilter;


    void Awake()
    {
        // Replaces any serialized model with a new one whose five factors start at 0, so every
        // triangle collapses onto the center until factors are set.
        model = new Model();
        model.setFactorSignal += On_SetFactorSignal;
    }

    // Use this for initialization
    void Start()
    {
        List<Transform> sequence = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (child.name.StartsWith("center"))
            {
                center = child;
            }
            if (child.name.StartsWith("pivot"))
            {
                sequence.Add(child);
            }
        }
        // The number after the first underscore sets the order, so pivot_2 comes before pivot_10.
        // A pivot name without an integer there makes int.Parse throw.
        pivot = sequence.OrderBy(t=>int.Parse(t.name.Split('_')[1])).ToArray();

        UpdateGeometryV2();
    }



    public void On_SetFactorSignal(int index, float initFactor, float curFactor)
    {
        UpdateGeometryV2();
    }


    public Vector3 Sample(Vector3 start, Vector3 end, float factor)
    {
        return Vector3.Lerp(start, end, factor);
    }

    void UpdateGeometryV2()
    {
        if (mMesh == null)
        {
            mMesh = new Mesh();
            mMesh.MarkDynamic();                    
        }                

        BetterList<Vector3> verts = new BetterList<Vector3>();
        BetterList<Vector2> uvs = new BetterList<Vector2>();
        BetterList<int> indices = new BetterList<int>();
        BetterList<Color32> cols = new BetterList<Color32>();

        for (int i = 0; i < pivot.Length; i++)
        {
            Transform curPivot = pivot[i];            
            // The last pivot wraps to index 0, which closes the polygon. There must be no more
            // pivots than there are entries in factor (5) and in colors.
            int nextIndex = i < pivot.Length - 1 ? i + 1 : 0;
            Transform nextPivot = pivot[nextIndex];
            
            Vector3 middlePivot = Sample(center.transform.localPosition, curPivot.transform.localPosition, model.factor[i]);
            Vector3 middleNextPivot = Sample(center.transform.localPosition,nextPivot.transform.localPosition,model.factor[nextIndex]);

            // Vertices are not shared: triangle i owns vertices 3i to 3i+2, so each triangle
            // carries its own center and edge colors.
            verts.Add(center.transform.localPosition);
            verts.Add(middlePivot);
            verts.Add(middleNextPivot);

            uvs.Add(new Vector2(0, 0));
            uvs.Add(new Vector2(0, 1));
            uvs.Add(new Vector2(1, 1));

            // add center para
            cols.Add(centerColor);
            cols.Add(colors[i]);
            cols.Add(colors[nextIndex]);


            indices.Add(3 * i);
            indices.Add(3 * i + 1);
            indices.Add(3 * i + 2);            
        }
        mMesh.vertices = verts.ToArray();
        mMesh.uv = uvs.ToArray();
        mMesh.colors32 = cols.ToArray();
        mMesh.triangles = indices.ToArray();
        mMesh.RecalculateNormals();
        mFilter.mesh = mMesh;
    }
}
