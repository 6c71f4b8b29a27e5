using System.Collections;
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

/// <summary>
/// The seven-day sign-in gift of the bonus screen: one SevenDaysItem per row of
/// Config_Seven_Days_pool. A row the server marks bought (sevenLandRewardModel) is finished, one
/// whose day (time) the role's sign-in days have reached can be taken, the rest are greyed.
/// currSevenDaysItem is the row whose reward was last asked for.
/// </summary>
public class SevenDaysPanel : MonoBehaviour
{
    public UIGrid grid;
    public SevenDaysItem currSevenDaysItem;

    /// <summary>Asks the server for the bought list and the days; its reply calls initView.</summary>
    void OnEnable()
    {
        GGameMsgProcess.GetInstance().SendGetSevenLandReward();
    }

    public void initView()
    {
        SevenLandrewardModel model = DataPool.Instance.sevenLandRewardModel;
        ArrayList list = new ArrayList();
        foreach (Cfg_Seven_Days cfg in GameMain.Instance.staticDataPool.config_Seven_Days_pool._datapool)
        {
            RoleBuy buy = model.listSevenLandReward.Find(b => b.entry_id == cfg.id);
            LevelUpItem.BtnState state = LevelUpItem.BtnState.Btn_No_touch;
            if (buy != null && buy.buy)
                state = LevelUpItem.BtnState.Btn_Get_finish;
            else if (model.landDays >= cfg.time)
                state = LevelUpItem.BtnState.Btn_Get;
            list.Add(new SevenDaysItemInfo { cfg_Seven_Days = cfg, btnState = state, parent = this });
        }
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, list, UI.DragItem.Bonus_SevenDaysItem));
    }
}
