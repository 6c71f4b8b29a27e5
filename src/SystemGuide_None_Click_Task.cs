/*
 * Guides the player to click one UI element. Each frame until the guide dialog exists, ExcuseTask
 * looks for the target under a root object named by vo.System; once found, CreateClickGuide loads
 * the guide panel and SetTarget runs after vo.Btn_delay, moving the target into the panel and
 * binding a click handler. The click finishes the task, and ClearTask puts the target back under
 * its old parent and destroys the panel.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SystemGuide_None_Click_Task : SystemGuideBaseTask
{
    // target
    public Transform goChild;
    /// <summary>
    /// The target's original parent, recorded by SetTarget so ClearTask can restore it.
    /// </summary>
    public Transform tmp;

    // dialog
    public GameObject dialog;

    public SystemGuide_None_Click_Task(int taskId) : base(taskId)
    {
    }
    public override void EnterTask()
    {
        base.EnterTask();
        JNDebugger.Debugger.Log("..................... SystemGuide_None_Click_Task EnterTask " + vo.System + " => " + vo.Path + " => " + vo.BtnName);
    }
    public override void ExcuseTask()
    {
        if (dialog == null)
        {
            // A root made from a prefab carries the "(Clone)" suffix, so that name is tried before
            // the plain one.
            GameObject goSystem = GameObject.Find(vo.System + "(Clone)");
            if (goSystem == null)
            {
                goSystem = GameObject.Find(vo.System);
            }

            if (goSystem != null)
            {
                // The literal string "null" in Path means search the whole tree for BtnName;
                // otherwise Path and BtnName are joined into one Transform.Find path.
                if (vo.Path == "null")
                {
                    goChild = FindBtnName(vo.BtnName, goSystem.transform);
                }
                else
                {
                    goChild = goSystem.transform.Find(vo.Path + vo.BtnName);
                }
                if (goChild != null)
                {
                    JNDebugger.Debugger.Log("..................... CreateClickGuide For" + goChild.gameObject.name);
                    CreateClickGuide();
                }
            }
        }
    }
    public override void ClearTask()
    {
        base.ClearTask();
        if (tmp != null)
        {
            goChild.transform.parent = tmp;
            NGUITools.MarkParentAsChanged(goChild.gameObject);
        }
        NGUITools.Destroy(dialog);
    }

    public virtual void OnClick(GameObject btn)
    {
        // With IsResponse 0, SetTarget disabled the target's collider and listened on the mask
        // instead, so the collider is turned back on here.
        if (vo.IsResponse == 0 && goChild.gameObject.GetComponent<BoxCollider>())
        {
            goChild.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        JNDebugger.Debugger.Log(" OnClick " + btn.name);
        // Unbinding from the clicked object keeps a second click from finishing the task again.
        UIEventListener.Get(btn).onClick -= OnClick;
        FinishTask();
    }

    /// <summary>
    /// 递归查询目标对象
    /// </summary>
    private Transform FindBtnName(string childName, Transform tsParent)
    {
        Transform t = null;
        // Depth first in child order: each child is compared before its own children are searched,
        // and tsParent itself is never compared.
        foreach (Transform item in tsParent)
        {
            if (item.gameObject.name == childName)
            {
                return item;
            }
            else
            {
                if (item.childCount > 0) //如果有子物体
                {
                    t = FindBtnName(childName, item);
                    if (t != null)
                    {
                        return t;
                    }
                }
            }
        }
        return null;
    }


    public virtual void CreateClickGuide()
    {
        string str = GameTools.GetArrStringToString(new string[] { UI.systemPanelPath, "/", UI.GuideCLICKPanel });
        dialog = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, str, ".prefab", CyraNia.Resource.ResourceType.ASSET, false);

        dialog.GetComponent<GuideClickPanel>().showContent.gameObject.SetActive(false);
        // dialog is now set, so ExcuseTask stops searching while the delay runs.
        UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(vo.Btn_delay, SetTarget, null);
    }
    public virtual void SetTarget()
    {
        if (goChild == null)  // 最终还是没有获得 直接完成本次引导
        {
            ClearTask();
            JNDebugger.Debugger.Log("dev增加的log--------------新手引导延迟错误");
            return;
        }
        tmp = goChild.transform.parent;
        goChild.transform.parent = dialog.transform;
        NGUITools.MarkParentAsChanged(goChild.gameObject);
        dialog.GetComponent<GuideClickPanel>().showContent.gameObject.SetActive(true);
        dialog.GetComponent<GuideClickPanel>().Create(goChild.gameObject, vo);

        // The handler goes on the Really_btn child when one is named, on the target itself when
        // IsResponse is 1, and otherwise on the panel's mask.
        if (vo.Really_btn != "0")
        {
            UIEventListener.Get(goChild.transform.Find(vo.Really_btn).gameObject).onClick += OnClick;
        }
        else if (vo.IsResponse == 1)
        {
            UIEventListener.Get(goChild.gameObject).onClick += OnClick;
        }
        else
        {
            if (goChild.gameObject.GetComponent<BoxCollider>())
            {
                goChild.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                JNDebugger.Debugger.LogError("绑定对象必须有BoxCollider的控件");
            }
            // After the reparenting the target's parent is the dialog, so mask is looked up among
            // the dialog's children.
            GameObject mask = goChild.transform.parent.Find("mask").gameObject;
            UIEventListener.Get(mask).onClick += OnClick;
        }
    }
}
