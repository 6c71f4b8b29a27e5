/*
 * Lists the achievement tasks of one category in a scrolling grid. It asks the server for list
 * type 1. When the shared list arrives, it keeps only the tasks whose config type_top equals this
 * panel's type_top and spawns an ArchiveItem row for each. MainScene_TaskPanel uses this class for
 * five category sub panels that differ only in type_top.
 */
using com.torlebex.xxjn.proto;
using System.Collections;
using System.Collections.Generic;

public class MainScene_ArchivePanel : BaseTaskPanel
{
    /// <summary>
    /// Category number 1 to 5, set by MainScene_TaskPanel's category buttons; it is 0 until then.
    /// </summary>
    public int type_top;
    public override void ReuqestTaskList(object arg)
    {
        GetTaskListPacket packet = new GetTaskListPacket();
        packet.data.type = 1;
        GameMain.Instance.Send(packet);
    }

    public override void FreshView()
    {
        UIGrid grid = basePanel.grid[0];
        // The response handler is shared with the daily list, so a list that is empty or of
        // another type is ignored and the grid keeps its old rows.
        if (taskModel.task.Count <= 0 || taskModel.task[0].type != 1)
            return;

        List<taskVo> achievementTask = new List<taskVo>();
        for (int i = 0; i < taskModel.task.Count; i++)
        {
            CfgTaskVo task = Singleton<StaticDataPool>.Instance.configTaskPool.GetCfgTaskVo(taskModel.task[i].taskUnit.id);
            // Example: with type_top 2, only tasks whose config has type_top 2 pass, still in the
            // order BaseTaskPanel built, finished first.
            if (task.type_top == type_top)
                achievementTask.Add(taskModel.task[i]);
        }
        ArrayList objects = new ArrayList();
        for (int i = 0; i < achievementTask.Count; i++)
        {
            // Each row gets an object[] holding its taskVo, the shape BaseTaskItem.InitModel
            // reads.
            objects.Add(new object[] { achievementTask[i] });
        }
        var preItem = UI.DragItem.prePath + "/" + UI.DragItem.ArchiveItem;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, objects, preItem, 1, curDragItemPanel =>
        {

        }));
    }


}
