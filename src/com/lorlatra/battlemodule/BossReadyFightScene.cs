/*
 * Scene that prepares the boss fight flow. Init runs the base setup, then registers one PanelUnit
 * per boss panel in the panels collection, keyed by PANEL_ID. Each unit pairs an id with its UI
 * resource path and an owning scene. The hero select and rule panels are bound to this instance.
 * The fight, morale, lottery, rank, lottery description, over, weaken, time, award and girl-change
 * panels are bound to SceneMgr's current scene.
 */
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
    public class BossReadyFightScene : BaseScene
    {
        public BossReadyFightScene()
        {
        }

        public override void Init(SceneId sceneId, params object[] sceneArgs)
        {
            // Base setup runs first, and the first two units read this.sceneId as it stands
            // afterwards.
            base.Init(sceneId, sceneArgs);

            //选英雄 
            PanelUnit selectHeroPanel = new PanelUnit()
            {
                panelId = PANEL_ID.BossSelectHeroPanelV2,
                mResPath = UI.BossSelectHeroPanelV2,
                sceneId = this.sceneId,
                sceneObj = this,
            };
            this.panels.Add(selectHeroPanel.panelId, selectHeroPanel);

            //规则界面
            PanelUnit rulePanel = new PanelUnit()
            {
                panelId = PANEL_ID.BossRulePanel,
                mResPath = UI.BossRulePanel,
                sceneId = this.sceneId,
                sceneObj = this,

            };
            this.panels.Add(rulePanel.panelId, rulePanel);
            // From here on, scene id and owner come from SceneMgr's current scene, which is this
            // instance only if it is already current when Init runs.
            PanelUnit panelUnitV2 = new PanelUnit() { panelId = PANEL_ID.BossFightPanelV2, mResPath = UI.BossFightPanelV2, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV2.panelId, panelUnitV2);

            PanelUnit panelUnitV7 = new PanelUnit() { panelId = PANEL_ID.BossBuyMoralePanel, mResPath = UI.BossBuyMoralePanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV7.panelId, panelUnitV7);

            PanelUnit panelUnitV8 = new PanelUnit() { panelId = PANEL_ID.BossLotteryPanel, mResPath = UI.BossLotteryPanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV8.panelId, panelUnitV8);

            // BossLotteryPanel opens this panel from its rank button, and only when rewardHp is
            // not empty.
            PanelUnit panelUnitV9 = new PanelUnit() { panelId = PANEL_ID.BossRankPanel, mResPath = UI.BossRankPanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV9.panelId, panelUnitV9);

            // Opened from the lottery panel's description button and closed by
            // BossLotteryDescPanel through the same id.
            PanelUnit panelUnitV10 = new PanelUnit() { panelId = PANEL_ID.BossLotteryDescPanel, mResPath = UI.BossLotteryDescPanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV10.panelId, panelUnitV10);

            PanelUnit panelUnitV11 = new PanelUnit() { panelId = PANEL_ID.BossOverPanel, mResPath = UI.BossOverPanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV11.panelId, panelUnitV11);


            PanelUnit panelUnitV12 = new PanelUnit() { panelId = PANEL_ID.BossWeakenPanel, mResPath = UI.BossWeakenPanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV12.panelId, panelUnitV12);

            PanelUnit panelUnitV13 = new PanelUnit() { panelId = PANEL_ID.BossTimePanel, mResPath = UI.BossTimePanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV13.panelId, panelUnitV13);

            PanelUnit panelUnitV14 = new PanelUnit() { panelId = PANEL_ID.BossAwardPanel, mResPath = UI.BossAwardPanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV14.panelId, panelUnitV14);

            PanelUnit panelUnitV15 = new PanelUnit() { panelId = PANEL_ID.ChangeGirlPanel, mResPath = UI.ChangeGirlPanel, sceneId = Singleton<SceneMgr>.Instance.current.sceneId, sceneObj = Singleton<SceneMgr>.Instance.current };
            this.panels.Add(panelUnitV15.panelId, panelUnitV15);
        }
    }
}
