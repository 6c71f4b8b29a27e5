/*
 * Shared base for guide steps: each task looks up its config row by mTaskId and reports completion
 * once, through a "taskFinished" broadcast.
 */
using UnityEngine;

public abstract class GuideTaskBase
{
    //第几号引导任务
    public int mTaskId
    {
        set;
        get;
    }

    public CfgNewBattleGuideVo vo
    {
        get
        {
            // Runs a linear search on every read and returns null when no row has this index.
            return GameMain.Instance.staticDataPool.configNewBattleGuidePool._datapool.Find(t => t.index == mTaskId);
        }
    }
    /// <summary>
    /// 进入任务
    /// </summary>
    public abstract void EnterTask();
    /// <summary>
    /// 采集任务处理
    /// </summary>
    public abstract void ExcuseTask();

    /// <summary>
    /// 任务是否已经处理完毕
    /// </summary>
    protected bool isFinish = false;

    public bool IsFinish()
    {
        return isFinish;
    }

    public virtual void ClearTask()
    {
        isFinish = true;
    }
    /// <summary>
    /// 完成任务
    /// </summary>
    public virtual void FinishTask()
    {
        // This guard makes completion fire at most once; after ClearTask it never fires.
        if (isFinish) { return; }
        isFinish = true;
        //通知任务管理器       
		Messenger.Broadcast<GuideTaskBase>("taskFinished", this);
    }

}
