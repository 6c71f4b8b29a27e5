/*
 * Manages one UI panel's prefab instance. Create loads the prefab for the scene and instantiates
 * it under the scene object. Show and PreLoad create it on demand and run InitWidget once per
 * creation. Hide either deactivates a resident panel or releases and destroys a non-resident one,
 * so the next Show rebuilds it. With asset bundles on and a non-zero sceneId, the ResourceUnit is
 * kept so Destroy can unload its bundle.
 */
using UnityEngine;
using DG.Tweening;
using CyraNia.Resource;

public class PanelUnit
{
    public PANEL_ID panelId;
    public BaseScene sceneObj;
    public SceneId sceneId      = SceneId.NONE;
    public GameObject mRoot     = null;
    public BasePanel basePanel;
    public bool mResident       = false;
    public bool isVisable       = false;
    public string mResPath      = string.Empty;
    ResourceUnit resUnit        = null;

    #region 【创建面板基本逻辑】
    public bool Create()
    {
        // Returning false when a root exists stops callers from running InitWidget twice.
        if (mRoot != null)
        {
            return false;
        }
        // Scene id zero uses mResPath as is; other ids add the system or battle folder, so "Bag"
        // in a system scene becomes systemPanelPath + "/Bag".
        string prePath          = UI.IsSystemScene(sceneId) ? UI.systemPanelPath : UI.battlePanelPath;
        string path             = (int)sceneId != 0 ? prePath + "/" + mResPath : mResPath;
        GameObject gameObject   = null;

        if (GameMain.Instance.useAssetBundle)
        {
            if ((int)sceneId == 0)
            {
                gameObject      = NGUITools.LoadAsset<GameObject>(path);
            }
            else
            {
                resUnit         = UnitySingleton<ResourcesManager>.Instance.loadRelyImmediate(path, ResourceType.ASSET, ".prefab");
                gameObject      = resUnit.Asset as GameObject;
            }
        }
        else
        {
            gameObject          = NGUITools.LoadAsset<GameObject>(path);
        }

        mRoot                   = NGUITools.AddChild(sceneObj.gameObject, gameObject);
        basePanel               = mRoot.GetComponent<BasePanel>();

        // The instance is forced active first; resident panels are then switched off to wait
        // hidden until Show.
        if (!mRoot.gameObject.activeSelf)
        {
            mRoot.gameObject.SetActive(true);
        }

        if (mResident)
        {
            mRoot.gameObject.SetActive(false);
        }
        return true;
    }

    protected virtual void OnAddListener() { }

    protected virtual void OnRemoveListener() { }

    public virtual void Init() { }

    public virtual void InitWidget() { }

    public virtual void RealseWidget() { }

    public virtual void Release() { }

    public virtual void OnEnable() { }

    public virtual void OnUpdate() {  }
   
    public virtual void OnLateUpdate() {  }
   
    public virtual void OnDisable() { }

    public void Show()
    {
        if(mRoot == null)
        {
            if (Create())
            {
                InitWidget();
            }
        }
        if(mResident && mRoot != null)
        {
            mRoot.gameObject.SetActive(true);
        }

        OnEnable();
        OnAddListener();
        isVisable = true;
    }

    public void Hide()
    {
        // A panel that was only preloaded is still inactive, so Hide skips it and calls no
        // OnDisable.
        if (mRoot && mRoot.gameObject.activeSelf)
        {
            OnRemoveListener();
            OnDisable();
            if (mResident)
            {
                mRoot.gameObject.SetActive(false);
            }
            else
            {
                RealseWidget();

                Destroy();
            }
            
            isVisable = false;
        }
    }

    public void PreLoad()
    {
        if (mRoot == null)
        {
            if (Create())
            {
                InitWidget();
            }
        }
    }

    /// <summary>
    /// Destroys the root whether or not it is active, which is how resident panels get torn down.
    /// </summary>
    public void DelayDestroy()
    {
        if (mRoot)
        {
            RealseWidget();

            Destroy();
        }
    }

    protected void Destroy()
    {
        if (mRoot)
        {
            NGUITools.Destroy(mRoot.gameObject);
            mRoot                           = null;
            if (GameMain.Instance.useAssetBundle)
            {
                // Matches the branch in Create that stored resUnit.
                if ((int)sceneId != 0)
                {
                    UnitySingleton<ResourcesManager>.Instance._unloadRes_or_Level(resUnit.AssetBundleName);
                    resUnit                 = null;
                }
                GameTools.ReleaseListNeedReleaseAssetBundleIcon();
            }
            
        }
    }
    #endregion
}
