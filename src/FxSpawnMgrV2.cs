/*
 * A singleton that owns UI effects made through CreateUIFx. Each frame it calls every effect's
 * Update, then releases and removes the ones that have marked themselves dead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;
public class FxSpawnMgrV2:UnitySingleton<FxSpawnMgrV2>{


    public List<IEffect> effects = new List<IEffect>();

    void Update(){
 
        if (effects.Count <= 0)
        {
            return;
        }
        // The loop runs backwards, so RemoveAt(i) only shifts entries that have already been
        // visited.
        for (int i = effects.Count - 1; i >= 0; i--)
        {
            IEffect curEffect = effects[i];

            curEffect.Update();

            if (curEffect.isDead)
            {
                DestroyEffect(curEffect,i);
            }
        }
    }

    public void DestroyEffect(IEffect effect,int index)
    {
        effect.Release();
        effects.RemoveAt(index);
    }

    /// <summary>
    ///创建一个UI特效  目前案例 通关界面的特效 控制美术控制的蒙版
    /// </summary>
    public IEffect CreateUIFx(ResourcePath.FxTmp.UIId uiId, Transform panel)
    {
        // The load path comes from an attribute attached to the uiId value.
        Bass_Fx_Desc tmp = Util.Attribute.GetAttribute<Bass_Fx_Desc>(uiId);
        
        IEffect effect = new IEffect();
        effect.resPath = ResourcePath.FxTmp.UI.PrePath + "/" + tmp.LoadPath;
        effect.parent = panel;
        // Loading and instancing happen right away. The effect's first Update runs on the
        // manager's next frame.
        effect.Create();
        
        //加入列表统一生命周期管理
        effects.Add(effect);
        return effect;
    }
}
