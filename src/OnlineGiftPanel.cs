using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The online gift of the bonus screen: one OnlineGiftItem per row of Config_Online_Gift_pool.
/// Rows before the role's current tier (roleModel.onlineId; 0 once all are taken) are finished,
/// the current one can be taken when its cooldown (the seconds left from the cache) has run out.
/// currOnlineGiftItem is the row whose gift was last asked for.
/// </summary>
public class OnlineGiftPanel : MonoBehaviour
{
    public UIGrid grid;
    public OnlineGiftItem currOnlineGiftItem;

    void OnEnable()
    {
        initView();
    }

    public void initView()
    {
        RoleModel role = DataPool.Instance.roleModel;
        OnlineGiftModel model = Singleton<OnlineGiftModel>.Instance;
        if (model.isReserLastCDStartTime)
        {
            // A new tier (or a new cache) restarts the cooldown from the seconds left.
            model.isReserLastCDStartTime = false;
            model.cdTotalTime = role.onlineLeftSecs;
            model.resetLastCdStartTimeEqualZero();
            model.setLastCDStartTime();
        }
        ArrayList list = new ArrayList();
        foreach (Cfg_Online_Gift cfg in GameMain.Instance.staticDataPool.config_Online_Gift_pool._datapool)
        {
            LevelUpItem.BtnState state = LevelUpItem.BtnState.Btn_No_touch;
            if (role.onlineId == 0 || cfg.id < role.onlineId)
                state = LevelUpItem.BtnState.Btn_Get_finish;
            else if (cfg.id == role.onlineId)
                state = LevelUpItem.BtnState.Btn_Get;
            list.Add(new OnlineGiftItemInfo { cfg_Online_Gift = cfg, btnState = state, parent = this });
        }
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, list, UI.DragItem.Bonus_OnlineGiftItem));
    }

    /// <summary>The last tier was taken: its rewards in a command panel.</summary>
    public void showFinalReward()
    {
        List<Cfg_Online_Gift> rows = GameMain.Instance.staticDataPool.config_Online_Gift_pool._datapool;
        if (rows.Count == 0)
            return;
        Cfg_Online_Gift c = rows[rows.Count - 1];
        Singleton<SceneMgr>.Instance.CreateCommandPanel(OnlineGiftItem.Reward(c.gold, c.diamond,
            c.item_1, c.item_1_num, c.item_2, c.item_2_num, c.item_3, c.item_3_num, c.item_4, c.item_4_num));
    }
}
