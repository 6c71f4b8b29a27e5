/*
 * Starts the shared countdown widget with the activity's remaining seconds and a message chosen by
 * the current boss activity state. States not listed in a switch leave the widget untouched.
 */
using UnityEngine;
using CyraNia;
using Core;

//Boss战时间面板总开启入口
public class BossTimePanel : MonoBehaviour
{
    public TimeWarch timeWarch;

    /// <summary>
    /// 设置显示时间
    /// </summary>
    public void SetShowTime()
    {
        switch (Singleton<ActivityModel>.Instance.curType)
        {
            case ActivityModel.BossActivityType.BossBattle:
                // In battle, once kill points reach client constant 86, text 4021 goes in the
                // fourth argument and the third is empty; below that, text 1061 goes in the third.
                if (Singleton<DataPool>.Instance.armyMgr.nKillPoint >= GameTools.GetConstForClientValue(86))
                {
                    timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null,string.Empty,GameTools.GetErrCodeText(4021));
                }
                else
                {
                    timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, GameTools.GetErrCodeText(1061), string.Empty);
                }
                break;
            case ActivityModel.BossActivityType.BossPrepare:
                timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, GameTools.GetErrCodeText(1062), string.Empty);
                break;

            case ActivityModel.BossActivityType.BossRetention:
                timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, GameTools.GetErrCodeText(1063), string.Empty);
                break;
        }
        
    }
    /// <summary>
    /// BOSS战排名采集的特殊显示
    /// </summary>
    public void SetShowTimeForPick()
    {
        // Only the battle state starts the timer here, always with text 4021 whatever the kill
        // points are.
        switch (Singleton<ActivityModel>.Instance.curType)
        {
            case ActivityModel.BossActivityType.BossBattle:
                timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, string.Empty, GameTools.GetErrCodeText(4021));
                break;
        }
    }

    public void SetCloseTimeForPick()
    {
        // Stops the countdown started by either method above.
        timeWarch.stop();
    }
}
