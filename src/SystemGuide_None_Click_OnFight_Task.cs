/*
 * Runs a click guide during a fight: on the first frame the fight control panel exists it hides
 * the fanhuiB button and disables the pause button, pauses game time once the guide target is
 * bound, and restores normal speed when the player clicks anything but the speed-up button.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class SystemGuide_None_Click_OnFight_Task : SystemGuide_None_Click_Task
{
    /// <summary>
    /// Makes the button lockdown happen only once per task.
    /// </summary>
    public bool aleadyCloseFightBackBtn = false;
    public SystemGuide_None_Click_OnFight_Task(int taskId) : base(taskId)
    {
    }

    public override void ExcuseTask()
    {
        //首先屏蔽战斗中  返回按钮
        if (aleadyCloseFightBackBtn == false)
        {
            // Until the current scene has a FightControlPanel this check repeats each frame, and
            // the target search below still goes on.
            if (Singleton<SceneMgr>.Instance != null && Singleton<SceneMgr>.Instance.current != null && Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.FightControlPanel))
            {
                FightControlPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
                GameObject btns = null;
                foreach (GameObject btn in panel.basePanel.btns)
                {
                    if (btn.name == "fanhuiB")
                    {
                        btns = btn;
                    }
                }
                if (btns != null)
                    btns.gameObject.SetActive(false);
                panel.pause_btn.collider.enabled = false;
                aleadyCloseFightBackBtn = true;
            }
        }
        base.ExcuseTask();
    }
    public override void SetTarget()
    {
        base.SetTarget();
        //设置战斗暂停
        // The base clears the task without binding a click when the target is gone, so the fight
        // is paused only when the target was really set.
        if (goChild != null)
            Time.timeScale = 0;
    }
    public override void OnClick(GameObject btn)
    {
        //这个的加速按钮太特殊 这边直接写死
        FightControlPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
        // Clicking the speed-up button sets its own speed, so the time scale is left to it; any
        // other click undoes the pause set in SetTarget.
        if (btn != panel.add_speed_btn)
        {
            JNDebugger.Debugger.Log("恢复暂停");
            Time.timeScale = SystemDataContant.gameOneSpeed;
        }
        else
        {
            JNDebugger.Debugger.Log("开始进行加速 所以这里的加速设置就不用改了");
        }
        base.OnClick(btn);
    }





}
