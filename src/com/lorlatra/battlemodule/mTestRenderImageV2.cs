/*
 * Image effect that briefly highlights soldiers after an hL message. The message spawns a
 * highlight prefab on the target and registers the target's renderer in renderUnits for the
 * configured delay. While any unit is registered, OnPreCull swaps each unit's materials for
 * replacement copies that carry the original textures, renders two hidden cameras into temporary
 * textures, and restores the materials. OnRenderImage then blits the frame through the post
 * material using both textures and releases them. With no units the component disables itself; the
 * next registration enables it again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class mTestRenderImageV2 : View
    {
        /// <summary>
        /// Per-target state. replaceMaterials holds one replacement copy per shared material,
        /// initMaterials is refreshed every frame before the swap, and instanceHightPoint is the
        /// spawned highlight object destroyed when the unit expires.
        /// </summary>
        public class RenderUnit
        {
            public Renderer renderer;
            public Material[] initMaterials;
            public Material[] replaceMaterials;
            public GameObject instanceHightPoint = null;
        }




        private Camera mCamera;
        //! @brief 涂黑相机
        private Camera _setShotHeroBlackCamera;

        //! @brief 仅仅渲染点光源的相机
        private Camera _onlySeePointLightCamera;


        /// <summary>
        /// Keyed by the target transform's name; each entry lasts only for the delay read from the
        /// config.
        /// </summary>
        public Dictionary<string, RenderUnit> renderUnits = new Dictionary<string, RenderUnit>();

        //! @brief black版涂黑模型
        public Shader outlineRepShader;
        private Material outlineRepMaterial;
        

        //! @brief 后处理shader
        public Shader outlineBiltShader;
        private Material outlineBiltMaterial;

        //! @brief 涂黑
        public RenderTexture renderTexture { get; set; }

        //! @brief 获取到光源亮度
        public RenderTexture renderTextureV2 { get; set; }



        public List<string> notist = new List<string>()
        {
            "hL",
        };


        void Start()
        {
            // Without image effect support the component stays disabled, and AddStartShotEffect
            // also returns early, so no units get registered.
            if (!SystemInfo.supportsImageEffects)
            {
                enabled = false;
                return;
            }

            // Subscribes to hL; OnDestroy removes the same list.
            RegisterMessage(this, notist);
            mCamera = Camera.main;
            outlineRepShader = Resources.Load<Shader>(ResourcePath.FxTmp.highlight.OutLineBuff2_Shader);
            outlineBiltShader = Resources.Load<Shader>(ResourcePath.FxTmp.highlight.LocalHighLightImageEffect);

            // The shaders must be loaded first because both materials are built from them.
            CreateMaterialsIfNeeded();
        }




        private void OnPreCull()
        {
            // Unity calls OnPreCull and OnRenderImage only for scripts on a camera; texture sizes
            // and helper settings come from Camera.main.
            if (renderUnits.Count > 0)
            {

                int width = mCamera.pixelWidth;
                int height = mCamera.pixelHeight;
                // Both temporaries are released in OnRenderImage of the same frame, so the two
                // methods must stay paired.
                renderTexture = RenderTexture.GetTemporary(width, height, 32, RenderTextureFormat.Default);
                renderTextureV2 = RenderTexture.GetTemporary(width, height, 32, RenderTextureFormat.Default);
     
                GameObject setShotHeroBlackObject;
                // The helper cameras are created once and flagged HideAndDontSave, and OnDestroy
                // removes them. They stay disabled and render only through the explicit Render
                // calls below.
                if (_setShotHeroBlackCamera == null)
                {
                    setShotHeroBlackObject = new GameObject("setShotHeroBlack");
                    setShotHeroBlackObject.hideFlags = HideFlags.HideAndDontSave;
                    _setShotHeroBlackCamera = setShotHeroBlackObject.AddComponent<Camera>();
                }

                GameObject onlySeePointLightObject;
                if (_onlySeePointLightCamera == null)
                {
                    onlySeePointLightObject = new GameObject("onlySeePointLight");
                    onlySeePointLightObject.hideFlags = HideFlags.HideAndDontSave;
                    _onlySeePointLightCamera = onlySeePointLightObject.AddComponent<Camera>();
                }


                // Settings are copied from the main camera every frame so the helpers follow it;
                // the light camera then overrides its path, background and clearing.
                _setShotHeroBlackCamera.CopyFrom(mCamera);
                _setShotHeroBlackCamera.enabled = false;
                _onlySeePointLightCamera.CopyFrom(mCamera);
                _onlySeePointLightCamera.enabled = false;
                _onlySeePointLightCamera.renderingPath = RenderingPath.Forward;
                _onlySeePointLightCamera.backgroundColor = new Color(0, 0, 0, 0);
                _onlySeePointLightCamera.clearFlags = CameraClearFlags.SolidColor;
                // The light camera sees only layer 8 and clears to transparent black, so
                // renderTextureV2 holds only what is on that layer. The highlight instance takes
                // its prefab's layer.
                int curmask = 1 << 8;
                _onlySeePointLightCamera.cullingMask = curmask;

                foreach (var key in renderUnits.Keys)
                {
                    RenderUnit t = renderUnits[key];
                    t.initMaterials = t.renderer.sharedMaterials;
                    // Indexes assume the renderer still has as many materials as when the unit was
                    // registered. Each copy gets the original _MainTex and _AlphaTex, so it draws
                    // with the original textures.
                    for (int i = 0; i < t.replaceMaterials.Length; i++)
                    {
                        Material mat = t.replaceMaterials[i];
                        Texture tex = t.initMaterials[i].GetTexture("_MainTex");
                        Texture alphaTex = t.initMaterials[i].GetTexture("_AlphaTex");
                        mat.SetTexture("_MainTex", tex);
                        mat.SetTexture("_AlphaTex", alphaTex);
                        t.replaceMaterials[i] = mat;
                    }
                    t.renderer.sharedMaterials = t.replaceMaterials;
                }



                _setShotHeroBlackCamera.targetTexture = renderTexture;
                // This render happens while the replacement materials are applied, so
                // renderTexture captures the registered renderers drawn with them.
                _setShotHeroBlackCamera.Render();



                _onlySeePointLightCamera.targetTexture = renderTextureV2;
                _onlySeePointLightCamera.Render();

                // The original materials are restored before the main camera culls and draws, so
                // the visible frame uses them.
                foreach (var key in renderUnits.Keys)
                {
                    RenderUnit t = renderUnits[key];
                    t.renderer.sharedMaterials = t.initMaterials;
                }
                return;
            }
            else if (enabled)
            {
                // With no units left, disabling the component stops OnRenderImage from blitting
                // until AddStartShotEffect enables it again.
                enabled = false;
            }

        }


        private void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
        {


            // The post shader reads the two textures under these property names.
            outlineBiltMaterial.SetTexture("_heroWithBlackArea", renderTexture);
            outlineBiltMaterial.SetTexture("_pointLightArea", renderTextureV2);
           
            Graphics.Blit(sourceTexture, destTexture, outlineBiltMaterial);

            RenderTexture.ReleaseTemporary(renderTexture);
            RenderTexture.ReleaseTemporary(renderTextureV2);
        }




        void OnDestroy()
        {
            RemoveMessage(this, notist);
            // Objects flagged HideAndDontSave are not cleaned up with the scene, so the helper
            // cameras and both materials are destroyed explicitly.
            if (_setShotHeroBlackCamera)
            {
                DestroyImmediate(_setShotHeroBlackCamera.gameObject);
                _setShotHeroBlackCamera = null;
            }

            if (_onlySeePointLightCamera)
            {
                DestroyImmediate(_onlySeePointLightCamera.gameObject);
                _onlySeePointLightCamera = null;
            }
            
            DestroyMaterials();
        }


        public override void OnMessage(IMessage message)
        {
            switch (message.Name)
            {
                case "hL":
                    {
                        // Body must be an object array holding the prefab name and then the target
                        // Transform.
                        object[] _objs = (object[])message.Body;
                        string _prafab = _objs[0] as string;
                        Transform target = _objs[1] as Transform;
                        
                        string prefabPrePath = ResourcePath.FxTmp.highlight.prefabPrePath + "/" + _prafab; 
                        GameObject mainPrefab = NGUITools.LoadAsset<GameObject>(prefabPrePath);
                        // The target needs a child named graphic, and a renderer at
                        // graphic/renderer.
                        GameObject instanceObject = NGUITools.AddChild(
                            target.transform.Find("graphic").gameObject,
                            mainPrefab);

                        instanceObject.transform.localPosition = mainPrefab.transform.localPosition;
                        instanceObject.transform.localRotation = mainPrefab.transform.localRotation;
                        instanceObject.transform.localScale = mainPrefab.transform.localScale;
                        instanceObject.layer = mainPrefab.layer;

                        string configPath = ResourcePath.FxTmp.highlight.configPrePath + "/" + _prafab; 
                        // A config asset with the same name supplies the highlight's duration
                        // through its delay.
                        trigger_highlight_effect effect = NGUITools.LoadAsset<trigger_highlight_effect>(configPath);

                        AddStartShotEffect(target.name, target.transform.Find("graphic/renderer").renderer, effect.delay, instanceObject);

                    }

                    break;
            }
        }

        /// <summary>
        /// Keyed by target name; a second highlight on the same target before the first expires
        /// is dropped and its highlight object destroyed.
        /// </summary>
        private void AddStartShotEffect(string key, Renderer renderer, float delayTime, GameObject highLight)
        {

            if (!SystemInfo.supportsImageEffects)
            {
                return;
            }
            if (renderUnits.ContainsKey(key))
            {
                Destroy(highLight);
                return;
            }
            if (!enabled)
            {
                enabled = true;
            }
            // Each shared material gets its own replacement copy, so OnPreCull can set textures on
            // each one without changing the template material.
            RenderUnit resUnit = new RenderUnit();
            resUnit.renderer = renderer;
            resUnit.replaceMaterials = new Material[resUnit.renderer.sharedMaterials.Length];
            for (int i = 0; i < resUnit.replaceMaterials.Length; i++)
            {
                resUnit.replaceMaterials[i] = new Material(outlineRepMaterial);
                resUnit.replaceMaterials[i].hideFlags = HideFlags.HideAndDontSave; 
            }
            resUnit.instanceHightPoint = highLight;

            renderUnits.Add(key, resUnit);

            // After delayTime seconds the unit is removed, and its material copies and highlight
            // object are destroyed. With a delay of 1.5, the highlight lasts about 1.5 seconds.
            // When this empties renderUnits, the next OnPreCull disables the component.
            vp_Timer.In(delayTime, () => {

                renderUnits.Remove(key);

                for (int i = 0; i < resUnit.replaceMaterials.Length; i++)
                {
                    DestroyImmediate(resUnit.replaceMaterials[i]);
                    resUnit.replaceMaterials[i] = null;
                }

                Destroy(resUnit.instanceHightPoint);
            });
        }

        private void CreateMaterialsIfNeeded()
        {
            // Both materials are always created and flagged HideAndDontSave, so DestroyMaterials
            // has to free them.
            outlineBiltMaterial = new Material(outlineBiltShader);
            outlineBiltMaterial.hideFlags = HideFlags.HideAndDontSave; 
 
            outlineRepMaterial = new Material(outlineRepShader);
            outlineRepMaterial.hideFlags = HideFlags.HideAndDontSave; 
        }

        private void DestroyMaterials()
        {
            DestroyImmediate(outlineBiltMaterial);
            DestroyImmediate(outlineRepMaterial);
            outlineBiltMaterial = null;
            outlineRepMaterial = null;
        }
    }
}
