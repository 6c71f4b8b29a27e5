/*
 * Keeps the one current liHui display in showUnit. SpawnJiNiangLiHui removes the previous unit
 * unless the source is MorraPkPanel. It then builds a new unit from the normal or break asset,
 * places it under a named child of root, and copies the prefab's transform. A non-break portrait
 * is marked dynamic and may get buttons and render-queue setup. A break portrait may only get a
 * widget depth. RemoveCurShowUnit must run before the owning panel is destroyed, so the objects
 * are destroyed and the bundles are unloaded.
 */
using UnityEngine;
using CyraNia;
using System.Linq;
using com.lorlatra.battlemodule;
using CyraNia.Resource;


public class UILiHuiManager:Singleton<UILiHuiManager>
{
    public  LiHuiShowUnit showUnit;
  
    /// <summary>
    /// This assigns showUnit directly as well as returning it, so any unit held before is replaced
    /// without OnRemove being called.
    /// </summary>
    private LiHuiShowUnit CreateLiHuiShowUnit(int soulId, bool isBreak)
    {
        this.showUnit = new LiHuiShowUnit();
        this.showUnit.soulId = soulId;
        this.showUnit.isBreak = isBreak;

        // isBreak picks the break asset path instead of the normal one, and the soul id names the
        // asset inside it.
        var path = !isBreak ? ResourcePath.Model.mainScene_lihui :ResourcePath.Model.mainScene_lihui_break;
        var resUnit = ResourcesManager.Instance.loadLihui(path,soulId.ToString()); 
     
        this.showUnit.resUnit = resUnit;

        var lihui = this.showUnit.resUnit.Asset as GameObject;
        // The copy starts with no parent, and the caller parents it and sets its transform.
        var dynamic_lihui = GameObject.Instantiate(lihui) as GameObject;

        this.showUnit.liHui = dynamic_lihui;

        return this.showUnit;
    }
    /// <summary>
    /// A second call does nothing, because showUnit is cleared after OnRemove.
    /// </summary>
    public void RemoveCurShowUnit()
    {
        if (this.showUnit != null)
        {
            this.showUnit.OnRemove();
            this.showUnit = null;
        }
    }




   

    /// <summary>
    /// 显示二魂获得时立绘
    /// </summary>
    /// <param name="root"></param>
    /// <param name="soulId"></param>
    public void ShowGetSoul(GameObject root,int soulId)
    {
        this.SpawnJiNiangLiHui(root, soulId, UI_LiHui_Source.GetSoulPanel, false);
    }


    /// <summary>
    /// Only 1 means break; 0, 2 or any other value is treated as not break.
    /// </summary>
    public void SpawnJiNiangLiHui(GameObject root, int soulId, UI_LiHui_Source ui_lihui_source, int isBreak)
    {
        this.SpawnJiNiangLiHui(root, soulId, ui_lihui_source, isBreak == 1 ? true : false);
    }

    /// <summary>
    /// 生成纪娘立绘 注意在UI BASE PANEL 不使用起OnDestory方法 如果使用必须先调用 UILiHuiManager的RemoveShowUnit方法
    /// </summary>
    /// <param name="root"></param>
    /// <param name="soulId"></param>
    /// <param name="ui_lihui_source"></param>
    public void SpawnJiNiangLiHui(GameObject root, int soulId, UI_LiHui_Source ui_lihui_source, bool isBreak = false)
    {
        // For MorraPkPanel the current unit is not removed before showUnit is reassigned below.
        if (ui_lihui_source != UI_LiHui_Source.MorraPkPanel)
        {
            this.RemoveCurShowUnit();
        }
        GameObject LiHui_Root = null;
        if (isBreak)
        {
            // root must have a direct child named "LiHuiBreak", or "LiHui" for the normal case;
            // otherwise Find returns null and reading gameObject throws.
            LiHui_Root = root.transform.Find("LiHuiBreak").gameObject;
        }
        else
        {
            LiHui_Root = root.transform.Find("LiHui").gameObject;
        }
        this.showUnit = this.CreateLiHuiShowUnit(soulId, isBreak);
        // Setting parent keeps the world pose, so the local values are overwritten below. The
        // layer is copied so the camera that draws the root also draws the portrait.
        this.showUnit.liHui.transform.parent = LiHui_Root.transform;
        this.showUnit.liHui.gameObject.layer = LiHui_Root.layer;
       
        // The loaded prefab, not the copy, supplies the intended local transform.
        var liHui_Root_Cpy = this.showUnit.resUnit.Asset as GameObject;
       
        if (ui_lihui_source == UI_LiHui_Source.MorraPkPanel)
        {
            this.showUnit.liHui.transform.localRotation = liHui_Root_Cpy.transform.localRotation;
            // MorraPkPanel centres the portrait on its root and ignores the prefab's position.
            this.showUnit.liHui.transform.localPosition = new Vector3(0, 0, 0);
            this.showUnit.liHui.transform.localScale = liHui_Root_Cpy.transform.localScale;
        }
        else
        {
            this.showUnit.liHui.transform.localPosition = liHui_Root_Cpy.transform.localPosition;
            this.showUnit.liHui.transform.localRotation = liHui_Root_Cpy.transform.localRotation;
            this.showUnit.liHui.transform.localScale = liHui_Root_Cpy.transform.localScale;
        }



        //加载纪娘立绘按钮
        if (isBreak == false)
        {
            // Marking the unit dynamic makes OnRemove destroy dynamic_lihui_btns as well.
            this.showUnit.isDynamic = true;
            if (ui_lihui_source == UI_LiHui_Source.MorraPkPanel)
            {
               var meshRenderer =  this.showUnit.liHui.GetComponent<MeshRenderer>();
               meshRenderer.sortingLayerName = com.lorlatra.battlemodule.SortingLayerName.FX.ToString();
               // MorraPkPanel returns here, so it gets no buttons and no render-queue setup.
               return;
               
            }
            // Battle_Use_Skill skips the buttons but still gets the render-queue setup.
            if(ui_lihui_source != UI_LiHui_Source.Battle_Use_Skill)
                this.showUnit.LoadBtnArea();


            // The UIPanel is searched upward from the portrait after parenting. That panel must
            // contain a Transform named "BG" with a UIWidget, or the next lines throw.
            UIPanel panel = NGUITools.FindInParents<UIPanel>(this.showUnit.liHui);
          
            Transform needFind =  panel.GetComponentsInChildren<Transform>().ToList().Find(t => t.name == "BG");
            UIWidget bg = needFind.GetComponent<UIWidget>();
            // The portrait must carry a RenderQueueModifier, which is given the panel and the BG
            // widget.
            this.showUnit.liHui.GetComponent<RenderQueueModifier>().Set(panel, bg, true);
        }
        else
        {
            this.showUnit.isDynamic = false;
            if (ui_lihui_source == UI_LiHui_Source.MorraPkPanel)
            {
                // Break portraits get depth 100 for MorraPkPanel and 400 for MorraPkPanel_BoYi;
                // other sources keep the prefab depth.
                this.showUnit.liHui.GetComponent<UIWidget>().depth = 100;
            }
            else if (ui_lihui_source == UI_LiHui_Source.MorraPkPanel_BoYi)
            {
                this.showUnit.liHui.GetComponent<UIWidget>().depth = 400;
            }



        }

    }





  

}
