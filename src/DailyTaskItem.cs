/*
 * Fills one daily task row from configDailyTaskPool. An unfinished task shows the forward button
 * and a finished one shows the claim button. A task without a reward string shows sweep tickets
 * instead, as many as the VIP config grants at the player's VIP level.
 */
using com.torlebex.xxjn.proto;

public class DailyTaskItem : BaseTaskItem
{
    /// <summary>
    /// A value of 1 makes the base class read this row's reward from the daily task config when
    /// claiming.
    /// </summary>
    public override int itemType
    {
        get
        {
            return 1;
        }
    }
    public override void ShowTaskView()
    {
        CfgDailyTaskVo task = Singleton<StaticDataPool>.Instance.configDailyTaskPool.GetCfgDailyTaskVo(_taskVo.taskUnit.id);
        taskName.text = task.name;
        taskReuqest.text = task.desc;
        taksProgress.value = (float)_taskVo.taskUnit.num / (float)_taskVo.taskUnit.max_num;
        numNow.text = _taskVo.taskUnit.num + "";
        numMax.text = _taskVo.taskUnit.max_num + "";

        // Exactly one of forwardBtn or getBtn ends up shown, because InitModel hid both before
        // this call.
        if (_taskVo.taskUnit.max_num > _taskVo.taskUnit.num)
        {
            forwardBtn.SetActive(true);
            taskBgOn.SetActive(false);
            taskBgOff.SetActive(true);
        }
        else
        {
            getBtn.SetActive(true);
            taskBgOn.SetActive(true);
            taskBgOff.SetActive(false);
        }



        if (!string.IsNullOrEmpty(task.reward))
        {
            CommonReward reward = NGUITools.ParseReward(task.reward);
            NGUITools.ShowCommonReward(itemList, reward);
        }
        else//日常活动 没有直接奖励的 显示扫荡券
        {
            // The player's vipLv selects the daily_sweep_card count, and the ticket item is looked
            // up by the item type SaoDangJuan.
            CfgVipVo cfgVip = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleModel.vipLv);
            CommonReward reward = new CommonReward();
            ConfigItemVo cfgItem = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVoByType(ItemType.SaoDangJuan);
            // For example, a VIP level that grants 3 gives one ItemDrop of type 0 showing 3
            // tickets.
            reward.item.Add(new ItemDrop() { type = 0, itemId = cfgItem.id, num = cfgVip.daily_sweep_card });
            NGUITools.ShowCommonReward(itemList, reward);

        }
    }
}
