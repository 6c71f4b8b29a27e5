using UnityEngine;

public class ChangeRenderQ : MonoBehaviour
{
    public bool runOnlyOnce;
    public int renderQueue = 0xBB8; // 3000

    // Use this for initialization
    void Start()
    {
        // Calling Update here applies the queue before a run-once component disables itself.
        Update();
    }

    // Update is called once per frame
    void Update()
    {
        if (renderer != null && renderer.sharedMaterial != null)
        {
            // Writing sharedMaterial changes every renderer that uses this material.
            renderer.sharedMaterial.renderQueue = renderQueue;
        }
        if (runOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
