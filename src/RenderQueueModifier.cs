using UnityEngine;

/// <summary>
/// Puts the renderers of this artwork (a mesh, not an NGUI widget) into the render queue of a
/// widget's draw call, just in front of it or just behind, so the mesh sorts among the panel's
/// widgets. The queue is applied again each frame, as NGUI may rebuild the draw call.
/// </summary>
public class RenderQueueModifier : MonoBehaviour
{
    private UIWidget target;
    private bool front;

    public void Set(UIPanel panel, UIWidget target, bool front)
    {
        this.target = target;
        this.front = front;
        LateUpdate();
    }

    void LateUpdate()
    {
        if (target == null || target.drawCall == null)
            return;
        int queue = target.drawCall.renderQueue + (front ? 1 : -1);
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
        {
            if (r.sharedMaterial != null)
                r.sharedMaterial.renderQueue = queue;
        }
    }
}
