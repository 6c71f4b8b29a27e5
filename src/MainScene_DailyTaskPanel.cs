/*
 * Lists the daily tasks. It requests list type 0 and, when the shared list arrives, spawns one
 * DailyTaskItem per task in the order BaseTaskPanel built, finished ones first.
 */
using System;
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;

public class MainScene_DailyTaskPanel : BaseTaskPanel
{
    public override void ReuqestTaskList(object arg)
    {
        GetTaskListPacket packet = new GetTaskListPacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }

    public override void FreshView()
    {
		// Lists of type 1 belong to the achievement panels and are skipped here.
		if (taskModel.task.Count <= 0 || taskModel.task[0].type != 0)
			return;
        // After the check above the list holds at least one task, so this call hides view[0].
        basePanel.view[0].SetActive(taskModel != null && taskModel.task.Count == 0);


        var grid = basePanel.grid[0];
        ArrayList objects = new ArrayList();
        for (int i = 0; i < taskModel.task.Count; i++)
        {
            // Each entry is an object[] holding the taskVo, as read by BaseTaskItem.InitModel.
            objects.Add(new object[] { taskModel.task[i] });
        }

        var preItem = UI.DragItem.prePath + "/" + UI.DragItem.DailyTaskItem;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, objects, preItem, 1, curDragItemPanel =>
        {

        }));
    }
}
