/*
 * Drives the new-player guide as a chain of steps numbered by the account's guideStep.
 * ExecuteNextGuide loads the static guide data for the current step, builds a task for its trigger
 * and guide type, and either enters it at once or first sends a save packet and enters it when the
 * server's response arrives. While a task is current, Update calls its ExcuseTask every frame; the
 * task's finish message advances the step and starts the next one. OnEnable must run first so the
 * finish message and the save response reach this manager.
 */
using UnityEngine;
/// <summary>
/// 引导管理器
/// </summary>
public class SystemGuideTaskMgr
{
    // 当前任务，靠事件驱动，而 current != null 是靠update驱动的
    public SystemGuideBaseTask current = null;

    public bool isOver = false;
    public Callback finishAllSignal = null;
    /// <summary>
    /// Static guide data for the current step; Update and OnTaskFinished read its OpenLevel, so
    /// they depend on ExecuteNextGuide having loaded it.
    /// </summary>
    private StaticGuideVo vo;
    /// <summary>
    /// Task built by ExecuteNextGuide and held until the save response lets it become current.
    /// </summary>
    public SystemGuideBaseTask tmp;

    public static int firstBuild = 4;
    public static int secondBuild = 48;

    #region start over
    public void OnEnable()
    {
        Messenger.AddListener<SystemGuideBaseTask>("system_task_finish", OnTaskFinished);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SaveGuideStepResponse, GetSaveGuideStep);
    }

    public void OnDisable()
    {
        Messenger.RemoveListener<SystemGuideBaseTask>("system_task_finish", OnTaskFinished);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SaveGuideStepResponse, GetSaveGuideStep);
    }
    #endregion

        //是否跳过引导界面
    public static bool StartSkipGuidePanel = true;
    //是否跳过此次任务
    public bool StartSkipGuide = false;

	//缓存前任务 进度前后不一样 就要保存进度 //只针对加在  进行一次多余保存 差错6次要进
    public SystemGuideBaseTask preSave = null;

        //得到保存的数据
    private void GetSaveGuideStep(object obj)
    {
        //因为服务器限制X步 自动完成
        //这里客户端也要                                                            
        if (StartSkipGuide)
        {
            // This response answers the skip packet, which has no task to enter, so the flag is
            // cleared here and nothing starts.
            StartSkipGuide = false;
            return;
        }
        // Entering tmp only now means the task starts after the server has answered the save.
        current = tmp;
        current.EnterTask();
    }

    public int curGuideId
    {
        get
        {
            return GameMain.Instance.dataPool.acountInfo.guideStep;
        }
        set
        {
            GameMain.Instance.dataPool.acountInfo.guideStep = value;
        }
    }

    public void OnTaskFinished(SystemGuideBaseTask curTask)
    {
        curGuideId++;
        // The level test uses the finished step's OpenLevel, because vo is only reloaded inside
        // ExecuteNextGuide.
        if (Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)
        {
            ExecuteNextGuide();
        }
    }
    public void Update()
    {
        if (current != null && Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)
        {
            current.ExcuseTask();
        }
    }

    /// <summary>
    /// 执行下一个引导
    /// </summary>
    public void ExecuteNextGuide()
    {
        if(isOver)
        {
            return;
        }
        //考虑到引导处理中过程 直接刷新分页   先清除
        if (current != null)
        {
            // The finishing task is kept as preSave so its GoToId can be compared with the next
            // task's.
            preSave = current;
            current.ClearTask();
            current = null;
        }

        vo = null;
        vo = Singleton<StaticDataPool>.Instance.staticStaticGuideVoPool.GetVoData(curGuideId);

        // A step with no guide data ends the whole guide: the signal fires and isOver makes later
        // calls return at once.
        if (vo == null) //无最后一步 结束
        {
            JNDebugger.Debugger.Log("  系统新手引导结束 ");
            if (finishAllSignal != null)
            {
                finishAllSignal();
            }
            isOver = true;
            return;
        }
        // Below the step's OpenLevel nothing starts and current stays null, so Update does nothing
        // until another call.
        if (Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)
        {
            var condition = (SystemGuideTriggerCondition)(vo.OpenType);
            SystemGuideType guideType = (SystemGuideType)(vo.GuideType);

            JNDebugger.Debugger.Log("  新手引导  => " + curGuideId);
            //直接进行跳转 那么都要保存引导进度
            if (StartSkipGuide)
            {   
                //得到跳转 的 guideStep 再保存引导进度 并且下次不进行任何操作
                SaveGuideStepPacket packet = new SaveGuideStepPacket();
                //发包得到跳转后的 guideStep id 这个id 代表着已经完成此功能  比如开始战斗引导id是20  那么发出去是21 意味着 已经完成20了
               
                int arrStep = 9999;
                // Picks the first jump id greater than this step's id, e.g. with jump ids 10, 20,
                // 30 and step 15, arrStep becomes 20; past the last one it stays 9999.
                for (int i = 0; i < Singleton<StaticDataPool>.Instance.staticStaticGuideVoPool.arrLevelJumpToID.Count; i++)
                {
                    if (vo.id < Singleton<StaticDataPool>.Instance.staticStaticGuideVoPool.arrLevelJumpToID[i])
                    {
                        arrStep = Singleton<StaticDataPool>.Instance.staticStaticGuideVoPool.arrLevelJumpToID[i];
                        break;
                    }
                }

                // The server is sent the step's GoToId with the skip flag set, while the local
                // step counter jumps to arrStep.
                packet.data.guideStep = vo.GoToId;
                packet.data.guideSkip = 1;   
                //局部计数id将保存
                curGuideId = arrStep;
                GameMain.Instance.Send(packet);
            }
            else
            {
                tmp = GetBaseTask(condition, guideType, curGuideId);

                // When the finished task and the new one have different GoToId values, progress is
                // saved first and the new task waits in tmp for the response.
                if (preSave != null && tmp.vo.GoToId != preSave.vo.GoToId)
                {
                    JNDebugger.Debugger.Log("  之前的引导"+ preSave.vo.GoToId + "和现在的引导 "+ tmp.vo.GoToId + "不一样要保存进度才能进行下一步  => " );
                    SaveGuideStepPacket packet = new SaveGuideStepPacket();
                    packet.data.guideStep = tmp.vo.GoToId;
                    packet.data.guideSkip = 0;
                    GameMain.Instance.Send(packet);
                }
                else if(Singleton<DataPool>.Instance.roleInfo.level >= vo.OpenLevel)//直接进行 new引导
                {
                    JNDebugger.Debugger.Log("  直接进行 新手引导 => " );
                    current = tmp;
                    current.EnterTask();
                }
            }
        }
    }

    /// <summary>
    /// 得到任务基类
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="guideType"></param>
    /// <param name="taskId">因为是排序表  那么完成的id 就对应出过的id   因为都是 +1</param>
    /// <returns></returns>
    public static SystemGuideBaseTask GetBaseTask(SystemGuideTriggerCondition condition, SystemGuideType guideType, int taskId)
    {
        // The key is the two enum names joined by an underscore, e.g. condition None with type
        // Click gives "None_Click".
        string guideConditionStr = GameTools.GetArrStringToString(new string[] { condition.ToString(), "_", guideType.ToString() });
        SystemGuideBaseTask task = null;
        switch (guideConditionStr)
        {
            case "None_Tip":
                task = new SystemGuide_None_Tip_Task(taskId);
                break;
            case "None_Tip_WithChangeName":
                task = new SystemGuide_None_Tip_WithChangeName(taskId);
                break;
            case "None_Click":
                task = new SystemGuide_None_Click_Task(taskId);
                break;
            case "None_Click_OnFight":
                task = new SystemGuide_None_Click_OnFight_Task(taskId);
                break;
            case "Wait_Soul_Drag_Finish_Click":
                task = new SystemGuide_Wait_Soul_Drag_Finish_Click_Task(taskId);
                break;
            case "Wait_ForSoulShowFinish_Tip":
                task = new SystemGuide_Wait_ForSoulShowFinish_Tip(taskId);
                break;
            case "Wait_FightFinish_Click":
                task = new SystemGuide_Wait_FightFinish_Click_Task(taskId);
                break;
            case "Wait_FightResult_None":
                task = new SystemGuide_Wait_FightResult_None_Task(taskId);
                break;
            default:
                // Any other combination is logged and the method returns null.
                Debug.LogError("this ? " + guideConditionStr);
                break;
        }
        return task;
    }

}
