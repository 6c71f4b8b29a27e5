/// <summary>
/// Registers four panels for this scene: resource update, platform login, server list and notice.
/// Each panel is keyed by its PANEL_ID and given its resource path, the scene id and a
/// back-reference to the scene.
/// </summary>
public class ReadyLinkPtScene : BaseScene
{
    public override void Init(SceneId sceneId, params object[] sceneArgs)
    {
        // Only sceneId goes to the base call; sceneArgs is not used in this method.
        base.Init(sceneId);

        panels.Add(PANEL_ID.ResourceUpdate, new ResourceUpdatePanel()
        {
            panelId = PANEL_ID.ResourceUpdate,
            mResPath = UI.ResourceUpdate,
            sceneId = this.sceneId,
            sceneObj = this,
        });

        panels.Add(PANEL_ID.PlatformLoginUI, new PlatformLogin()
        {
            panelId = PANEL_ID.PlatformLoginUI,
            mResPath = UI.PlatformLoginUI,
            sceneId = this.sceneId,
            sceneObj = this,
        });

        panels.Add(PANEL_ID.ServerListUI, new Login()
        {
            panelId = PANEL_ID.ServerListUI,
            mResPath = UI.ServerListUI,
            sceneId = this.sceneId,
            sceneObj = this
        });

        panels.Add(PANEL_ID.NoticePanel, new Notice()
        {
            panelId = PANEL_ID.NoticePanel,
            mResPath = UI.NoticePanel,
            sceneId = this.sceneId,
            sceneObj = this,
        });


       
    }


}
