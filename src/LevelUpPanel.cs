using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

/// <summary>
/// The level-up rewards of the bonus screen: one LevelUpItem per row of Config_Level_Up_pool. A row
/// the server marks bought (levelRewardModel) is finished, one whose level the role has reached can
/// be taken, the rest are greyed. currLevelUpItem is the row whose reward was last asked for.
/// </summary>
public class LevelUpPanel : MonoBehaviour
{
    public UIGrid grid;
    public LevelUpItem currLevelUpItem;

    /// <summary>Asks the server for the bought list; its reply calls initView.</summary>
    void OnEnable()
    {
        GGameMsgProcess.GetInstance().SendGetLevelReward();
    }

    public void initView()
    {
        List<RoleBuy> bought = DataPool.Instance.levelRewardModel.listLevelReward;
        int level = DataPool.Instance.roleModel.level;
        ArrayList list = new ArrayList();
        foreach (Cfg_Level_Up cfg in GameMain.Instance.staticDataPool.config_Level_Up_pool._datapool)
        {
            RoleBuy buy = bought.Find(b => b.entry_id == cfg.id);
            LevelUpItem.BtnState state = LevelUpItem.BtnState.Btn_No_touch;
            if (buy != null && buy.buy)
                state = LevelUpItem.BtnState.Btn_Get_finish;
            else if (level >= cfg.level)
                state = LevelUpItem.BtnState.Btn_Get;
            list.Add(new LevelUpItemInfo { cfg_Level_Up = cfg, btnState = state, parent = this });
        }
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, list, UI.DragItem.Bonus_LevelUpItem));
    }
}
