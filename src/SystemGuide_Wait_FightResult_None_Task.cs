/*
 * Waits for the "system_task_battle_finish" message: EnterTask subscribes, the handler finishes
 * the task, and ClearTask unsubscribes. ExcuseTask does nothing, so per-frame updates have no
 * effect.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
/// <summary>
/// 和战斗相关 
/// 等待战斗表现完成之后 在继续 
/// </summary>
public class SystemGuide_Wait_FightResult_None_Task : SystemGuideBaseTask
{

    public SystemGuide_Wait_FightResult_None_Task(int taskId) : base(taskId)
    {
    }
    public override void EnterTask()
    {
        Messenger.AddListener("system_task_battle_finish", test);
    }
    public override void ExcuseTask()
    {

    }
    public override void ClearTask()
    {
        Messenger.RemoveListener("system_task_battle_finish", test);
    }

    public void test()
    {
        FinishTask();
    }

}
