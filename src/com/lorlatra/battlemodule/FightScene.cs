/*
 * Sets up the fight scene by registering four panel units in the scene's panels collection. The
 * battle control panel and mother ship skill panel use their own subclasses; the ready info and
 * carrier-fire result panels are plain PanelUnit. Other code reaches them by PANEL_ID, such as
 * CarrierBattleResultsPanel casting panels[FightControlPanel] back to FightControlPanel.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class FightScene : BaseScene
    {
        public override void Init(SceneId sceneId, params object[] sceneArgs)
        {
            // Each unit below copies this.sceneId after base.Init has run with the scene id.
            base.Init(sceneId, sceneArgs);
            PanelUnit fightControlPanelUnit = new FightControlPanel()
            {
                panelId = PANEL_ID.FightControlPanel
                ,
                mResPath = UI.FightControlPanel
                ,
                sceneId = this.sceneId
                ,
                sceneObj = this
            };
            panels.Add(PANEL_ID.FightControlPanel, fightControlPanelUnit);


            PanelUnit shipPanelUnit = new PanelUnit()
            {
                panelId = PANEL_ID.ReadyToCarrierBattleInfoPanel
                ,
                mResPath = UI.ReadyToCarrierBattleInfoPanel
                ,
                sceneId = this.sceneId
                ,
                sceneObj = this
            };
            panels.Add(PANEL_ID.ReadyToCarrierBattleInfoPanel, shipPanelUnit);

            PanelUnit shipSkillPanelUnit = new MotherShipPanel()
            {
                panelId = PANEL_ID.MotherShipPanel
                ,
                mResPath = UI.MotherShipPanel
                ,
                sceneId = this.sceneId
                ,
                sceneObj = this
            };
            panels.Add(PANEL_ID.MotherShipPanel, shipSkillPanelUnit);           //母舰技能


            PanelUnit carrierBattleResultsPanelUnit = new PanelUnit()
            {
                panelId = PANEL_ID.CarrierBattleResultsPanel
                ,
                mResPath = UI.CarrierBattleResultsPanel
                ,
                sceneId = this.sceneId
                ,
                sceneObj = this
            };

            // Opened by FightControlPanel through GameTools.OpenPanelID and closed when StartFight
            // fires.
            panels.Add(PANEL_ID.CarrierBattleResultsPanel, carrierBattleResultsPanelUnit);        //开火胜负结算弹框
        }
    }
}
