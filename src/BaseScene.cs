/*
 * Scene component that owns one PanelUnit per PANEL_ID and drives their lifecycle. InitScene
 * initializes each panel and preloads resident ones. Update and LateUpdate forward frame calls to
 * visible panels only. ReleaseScene tears every panel down and then clears the map. The last scene
 * to run Init becomes the shared baseInstance.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseScene : MonoBehaviour
{
    public SceneId sceneId                              = SceneId.NONE;
    public static BaseScene baseInstance;

    public Dictionary<PANEL_ID,PanelUnit> panels        = new Dictionary<PANEL_ID,PanelUnit>();

    public virtual void Init(SceneId sceneId, params object[] sceneArgs)
    {
        this.sceneId                            = sceneId;
        baseInstance                            = this;
    }

    public virtual void InitScene()
    {
        foreach(var id in panels.Keys)
        {
            PanelUnit panelUnit                 = panels[id];
            panelUnit.Init();
            if (panelUnit.mResident)
            {
                panelUnit.PreLoad();
            }
        }
    }

    /// <summary>
    /// For a resident panel Hide at most deactivates its object, so DelayDestroy is what destroys
    /// it. Hide already destroys non-resident panels. Clearing happens after the loop, since
    /// removing entries while enumerating Keys would throw.
    /// </summary>
    public virtual void ReleaseScene()
    {
        foreach(var id in panels.Keys)
        {
            PanelUnit panelUnit                 = panels[id];
            panelUnit.Hide();
            if (panelUnit.mResident)
            {
                panelUnit.DelayDestroy();
            }
            panelUnit.Release();
        }
        panels.Clear();

        GameTools.ClearSubModules();
    }

    public virtual void Update()
    {
        foreach (PanelUnit panelUnit in panels.Values)
        {
            if (panelUnit.isVisable)
            {
                panelUnit.OnUpdate();
            }
        }
    }

    public virtual void LateUpdate()
    {
        foreach (PanelUnit panelUnit in panels.Values)
        {
            if (panelUnit.isVisable)
            {
                panelUnit.OnLateUpdate();
            }
        }
    }
}
