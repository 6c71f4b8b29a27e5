/*
 * Relays expedition refreshes to the ExpeditionPanel found among the current scene's panels:
 * rebuilding its list for the selected chapter, updating the chapter's ruby display, and reopening
 * the ready panel.
 */
using Core;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

/// <summary>
/// 远征管理
/// </summary>
public class ExpeditionManager
{
    public void updataExpeditionItemInfo()
    {
        ExpeditionPanel expeditionPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel);
        expeditionPanel.initExpeditionList(GameMain.Instance.dataPool.expeditionModel.curSelectChapter.chapterId);
    }
    public void updataExpeditionCurChapterRuby()
    {
        ExpeditionPanel expeditionPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel);
        expeditionPanel.updataCurChapterRuby();
    }
    /// <summary>
    /// 显示选择的英雄面板 完成按钮
    /// </summary>
    public void UpdateExpeditionItemReadyInfo()
    {
        ExpeditionPanel expeditionPanel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel);
        // Does nothing unless the panel exists and an ExpeditionItem has stored itself here from
        // its finish button.
        if (expeditionPanel != null && expeditionPanel.expeditionItemWithBtnFinish != null)
        {
            expeditionPanel.expeditionItemWithBtnFinish.OpenExpeditionReadyPanel();
        }
    }
}
