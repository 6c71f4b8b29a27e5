/*
 * Holds back the base tip polling until the get-soul show signal arrives.
 */
using UnityEngine;

public class SystemGuide_Wait_ForSoulShowFinish_Tip : SystemGuide_None_Tip_Task
{
    private bool isFinishGetSouPanelShow;
    
    public SystemGuide_Wait_ForSoulShowFinish_Tip(int taskId) : base(taskId)
    {
    }

    public override void EnterTask()
    {
        // base.EnterTask resolves to the empty SystemGuideBaseTask.EnterTask.
        base.EnterTask();
        Messenger.AddListener(NotiConst.showGetSoulFinish_signal, OnGetSoulPanelFinish);
        // While this flag is true, ExcuseTask returns early. OnGetSoulPanelFinish sets it to false
        // so the base search can start.
        isFinishGetSouPanelShow = true;
    }

    public override void ClearTask()
    {
        base.ClearTask();
        Messenger.RemoveListener(NotiConst.showGetSoulFinish_signal, OnGetSoulPanelFinish);
    }

    public override void ExcuseTask()
    {
        
        if (tip == null)
        {
            if (isFinishGetSouPanelShow)
            {
                return;
            }
            base.ExcuseTask();
            
        }
    }

    private void OnGetSoulPanelFinish()
    {
        isFinishGetSouPanelShow = false;
    }
}
