/*
 * On a camera, keeps a hidden off-screen camera that copies this camera's settings before each
 * cull, then switches it to forward rendering and a transparent black clear. The component
 * disables itself in Start when image effects are unsupported. A material built from curShader is
 * created lazily and destroyed on disable.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(Camera))]
public class RenderAdjust : MonoBehaviour
{
    public Shader curShader;
    Material curMaterial;
    private Camera _camera;

    public List<Renderer> obstacles = new List<Renderer>();
    public List<Renderer> soliders = new List<Renderer>();

    public Material material
    {
        get
        {
            // The material is created on first access. HideAndDontSave keeps it out of the scene,
            // so OnDisable has to destroy it explicitly.
            if (curMaterial == null)
            {
                curMaterial = new Material(curShader);
                curMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return curMaterial;
        }
    }
    // Use this for initialization
    void Start()
    {
        if (!Check())
        {
            enabled = false;
        }
    }



    void OnPreCull()
    {
        //获取渲染我的摄像机
        Camera mainCamera = GetComponent<Camera>();

        // The helper camera is created once. CopyFrom runs every frame, so changes to this camera
        // carry over.
        if (_camera == null)
        {
            GameObject post = new GameObject("OutlineCamera");
            post.hideFlags = HideFlags.HideAndDontSave;
            _camera = post.AddComponent<Camera>();
        }
        _camera.CopyFrom(mainCamera);
        _camera.renderingPath = RenderingPath.Forward;
        // Disabled, it renders only when something calls it directly.
        _camera.enabled = false;

        _camera.backgroundColor = new Color(0, 0, 0, 0);
        _camera.clearFlags = CameraClearFlags.SolidColor;
    }

    void OnDisable()
    {
        if (curMaterial != null)
        {
            DestroyImmediate(curMaterial);
        }
    }

    public bool Check()
    {
        if (!SystemInfo.supportsImageEffects)
        {
            return false;
        }
        return true;
    }

}
