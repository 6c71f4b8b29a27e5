using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

/// <summary>
/// Arguments passed into SevenDaysItem.InitModel.
/// </summary>
public class SevenDaysItemInfo
{
    public Cfg_Seven_Days cfg_Seven_Days;
    public LevelUpItem.BtnState btnState;
    public SevenDaysPanel parent;
}

/// <summary>
/// One day of the seven-day sign-in gift: the day, its rewards, and a button that is greyed until
/// the role has signed in that many days.
/// </summary>
public class SevenDaysItem : DragItemPanel
{
    public GameObject btnGet;
    public GameObject btnFinal;
    public UILabel labTimeCondition;
    public UIGrid grid;

    public Cfg_Seven_Days cfgSevenDays;
    private SevenDaysPanel sevenDaysPanel;

    public override void InitModel(object curargs)
    {
        SevenDaysItemInfo info = (SevenDaysItemInfo)curargs;
        cfgSevenDays = info.cfg_Seven_Days;
        sevenDaysPanel = info.parent;
        UIEventListener.Get(btnGet).onClick = btnOnClick;
        labTimeCondition.text = cfgSevenDays.time.ToString();
        btnFinal.SetActive(info.btnState == LevelUpItem.BtnState.Btn_Get_finish);
        btnGet.SetActive(info.btnState != LevelUpItem.BtnState.Btn_Get_finish);
        if (info.btnState == LevelUpItem.BtnState.Btn_No_touch)
        {
            btnGet.collider.enabled = false;
            NGUITools.SetButtonStateGreyDisabled(btnGet.GetComponent<UIButton>());
        }
        showReward();
    }

    /// <summary>The day's rewards in the grid, or (p) in a command panel.</summary>
    public void showReward(bool p = false)
    {
        if (cfgSevenDays == null)
            return;
        Cfg_Seven_Days c = cfgSevenDays;
        CommonReward reward = OnlineGiftItem.Reward(c.gold, c.diamond, c.item_1, c.item_1_num, c.item_2, c.item_2_num, c.item_3, c.item_3_num, c.item_4, c.item_4_num);
        if (!p)
            NGUITools.ShowCommonReward(grid, reward);
        else
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }

    void btnOnClick(GameObject go)
    {
        sevenDaysPanel.currSevenDaysItem = this;
        GGameMsgProcess.GetInstance().SendSevenLandReward(cfgSevenDays.id);
    }
}
