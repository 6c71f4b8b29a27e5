/*
 * Fills one achievement row from the configTaskPool entry for its task id: name, description,
 * progress bar, counts and reward icons. The claim button is always visible, and only its enabled
 * state and the lit or dim background follow completion.
 */
using com.torlebex.xxjn.proto;

public  class ArchiveItem : BaseTaskItem
{
    
    public override void ShowTaskView()
    {
        CfgTaskVo task = Singleton<StaticDataPool>.Instance.configTaskPool.GetCfgTaskVo(_taskVo.taskUnit.id);
        taskName.text = task.name;
        taskReuqest.text = task.desc;
        // Progress is num over max_num as floats, so 3 of 10 puts the slider at 0.3.
        taksProgress.value = (float)_taskVo.taskUnit.num / (float)_taskVo.taskUnit.max_num;
        numNow.text = _taskVo.taskUnit.num + "";
        numMax.text = _taskVo.taskUnit.max_num + "";
        getBtn.SetActive(true);
        forwardBtn.SetActive(false);

        // Still short of the target, e.g. 3 of 10: the claim button is set to its off state and
        // the dim background shows. At 10 of 10 both flip.
        if (_taskVo.taskUnit.max_num > _taskVo.taskUnit.num)
        {
            getBtn.GetComponent<SetButtonAtate>().SetState(false);
            taskBgOn.SetActive(false);
            taskBgOff.SetActive(true);
        }
        else
        {
            getBtn.GetComponent<SetButtonAtate>().SetState(true);

            taskBgOn.SetActive(true);
            taskBgOff.SetActive(false);
        }

        // Reward icons are drawn only when the config has a reward string; otherwise itemList is
        // left as it was.
        if (!string.IsNullOrEmpty(task.reward))
        {
            CommonReward reward = NGUITools.ParseReward(task.reward);
            NGUITools.ShowCommonReward(itemList, reward);
        }
    }
}
