/*
 * Builds one dynamic Unity mesh from quads that callers put in the public verts, uvs and cols
 * lists, then gives it to a MeshFilter and lets subclasses set the MeshRenderer's material.
 * UpdateGeometry checks the lists, creates any missing components and the mesh on first use, and
 * rebuilds every channel. It calls UpdateMaterials last. MeshDrawCall fills that step with a
 * material passed in through Init.
 */
using UnityEngine;
public class BaseMeshDrawCall : MonoBehaviour
{
    protected Mesh mMesh;
    protected MeshFilter mFilter;
    public MeshRenderer mRenderer;
    [System.NonSerialized]
    [HideInInspector]
    public BetterList<Vector3> verts = new BetterList<Vector3>();
    [System.NonSerialized]
    [HideInInspector]
    public BetterList<Vector2> uvs = new BetterList<Vector2>();
    [System.NonSerialized]
    [HideInInspector]
    public BetterList<Color32> cols = new BetterList<Color32>();
    public virtual void UpdateGeometry()
    {
        int count = verts.size;
        // The buffers are accepted only when they are non-empty, the same length and a whole
        // number of quads. Otherwise the current mesh is emptied and an error is logged.
        if (count > 0 && (count == uvs.size && count == cols.size) && count % 4 == 0)
        {
            if (mFilter == null)
            {
                mFilter = gameObject.GetComponent<MeshFilter>();
            }

            if (mFilter == null)
            {
                mFilter = gameObject.AddComponent<MeshFilter>();
            }

            if (mMesh == null)
            {
                mMesh = new Mesh();
                mMesh.hideFlags = HideFlags.DontSave;
                mMesh.name = "Mesh";
                mMesh.MarkDynamic();
            }
            // Clearing before assigning keeps the new vertex count from clashing with the previous
            // triangles.
            mMesh.Clear();

            mMesh.vertices = verts.ToArray();
            mMesh.uv = uvs.ToArray();
            mMesh.colors32 = cols.ToArray();
            // Six indices per four vertices, so 8 vertices give (8>>1)*3 = 12.
            mMesh.triangles = GenerateCachedIndexBuffer(count, (count >> 1) * 3);

            mFilter.mesh = mMesh;

            if (mRenderer == null)
            {
                mRenderer = gameObject.GetComponent<MeshRenderer>();
            }

            if (mRenderer == null)
            {
                mRenderer = gameObject.AddComponent<MeshRenderer>();
            }

            // Runs after the renderer is found or added, so overrides can rely on mRenderer.
            this.UpdateMaterials();
        }
        else
        {
            if (mFilter != null && mFilter.mesh != null)
                mFilter.mesh.Clear();
            Debug.LogError("UIWidgets must fill the buffer with 4 vertices per quad. Found " + count);
        }
    }
    public virtual void UpdateMaterials() { }

    protected int[] GenerateCachedIndexBuffer(int vertexCount, int triangleCount)
    {
        int[] indexBuffer = new int[triangleCount];
        int index = 0;
        // Corners i to i+3 form triangles (i,i+1,i+2) and (i+2,i+3,i), which splits each quad
        // along its i to i+2 diagonal.
        for (int i = 0; i < vertexCount; i += 4)
        {
            indexBuffer[index++] = i;
            indexBuffer[index++] = i + 1;
            indexBuffer[index++] = i + 2;
            indexBuffer[index++] = i + 2;
            indexBuffer[index++] = i + 3;
            indexBuffer[index++] = i;
        }
        return indexBuffer;
    }
}
public class MeshDrawCall : BaseMeshDrawCall
{
    Material shareMaterial;
    public Transform child;
    private void Awake()
    {
        child = NGUITools.AddChild(gameObject).transform;
    }
    public void Init(Material shareMaterial)
    {
        this.shareMaterial = shareMaterial;
    }
    public override void UpdateMaterials()
    {

        mRenderer.enabled = true;
        mRenderer.sharedMaterial = shareMaterial;

    }
}
