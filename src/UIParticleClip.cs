/*
 * Clips a particle system's own material instance to an NGUI widget's rectangle and layers it
 * above another widget. Enabling turns on CLIP_ON and finds the camera for the object's layer.
 * Each render updates the render queue and the clip range, and disabling turns the keyword off.
 */
using UnityEngine;

public class UIParticleClip : MonoBehaviour
{
    [Header("必须指定裁剪区域 ")]
    public UIWidget parent;

    [Header("必须指定在cover作为层级显示")]
    public UIWidget cover;

    ParticleSystemRenderer pRenderer;

    Material dyMaterial;

    public Camera target;

    // Use this for initialization
    void OnEnable()
    {

        pRenderer = GetComponent<ParticleSystemRenderer>();
        dyMaterial = pRenderer.material;
        dyMaterial.EnableKeyword("CLIP_ON");
        target = NGUITools.FindCameraForLayer(gameObject.layer);


    }
    void OnDisable()
    {
        dyMaterial.DisableKeyword("CLIP_ON");
    }
    void OnWillRenderObject()
    {

        if (cover != null && cover.isActiveAndEnabled && cover.drawCall != null)
        {
            // One queue above the cover's draw call, so the particles draw after that widget.
            dyMaterial.renderQueue = cover.drawCall.renderQueue + 1;
        }

        if (parent != null && parent.isActiveAndEnabled)
        {
            Vector2 localCenter = Vector2.zero;
            Vector2 localSize =Vector2.zero;
            if (pRenderer.renderMode == ParticleSystemRenderMode.Mesh)
            {
                var localPos = parent.transform.position - transform.position;
                var localScale = parent.transform.lossyScale.x;
                localCenter = (localPos + parent.localCenter * localScale);
                localSize = parent.localSize * 0.5f * localScale;
            }
            else
            {
                // Non-mesh modes measure the rectangle in the camera's view space instead of
                // relative to the particle transform.
                var posInCamera = target.worldToCameraMatrix.MultiplyPoint(parent.transform.position);
                var localScale = parent.transform.lossyScale.x;
                localCenter = parent.localCenter * localScale + posInCamera;
                localSize = parent.localSize * 0.5f * localScale;
            }
            // Maps a point p to (p - center) / halfSize, so the rectangle spans -1 to 1. For
            // example, center (10,0) and half size (50,20) give (-0.2, 0, 0.02, 0.05), and x = 60
            // maps to 1.
            Vector4 clipRange = new Vector4(-localCenter.x / localSize.x, -localCenter.y / localSize.y, 1f / localSize.x, 1f / localSize.y);


            dyMaterial.SetVector(Shader.PropertyToID("_ClipRange0"), clipRange);
        }
    }

}
