/*
 * Guides placing souls before a fight: in the ready-fight scene it disables the start and back
 * buttons and shows a tip once, then each frame checks how many souls are placed and, once enough
 * are, re-enables start, hides the tip and lets the inherited click guide run.
 */
using com.lorlatra.battlemodule;
using CyraNia;
/// <summary>
/// 和战斗相关 
/// 等待战斗表现完成之后 在继续 
/// </summary>
public class SystemGuide_Wait_Soul_Drag_Finish_Click_Task : SystemGuide_None_Click_Task
{
    /// <summary>
    /// Set when the buttons are disabled, so the lockdown happens once and the soul count is
    /// checked only afterwards.
    /// </summary>
    public bool hasClose = false;
    public PanelUnit SelectHeroPanel;

	public SystemGuide_Wait_Soul_Drag_Finish_Click_Task (int taskId) : base(taskId)
	{
	}
    public override void ExcuseTask()
    {
        //在拖拽开始之前需要关闭所有的出战按钮  而战斗场景触发当前引导不知按钮是否初始化完成了 所以这里要每一帧都检测
        if (Singleton<SceneMgr>.Instance.current != null && Singleton<SceneMgr>.Instance.current.sceneId == SceneId.ReadyFightScene && Singleton<SceneMgr>.Instance.current.panels.TryGetValue(PANEL_ID.SelectHeroPanel, out SelectHeroPanel) && hasClose == false)
        {
            hasClose = true;
            // 关闭出战 关闭返回按钮的碰撞器
            (SelectHeroPanel as SelectHeroPanel).startFightBtn.collider.enabled = false; // 开始出战按钮
            (SelectHeroPanel as SelectHeroPanel).backBtn.collider.enabled = false; // 返回按钮的碰撞器
            (SelectHeroPanel as SelectHeroPanel).newGuideTip.gameObject.SetActive(true); //“提示” 英雄和阵灵背包不可关闭
        }

        //当出战按钮被关闭之后   因为是2步引导  2步之后才允许出战

        if (hasClose && dialog == null)       //关闭成功  那么判断数据条件
        {
            int count = GameMain.Instance.dataPool.herosDic.Count;
            int standHave = GameMain.Instance.dataPool.shareFightData.persistentData.curStandSoulNum;
            int soulStandNum = 0;
            
            // The required souls depend on heroes owned: e.g. 2 heroes need 2 placed souls, 5
            // heroes need 3.
            if (count >= 3)
            {
                soulStandNum = 3;
            }
            else
            {
                soulStandNum = 2;
            }

            if (standHave >= soulStandNum) //条件满足之后开始拖动  第二步是允许出战
            {
                // Only the start button is re-enabled; the back button's collider stays off.
                if (SelectHeroPanel != null)
                {
                    // 开放出战 开放碰撞器
                    (SelectHeroPanel as SelectHeroPanel).startFightBtn.collider.enabled = true; // 开始出战按钮
                    (SelectHeroPanel as SelectHeroPanel).newGuideTip.gameObject.SetActive(false); //“提示” 英雄和阵灵背包不可关闭

                    base.ExcuseTask();
                }
            }

        }
    }

}
