/*
 * Registers the ready-fight scene's four panels in the inherited panels table during Init. Each is
 * keyed by its PANEL_ID and given a resource path, the scene id and this scene as its owner.
 */
using UnityEngine;
using P = ProtoBuf;
using com.lorlatra.battlemodule;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
    public class ReadyFightScene : BaseScene
    {
        public bool canStart = false;

        public ReadyFightScene()
    : base()
        {
        }

        public override void Init(SceneId sceneId, params object[] sceneArgs)
        {
            // Base initialisation comes first, and every unit below copies this.sceneId
            // afterwards.
            base.Init(sceneId, sceneArgs);
            #region ChangeGirlPanel
            // ChangeGirlPanel is registered as a plain PanelUnit, while the other three are
            // instances of their own PanelUnit subclasses.
            PanelUnit changeGirlPanelUnit = new PanelUnit();
            changeGirlPanelUnit.panelId = PANEL_ID.ChangeGirlPanel;
            changeGirlPanelUnit.mResPath = UI.ChangeGirlPanel;
            changeGirlPanelUnit.sceneId = this.sceneId;
            changeGirlPanelUnit.sceneObj = this;
            panels.Add(PANEL_ID.ChangeGirlPanel, changeGirlPanelUnit);
            #endregion

            #region SelectHeroPanel
            // SelectHeroPanel, SelectMotherShipPanel and Towerp_zhuzhanPanel follow the same four
            // assignments, changing only the id and the resource path.
            PanelUnit selectHeroPanelUnit = new SelectHeroPanel();
            selectHeroPanelUnit.panelId = PANEL_ID.SelectHeroPanel;
            selectHeroPanelUnit.mResPath = UI.SelectHeroPanel;
            selectHeroPanelUnit.sceneId = this.sceneId;
            selectHeroPanelUnit.sceneObj = this;
            panels.Add(PANEL_ID.SelectHeroPanel, selectHeroPanelUnit);
            #endregion

            #region SelectMotherShipPanel
            PanelUnit selectMotherShipUnit = new SelectMotherShipPanel();
            selectMotherShipUnit.panelId = PANEL_ID.SelectMotherShipPanel;
            selectMotherShipUnit.mResPath = UI.SelectMotherShipPanel;
            selectMotherShipUnit.sceneId = this.sceneId;
            selectMotherShipUnit.sceneObj = this;
            panels.Add(PANEL_ID.SelectMotherShipPanel, selectMotherShipUnit);

            #endregion

            #region Towerp_zhuzhanPanel
            PanelUnit towerp_zhuzhanUnit = new Towerp_zhuzhanPanel();
            towerp_zhuzhanUnit.panelId = PANEL_ID.Towerp_zhuzhanPanel;
            towerp_zhuzhanUnit.mResPath = UI.Towerp_zhuzhanPanel;
            towerp_zhuzhanUnit.sceneId = this.sceneId;
            towerp_zhuzhanUnit.sceneObj = this;
            panels.Add(PANEL_ID.Towerp_zhuzhanPanel, towerp_zhuzhanUnit);

            #endregion

      
        }
    }
} 
