/*
 * Base for panels that show a task list from the server. Enabling the panel sends the subclass's
 * list request. The list response is turned into a TaskModel with finished tasks first; the scroll
 * view is then reset and the subclass's FreshView draws it. A reward response shows the rewards
 * and requests the list again, and a gold purchase response also triggers a new request.
 */
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


public abstract class BaseTaskPanel : PanelUnit
{
    #region
    /// <summary>
    /// Replaced by each list response, whatever list type it carries; subclasses check task[0].type
    /// before using it.
    /// </summary>
    public TaskModel taskModel;
    #endregion

    public abstract void FreshView();
    public abstract void ReuqestTaskList(object arg);

    public override void OnEnable()
    {
        ReuqestTaskList(null);
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETTASKLIST, OnRequestTaskList);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RECTASK, OnGetTaskReward);
        // ReuqestTaskList receives the response object as its arg; the subclasses shown here do
        // not read it.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUYGOLD, ReuqestTaskList);
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GETTASKLIST, OnRequestTaskList);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_RECTASK, OnGetTaskReward);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_BUYGOLD, ReuqestTaskList);
    }

    public void OnRequestTaskList(object arg)
    {
        byte[] info = (byte[])arg;
        Stream ms = new MemoryStream(info);
        GetTaskListResponse resList = ProtoBuf.Serializer.Deserialize<GetTaskListResponse>(ms);
        taskModel = new TaskModel();
        taskModel.type = resList.type;
        taskModel.task = new List<taskVo>();

        //解析已完成未领取的
        foreach (var unit in resList.unit)
        {
            // Two passes put finished tasks ahead of unfinished ones: units at 5/5, 2/5 and 3/3
            // come out as 5/5, 3/3, 2/5. A unit with num above max_num passes neither test and is
            // dropped.
            if (unit.max_num == unit.num)
            {
                taskModel.task.Add(new taskVo() { type = resList.type, taskUnit = unit });
            }
        }

        //解析未完成的
        foreach (var unit in resList.unit)
        {
            if (unit.max_num > unit.num)
            {
                taskModel.task.Add(new taskVo() { type = resList.type, taskUnit = unit });
            }
        }
        //重置滑动框
        var scrollView = basePanel.scrollViews[0];
        // The scroll position is reset before the rows are redrawn.
        scrollView.ResetPosition();

        FreshView();
    }
    public void OnGetTaskReward(object arg)
    {
        // The reward panel is shown first, and the list is then asked for again so that the
        // claimed task's new state appears once the server replies.
        RecTaskResponse reward = UnitySingleton<NetworkManager>.Instance.Parse<RecTaskResponse>(arg);
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward.reward);
        ReuqestTaskList(null);
    }
}
