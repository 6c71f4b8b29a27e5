/*
 * Fires the hero's current skill effect from every socket the hero reports for that skill. One
 * loaded resource is shared by all the copies. Show replaces the base Show completely: it
 * instantiates one object per socket, faces each along the hero's facing and puts it on the
 * Environment or FX layer. fx and com end up pointing at the last copy. OnRelease raises
 * destroySignal, destroys every copy and unloads the bundle.
 */
using System;
using System.Collections.Generic;
using CyraNia.Resource;
using com.lorlatra.battlemodule;
using UnityEngine;

public class SkillLiZiPaoEffect : ISkillEffect
{
    public cfg_lizi_fx vo;

    private List<GameObject> fxList = new List<GameObject>();

    public override void Show()
    {
        isDead = false;

        // The invoker must be a HeroControl, because the sockets and facing come from it.
        var hero = skill.invoker as HeroControl;

        var sockets = hero.getSkillSockets(skill.curSkillData.skillIndex);

        if (sockets.Count == 0)
        {
            JNDebugger.Debugger.LogError(" 枪口为 0  >?　！！！！！");
        }

        this.resUnit = UnitySingleton<ResourcesManager>.Instance.loadFx(this.prePath, this.fxName);

        // With zero sockets, the error above is logged and no object is created.
        foreach (var item in sockets)
        {
            fx = UnityEngine.Object.Instantiate(resUnit.Asset) as GameObject;

            fx.transform.position = item.position;  
            
            // Points the object's local x axis to the left or right, matching the hero's facing.
            fx.transform.right = !hero.isFacingRight ? Vector3.left : Vector3.right;

            com = fx.GetComponent<FxComponent>();

            // Every copy overwrites liveTime, so the last self-controlled copy decides the
            // lifetime.
            if (this.com.isSelfControl)
            {
                this.liveTime = this.com.liveTime;
            }

            if (vo.isGoround == "1")
            {
                this.com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.Environment);
            }
            else
            {
                this.com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.FX);
            }

            fxList.Add(fx);
        }
    }


    public override void OnRelease()
    {
        if (this.destroySignal != null)
        {
            destroySignal(this);
        }

        // Destroys the objects in fxList, not just fx, so every socket's copy is cleaned up.
        foreach (var item in fxList)
        {
            NGUITools.Destroy(item);
        }

        UnitySingleton<ResourcesManager>.Instance._unloadRes_or_Level(resUnit.AssetBundleName);

        resUnit = null;
    }
    
}
