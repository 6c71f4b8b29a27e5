/*
 * Runs a guide task that waits for a named UI object to appear and then shows a tip with the task
 * text. ExcuseTask polls on each tick while no tip exists, and it creates the tip panel once the
 * object is found. A click on the tip finishes the task if the text has finished showing;
 * otherwise it calls SetFinishText and the task stays open. ClearTask destroys the tip along with
 * the base skip panel.
 */
using JNDebugger;
using UnityEngine;

public class SystemGuide_None_Tip_Task : SystemGuideBaseTask
{
    public GameObject tip ;

    public SystemGuide_None_Tip_Task(int taskId) : base(taskId)
    {
        
    }

    public override void ExcuseTask()
    {
        if (tip == null)
        {
            // For MainUI2, the search waits until the current scene is MainScene.
            if (vo.System == "MainUI2")
            {
                if (Singleton<SceneMgr>.Instance.current == null || Singleton<SceneMgr>.Instance.current.sceneId != SceneId.MainScene)
                {
                    return;
                }
            }
            Debugger.Log(" this.vo.system " + vo.System);
            // The instantiated name is tried first, for example MainUI2(Clone), and then the plain
            // name.
            GameObject btn = GameObject.Find(vo.System + "(Clone)");
            if (btn == null)
            {
                btn = GameObject.Find(vo.System);
            }
            
            if (btn != null)
            {
                CreateTipGuide();
            }
        }
    }
    
    public override void ClearTask()
    {
        base.ClearTask();
        NGUITools.Destroy(tip);
    }

    public virtual void CreateTipGuide()
    {
        string path = GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.GuideTipPanel);
        tip = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject,path,UIEXT.Prefab,CyraNia.Resource.ResourceType.ASSET,false);
        tip.GetComponent<GuideTipPanel>().Show(vo.Desc);
        UIEventListener.Get(tip).onClick += OnClick;
    }

    public virtual void OnClick(GameObject btn)
    {
        if (tip.GetComponent<GuideTipPanel>().IsFinishShow())
        {
            UIEventListener.Get(tip).onClick -= OnClick;
            FinishTask();
        }
        else
        {
            tip.GetComponent<GuideTipPanel>().SetFinishText();
        }
    }
}
