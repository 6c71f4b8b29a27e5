/*
 * Runs the battle guide as a chain of tasks read from the new-battle-guide config in index order.
 * This is a plain class, so Start, Update and OnDestory run only when its owner calls them. Start
 * subscribes to taskFinished, and each finished task triggers ExecuteNextGuide, which clears the
 * old task, advances curIndex, builds the task type named by the next config row and enters it.
 * Nothing runs until StartGuide sets canGuide, and finishAllSignal fires once no row matches the
 * new index.
 */
using JNDebugger;

public class GuideTaskMgr
{
    public int curIndex;

    public GuideTaskBase current;

    /// <summary>
    /// Gates both Update and ExecuteNextGuide. While it is false, finished-task messages are
    /// ignored and no new task starts.
    /// </summary>
    private bool canGuide = false;

    public Callback finishAllSignal = null;

    public GuideTaskMgr()
    {
    }

    public void Start()
    {
        Messenger.AddListener<GuideTaskBase>("taskFinished", OnGuideTaskFinished);
    }

    public void OnDestory()
    {
        Messenger.RemoveListener<GuideTaskBase>("taskFinished", OnGuideTaskFinished);
    }

    public void OnGuideTaskFinished(GuideTaskBase deadTask)
    {
        Debugger.Log(" deadTask " + deadTask.mTaskId + "finish");
        ExecuteNextGuide();
    }

    public void Update()
    {
        if (!canGuide)
        {
            return;
        }
        if (current != null)
        {
            current.ExcuseTask();
        }
    }

    public void StartGuide()
    {
        canGuide = true;
    }

    public void ExecuteNextGuide()
    { 
        if (!canGuide)
        {
            return;
        }
        
        if (current != null)
        {
            current.ClearTask();
            current = null;
        }

        // curIndex is advanced before the lookup, so starting from its default of 0 the first call
        // looks for index 1.
        curIndex++;
        
        CfgNewBattleGuideVo vo  = GameMain.Instance.staticDataPool.configNewBattleGuidePool._datapool.Find((CfgNewBattleGuideVo t) =>
        {
            return t.index == curIndex;
        });

        if (vo == null)
        {
            if (finishAllSignal != null)
            {
                finishAllSignal.Invoke();
            }
            return;
        }

        GuideTaskType guideTaskType = (GuideTaskType) (vo.guideTaskType );
        switch (guideTaskType)
        {
            case  GuideTaskType.show_fight_tip_until_click_closeBtn: //帮助按钮
                current = new ClickBtnTaskBase();
                break;
             case  GuideTaskType.start_tirgger_skill_kill_all_soliders ://使用机器人放第一个大招
                current = new KillSoliderTask();
                break;
            case  GuideTaskType.start_tirgger_skill_kill_all ://使用机器人放第一个大招
                current = new KillAllTask();
                break;
            case  GuideTaskType.drag_motherShipSkill ://拖动母舰技能
                current = new DragMotherShipSkill();
                break;
            case  GuideTaskType.get_soul :
                current = new GetSoulTask();
                break;
        }

        // The config row index also serves as the task id.
        current.mTaskId = curIndex;
        current.EnterTask();
    }
}
