using System;
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

/// <summary>
/// Arguments passed into OnlineGiftItem.InitModel.
/// </summary>
public class OnlineGiftItemInfo
{
    public Cfg_Online_Gift cfg_Online_Gift;
    public LevelUpItem.BtnState btnState;
    public OnlineGiftPanel parent;
}

/// <summary>
/// One tier of the online gift: its rewards, and a button that is greyed until the tier is the
/// role's current one (roleModel.onlineId) and the cooldown of OnlineGiftModel has run out; the
/// remaining time is shown meanwhile.
/// </summary>
public class OnlineGiftItem : DragItemPanel
{
    public GameObject btnGet;
    public GameObject btnFinal;
    public UILabel labTimeCondition;
    public UIGrid grid;

    public Cfg_Online_Gift cfgOnlineGift;
    private LevelUpItem.BtnState btnState = LevelUpItem.BtnState.Btn_No_touch;
    private OnlineGiftPanel onlineGiftPanel;

    public override void InitModel(object curargs)
    {
        OnlineGiftItemInfo info = (OnlineGiftItemInfo)curargs;
        cfgOnlineGift = info.cfg_Online_Gift;
        btnState = info.btnState;
        onlineGiftPanel = info.parent;
        UIEventListener.Get(btnGet).onClick = btnOnClick;
        btnFinal.SetActive(btnState == LevelUpItem.BtnState.Btn_Get_finish);
        btnGet.SetActive(btnState != LevelUpItem.BtnState.Btn_Get_finish);
        labTimeCondition.text = string.Empty;
        Update();
        showReward();
    }

    /// <summary>The current tier's button opens when its cooldown ends.</summary>
    void Update()
    {
        if (btnState != LevelUpItem.BtnState.Btn_Get)
        {
            SetButton(false);
            return;
        }
        float left = Singleton<OnlineGiftModel>.Instance.cdLastCDStartTime;
        labTimeCondition.text = left > 0 ? TimeSpan.FromSeconds(Math.Ceiling(left)).ToString(@"hh\:mm\:ss") : string.Empty;
        SetButton(left <= 0);
    }

    void SetButton(bool on)
    {
        BoxCollider box = btnGet.GetComponent<BoxCollider>();
        if (box == null || box.enabled == on)
            return;
        box.enabled = on;
        if (on)
            NGUITools.SetButtonStateNormal(btnGet.GetComponent<UIButton>());
        else
            NGUITools.SetButtonStateGreyDisabled(btnGet.GetComponent<UIButton>());
    }

    /// <summary>The tier's rewards in the grid, or (p) in a command panel.</summary>
    public void showReward(bool p = false)
    {
        if (cfgOnlineGift == null)
            return;
        Cfg_Online_Gift c = cfgOnlineGift;
        CommonReward reward = Reward(c.gold, c.diamond, c.item_1, c.item_1_num, c.item_2, c.item_2_num, c.item_3, c.item_3_num, c.item_4, c.item_4_num);
        if (!p)
            NGUITools.ShowCommonReward(grid, reward);
        else
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }

    /// <summary>
    /// A reward of a bonus table row: gold and diamond when not 0, then each item id (not 0) with
    /// its count (negative counts as 0).
    /// </summary>
    public static CommonReward Reward(int gold, int diamond, params int[] itemsAndNums)
    {
        CommonReward reward = new CommonReward();
        if (gold != 0)
            reward.gold = gold;
        if (diamond != 0)
            reward.diamond = diamond;
        for (int i = 0; i + 1 < itemsAndNums.Length; i += 2)
        {
            if (itemsAndNums[i] != 0)
                reward.item.Add(new ItemDrop { type = 0, itemId = itemsAndNums[i], num = Math.Max(itemsAndNums[i + 1], 0) });
        }
        return reward;
    }

    void btnOnClick(GameObject go)
    {
        onlineGiftPanel.currOnlineGiftItem = this;
        GGameMsgProcess.GetInstance().SendOnlineGift();
    }
}
