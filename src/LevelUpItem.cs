/*
 * Draws one row of a level-up reward list. LevelUpItemInfo carries the config row, the claim state
 * and the owning LevelUpPanel into InitModel, which stores them and draws the row. initView binds
 * the claim button, shows the required level, sets the button for the state and lays out the
 * rewards. A click records this row on the panel as currLevelUpItem and sends a level-reward
 * request with the config id.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

/// <summary>
/// Argument bundle for LevelUpItem.InitModel, which casts curargs to this type.
/// </summary>
public class LevelUpItemInfo
{
    public Cfg_Level_Up cfg_Level_Up;
    public LevelUpItem.BtnState btnState;
    public LevelUpPanel parent;
}

public class LevelUpItem : DragItemPanel
{
    public enum BtnState
    {
        Btn_No_touch,
        Btn_Get,
        Btn_Get_finish,
    };

    public GameObject btnGet;
    public GameObject btnFinal;
    public UILabel labTimeCondition;
    public UIGrid grid;

    public Cfg_Level_Up cfgLevelUp;
    private BtnState btnState = BtnState.Btn_No_touch;
    private LevelUpPanel levelUpPanel;

    public override void InitModel(object curargs)
    {
        LevelUpItemInfo info = (LevelUpItemInfo)curargs;
        cfgLevelUp = info.cfg_Level_Up;
        btnState = info.btnState;
        levelUpPanel = info.parent;

        initView();
    }


    public void initView()
    {
        // Assigned with =, so calling initView again replaces the handler instead of adding
        // another.
        UIEventListener.Get(btnGet).onClick = btnOnClick;
        initLabel();
        initBtnState();
        showReward();
    }

    void initLabel()
    {
        labTimeCondition.text = GameTools.GetErrCodeText(3033, cfgLevelUp.level.ToString() );
    }

    /// <summary>
    /// Not-reached rows show a greyed, collider-disabled button rather than hiding it. Note that
    /// the Btn_Get state turns the collider back on.
    /// </summary>
    void initBtnState()
    {
        // Both buttons are hidden first, so each case only turns on what it needs.
        btnFinal.SetActive(false);
        btnGet.SetActive(false);
        switch (btnState)
        {
            case BtnState.Btn_No_touch:
                btnFinal.SetActive(false);
                btnGet.SetActive(true);
                btnGet.collider.enabled = false;
                NGUITools.SetButtonStateGreyDisabled(btnGet.GetComponent<UIButton>());
                break;
            case BtnState.Btn_Get:
                btnFinal.SetActive(false);
                btnGet.SetActive(true);
                btnGet.collider.enabled = true;
                NGUITools.SetButtonStateNormal(btnGet.GetComponent<UIButton>());
                break;
            case BtnState.Btn_Get_finish:
                btnFinal.SetActive(true);
                btnGet.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// 展示奖励
    /// </summary>
    public void showReward(bool p = false)
    {
        // Without a config row the reward grid is left as it was.
        if (cfgLevelUp == null)
        {
            return;
        }

        CommonReward commonReward = new CommonReward();
        // Zero amounts and zero item ids are skipped, and a negative item count becomes 0.
        // Example: item_2 = 0 adds nothing, while item_3 with item_3_num = -1 adds that item with
        // num 0.
        if (cfgLevelUp.gold != 0)
            commonReward.gold = cfgLevelUp.gold;
        if (cfgLevelUp.diamond != 0)
            commonReward.diamond = cfgLevelUp.diamond;
        if (cfgLevelUp.item_1 != 0)
        {
            commonReward.item.Add(new ItemDrop { type = 0, itemId = cfgLevelUp.item_1, num = cfgLevelUp.item_1_num >= 0 ? cfgLevelUp.item_1_num : 0 });
        }
        if (cfgLevelUp.item_2 != 0)
        {
            commonReward.item.Add(new ItemDrop { type = 0, itemId = cfgLevelUp.item_2, num = cfgLevelUp.item_2_num >= 0 ? cfgLevelUp.item_2_num : 0 });
        }
        if (cfgLevelUp.item_3 != 0)
        {
            commonReward.item.Add(new ItemDrop { type = 0, itemId = cfgLevelUp.item_3, num = cfgLevelUp.item_3_num >= 0 ? cfgLevelUp.item_3_num : 0 });
        }
        if (cfgLevelUp.item_4 != 0)
        {
            commonReward.item.Add(new ItemDrop { type = 0, itemId = cfgLevelUp.item_4, num = cfgLevelUp.item_4_num >= 0 ? cfgLevelUp.item_4_num : 0 });
        }
        // With p false the rewards are drawn into this row's grid; with p true the same reward
        // goes to a separate panel through SceneMgr.CreateCommandPanel.
        if (!p)
        {
            NGUITools.ShowCommonReward(grid, commonReward);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward);
        }
    }

    void btnOnClick(GameObject go)
    {
        // Stored before the request is sent, so the panel holds this row as the one being claimed.
        levelUpPanel.currLevelUpItem = this;
        GGameMsgProcess.GetInstance().SendLevelReward(cfgLevelUp.id);
    }
}
