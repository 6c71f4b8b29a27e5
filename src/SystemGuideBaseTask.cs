/*
 * Forms the base of the system guide tasks. The constructor loads the StaticGuideVo for the task
 * id, and FinishTask broadcasts system_task_finish with the task. CreateSkipGuidePanel can add a
 * skip panel, which ClearTask later closes and destroys.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// 任务基类
/// </summary>
public class SystemGuideBaseTask
{
    public StaticGuideVo vo;
    
    private GameObject goSkipGuidePanel;
    
    public bool isFinish = false;

    public int mTaskId
    { get; set; }

    public SystemGuideBaseTask(int mTaskId)
    {
        this.mTaskId = mTaskId;
        vo = Singleton<StaticDataPool>.Instance.staticStaticGuideVoPool.GetVoData(mTaskId);
    }

    public virtual void EnterTask()
    {
    }
    
    public void CreateSkipGuidePanel()
    {
        // Only accounts with guideStep above 3 get the skip panel; at 3 or below nothing is
        // created.
        if (GameMain.Instance.dataPool.acountInfo.guideStep >3)
        {
            GameObject skipGuide = Resources.Load<GameObject>(GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.SkipGuidePanel));
            goSkipGuidePanel = (GameObject)GameObject.Instantiate(skipGuide);
            if (goSkipGuidePanel != null && Singleton<SceneMgr>.Instance.current.gameObject != null)
            {
                goSkipGuidePanel.transform.parent = Singleton<SceneMgr>.Instance.current.gameObject.transform;
            }
        }
    }

    public virtual void ExcuseTask()
    {
    }

    public virtual void ClearTask()
    {
        if (goSkipGuidePanel != null)
        {
            goSkipGuidePanel.GetComponent<SkipGuidePanel>().Close();
            // Close unhooks the panel's click first, and DestroyImmediate then removes the panel
            // within the same frame.
            GameObject.DestroyImmediate(goSkipGuidePanel);
            goSkipGuidePanel = null;
        }
    }

    public virtual void FinishTask()
    {
        // isFinish makes the broadcast happen at most once per task, even if FinishTask is called
        // again.
        if (isFinish)
        {
            return;
        }
        isFinish = true;
        Messenger.Broadcast<SystemGuideBaseTask>("system_task_finish", this);
    }
}
