/*
 * Cycles the renderer material's main texture through the textures array, moving to the next one
 * every changeInterval seconds of game time.
 */
using UnityEngine;

public class CFx_ChangeMainTex : MonoBehaviour
{
    /// <summary>
    /// 多张粒子图片的引用
    /// </summary>
    public Texture[] textures;
    /// <summary>
    /// 当前特粒子播放相关的组件引用
    /// </summary>
    public Renderer rend;

    //粒子切换间隔
    [Header("切换间隔")]
    public float changeInterval = 0.33f;


    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        if (textures.Length == 0)
        {
            return;
        }
        // The index comes from Time.time rather than time since enable. For example, with an
        // interval of 0.33 at time 1.0, floor(3.03) is 3, and with two textures 3 % 2 gives index
        // 1.
        int textureIndex = (int)Mathf.Floor(Time.time / changeInterval);
        textureIndex = textureIndex % textures.Length;
        rend.material.mainTexture = textures[textureIndex];

    }
}
