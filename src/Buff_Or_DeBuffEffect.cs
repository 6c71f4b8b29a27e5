/*
 * Shows a buff or debuff visual attached to a unit. Show loads the asset bundle by prefix and
 * name, instantiates it and, when there is an owner, parents it to the owner at the configured
 * local offset and scale. Every Update then calls FreshView, which keeps the visual on the Army
 * layer just above or just below the owner's current sorting order. That keeps it in step as the
 * owner moves between rows. Subclasses override FreshView to change the side rule.
 */
using System;
using CyraNia.Resource;
using com.lorlatra.battlemodule;
using UnityEngine;

public class Buff_Or_DeBuffEffect : ISkillEffect
{
    public NormalControl owner;

    public bool isFront;

    public bool isFacingEffect;


    public Vector3 localPos;

    public Vector3 localScale;

    private int layerIndex;
    

    public override void Show()
    {
        Messenger.AddListener("pause", PauseGame);
        Messenger.AddListener("resume", ResumeGame);
        
        isDead = false;

        resUnit = UnitySingleton<ResourcesManager>.Instance.LoadCombineAssetBundle(GameTools.GetArrStringToString(prePath, "/", fxName), ResourceCommon.MainDirectType.BuffAndDeBuffFX);

        resUnit.Add_Reference();

        fx = UnityEngine.Object.Instantiate(resUnit.Asset) as GameObject;

        com = fx.GetComponent<FxComponent>();

        if (this.com == null)
        {
            JNDebugger.Debugger.LogError(" FxComponent 这个 控件没有绑 !!");
        }

        // A self-controlled component supplies its own lifetime, which replaces liveTime.
        if (this.com.isSelfControl)
        {
            this.liveTime = this.com.liveTime;
        }

        if (this.owner != null)
        {
            // Parenting comes before the local values are set, so localPos and localScale are
            // relative to the owner.
            this.fx.transform.parent = this.owner.transform;

            fx.transform.localPosition = localPos;

            fx.transform.localRotation = Quaternion.identity;

            fx.transform.localScale = localScale;
        }
    }


    public override void Update()
    {
        base.Update();

        FreshView();
    }


    public virtual void FreshView()
    {
        if (owner != null)
        {
            com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.Army);

            // Places the effect FxRenderIndex above the owner when isFront is set and below it
            // otherwise. For example, an owner at order 40 gives 40 + FxRenderIndex or 40 -
            // FxRenderIndex.
            layerIndex = owner.layerMgr.curSortingOrder + (isFront ? GlobalFightConfig.FxRenderIndex : -GlobalFightConfig.FxRenderIndex);

            com.cfx_layMgr.SetBaseRenderOrder(layerIndex);

            if (isFacingEffect)
            {
                // A 180-degree yaw mirrors the visual when the owner faces left.
                fx.transform.localEulerAngles = new Vector3(0, !owner.isFacingRight ? 180 : 0, 0);
            }
        }
    }
}
