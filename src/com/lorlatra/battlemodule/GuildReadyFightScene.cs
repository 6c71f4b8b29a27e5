/*
 * Sets up the guild fight scene: after the base initialisation it registers the fight panel and
 * the result panel in panels, each keyed by its PANEL_ID and given its resource path, the scene id
 * and a reference back to this scene.
 */
using UnityEngine;


namespace com.lorlatra.battlemodule
{
    public class GuildReadyFightScene : BaseScene
    {
        public override void Init(SceneId sceneId, params object[] sceneArgs)
        {
            base.Init(sceneId, sceneArgs);

            GuildFightPanel battlePanel = new GuildFightPanel();
            battlePanel.panelId = PANEL_ID.GuildResWarFightPanel;
            battlePanel.mResPath = UI.GuildResWarFightPanel;
            battlePanel.sceneId = this.sceneId;
            battlePanel.sceneObj = this;
            panels.Add(PANEL_ID.GuildResWarFightPanel, battlePanel);

            // The result panel is registered now, but its data must still be set before it is
            // enabled.
            GuildFightResultPanel resultPanel = new GuildFightResultPanel();
            resultPanel.panelId = PANEL_ID.GuildResWarResultPanel;
            resultPanel.mResPath = UI.GuildResWarResultPanel;
            resultPanel.sceneId = this.sceneId;
            resultPanel.sceneObj = this;
            panels.Add(PANEL_ID.GuildResWarResultPanel, resultPanel);
        }
    }
}
