/*
 * Tracks one shown liHui instance for a soul id and the resource unit it came from. When
 * LoadBtnArea has run, it also tracks a button overlay and that overlay's unit. OnRemove can then
 * destroy the objects and unload both bundles together.
 */
using UnityEngine;
using CyraNia;
using CyraNia.Resource;
using static CyraNia.Resource.ResourceCommon;
using com.lorlatra.battlemodule;

public class LiHuiShowUnit
{
    public int soulId;
    public bool isBreak = false;
    public bool isDynamic = false;
    public GameObject liHui;
    public ResourceUnit resUnit;
    public GameObject dynamic_lihui_btns;
    public ResourceUnit btnUnit;
	public LiHuiShowUnit()
	{
	}

    public void LoadBtnArea()
    {
        // The bundle path is built from the button path prefix, the soul id and a suffix, so each
        // soul id gets its own button bundle.
        string path = GameTools.GetArrStringToString(new string[]{ResourcePath.Model.mainScene_lihui_btn,soulId.ToString(),ResourcePath.Model.lihui_btns_suffix});
        var btnResUnit = ResourcesManager.Instance.LoadCombineAssetBundle(path, MainDirectType.NoramlLiHuiBtn);
        btnUnit = btnResUnit;
        var liHuiBtns = btnResUnit.Asset as GameObject;
        // The buttons become a sibling of liHui under its parent, so liHui must already be
        // parented before this call.
        var tempParent = liHui.transform.parent.gameObject;
        var dynamic_lihui_btn = NGUITools.AddChild(tempParent,liHuiBtns);
        // The copy's local transform is reset to the prefab's values after AddChild.
        dynamic_lihui_btn.transform.localPosition = liHuiBtns.transform.localPosition;
        dynamic_lihui_btn.transform.localRotation = liHuiBtns.transform.localRotation;
        dynamic_lihui_btn.transform.localScale = liHuiBtns.transform.localScale;
        dynamic_lihui_btns = dynamic_lihui_btn;
    }


    public void OnRemove()
    {
        NGUITools.Destroy(liHui);
        // The buttons are destroyed only when isDynamic is set, and UILiHuiManager sets it for
        // non-break portraits.
        if (isDynamic)
        {
            NGUITools.Destroy(dynamic_lihui_btns);
        }
        ResourcesManager.Instance._unloadRes_or_Level(resUnit.AssetBundleName);
        // btnUnit stays null if LoadBtnArea never ran, so only the portrait bundle is unloaded
        // then.
        if (btnUnit != null)
        {
            ResourcesManager.Instance._unloadRes_or_Level(btnUnit.AssetBundleName);
        }
    }


   


}
