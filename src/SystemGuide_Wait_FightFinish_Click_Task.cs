/*
 * Holds back a click guide until a fight has been won: the inherited target search runs only when
 * the current scene is the end scene with its data loaded and its current panel is a win panel
 * whose rolePanel is null. Until then each frame returns early.
 */
using UnityEngine;

/// <summary>
/// 战斗胜利之后才能点击的按钮
/// </summary>

public class SystemGuide_Wait_FightFinish_Click_Task : SystemGuide_None_Click_Task
{
    public SystemGuide_Wait_FightFinish_Click_Task(int taskId) : base(taskId)
	{
	}

    public override void ExcuseTask()
    {    
        if (dialog == null)
        {
            //先条件判断胜利场景 再去找对象!!!!!!
            if ( Singleton<SceneMgr>.Instance.current.sceneId != SceneId.EndScene)
            {
                // Checking the scene first keeps the target search from running on any other
                // screen.
                return;
            }

            com.lorlatra.battlemodule.EndScene endScene = Singleton<SceneMgr>.Instance.current as com.lorlatra.battlemodule.EndScene;

            if (endScene.vo == null)
            {
                return;
            }

            if (endScene.curPanel == null)
            {
                return;
            }

            PanelUnit basePanel = endScene.curPanel ;

            // curPanel may not be a WinPanel; any other panel type gives null here.
            com.lorlatra.battlemodule.WinPanel winPanel = (basePanel as com.lorlatra.battlemodule.WinPanel);
            if (winPanel == null || winPanel.rolePanel != null)
            {
                return;
            }

            base.ExcuseTask();
        }
    }

}
