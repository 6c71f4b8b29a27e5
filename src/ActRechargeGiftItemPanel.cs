/*
 * ActRechargeGiftItemInfo bundles the arguments for one recharge-gift row, and
 * ActRechargeGiftItemPanel unpacks it in InitModel to render the cost, progress and reward icons.
 * Pressing buy registers the row as the parent's curRechargeGiftItem and sends a claim request
 * with the item id. ActiveManger routes the reply back to that row through the parent, and a
 * successful reply with buy set marks the row claimed and opens the reward popup.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using Core;

public class ActRechargeGiftItemInfo
{
    public RechargeGiftItem item;
    public RoleBuy roleBuy;
    public AcRechargeAndExpensePanel parentPanel;
    public float currDiamondNum;
}

public class ActRechargeGiftItemPanel : DragItemPanel
{
    public UIGrid outcomeGrid;
    public UIButton btnBuy;
    public UILabel labDiamondNum;
    public UISprite sprMask;
    public UISlider slider;
    public UILabel labProgress;
    public BoxItemGrid gridItem;
    private AcRechargeAndExpensePanel rechargeGiftPanel;
    private RechargeGiftItem rechargeGiftItem;
    private float curDiamondNums;
    private string m_Cost = string.Empty;

    public override void InitModel(object curargs)
    {
        // The cast requires curargs to be an ActRechargeGiftItemInfo; any other type throws
        // InvalidCastException.
        ActRechargeGiftItemInfo info = (ActRechargeGiftItemInfo)curargs;
        InitView(info.item, info.roleBuy, info.parentPanel, info.currDiamondNum);
    }

    public void InitView(RechargeGiftItem item, RoleBuy roleBuy, AcRechargeAndExpensePanel parentPanel, float currDiamondNum)
    {
        rechargeGiftPanel = parentPanel;
        rechargeGiftItem = item;
        curDiamondNums = currDiamondNum;

        // Passing false draws the rewards into outcomeGrid instead of opening the popup.
        ShowRewardView(false);

        labDiamondNum.text = item.cost.ToString();
        string curNum = currDiamondNum.ToString() + "/" + item.cost;
        labProgress.text = curNum;
        setSliderValue(currDiamondNum, item.cost);
        // For an already claimed row, the mask is shown, buy is hidden and the slider is forced
        // full whatever the ratio.
        if (roleBuy.buy)
        {
            sprMask.gameObject.SetActive(true);
            btnBuy.gameObject.SetActive(false);
            slider.value = 1;
            labProgress.text = currDiamondNum + "/" + item.cost;
        }
    }
    //接收充值赠送单笔响应
    public void OnResponseRechargeGiftItem(RechargeGiftItemResponse res)
    {
        if (res.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            if (res.role_buy.buy)
            {
                sprMask.gameObject.SetActive(true);
                btnBuy.gameObject.SetActive(false);
                slider.value = 1;
                labProgress.text = curDiamondNums + "/" + rechargeGiftItem.cost;

                ShowRewardView();
            }
        }
    }

    /// <summary>
    /// With flag true (the default) the rewards open SceneMgr's popup; with false they render into
    /// outcomeGrid. Slots with id 0 are skipped and negative counts become 0.
    /// </summary>
    public void ShowRewardView(bool flag=true)
    {
        var outcomeReward = new CommonReward();
        ItemDrop itemDrop;

        if (rechargeGiftItem.item_1 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0;
            itemDrop.itemId = rechargeGiftItem.item_1;
            itemDrop.num = rechargeGiftItem.item_num_1 >= 0 ? rechargeGiftItem.item_num_1 : 0;
            li.Add(itemDrop);
        }
        if (rechargeGiftItem.item_2 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0;
            itemDrop.itemId = rechargeGiftItem.item_2;
            itemDrop.num = rechargeGiftItem.item_num_2 >= 0 ? rechargeGiftItem.item_num_2 : 0;
            li.Add(itemDrop);
        }
        if (rechargeGiftItem.item_3 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0;
            itemDrop.itemId = rechargeGiftItem.item_3;
            itemDrop.num = rechargeGiftItem.item_num_3 >= 0 ? rechargeGiftItem.item_num_3 : 0;
            li.Add(itemDrop);
        }
        if (flag)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(outcomeReward);
        }
        else
        {
            NGUITools.ShowCommonReward(outcomeGrid, outcomeReward);
        }
    }

    

    public void ShowItemFinish()
    {
        sprMask.gameObject.SetActive(true);
        btnBuy.gameObject.SetActive(false);
        slider.value = 1;
        labProgress.text = m_Cost + "/" + m_Cost;
    }

    /// <summary>
    /// Uses the ratio curNum/MaxNum. At 1 or above the slider is full and the button is left
    /// untouched; otherwise the button is greyed and disabled. For example, 150/300 gives 0.5 with
    /// buy disabled.
    /// </summary>
    private void setSliderValue(float curNum, float MaxNum)
    {
        float prenum = (float)curNum / (float)MaxNum;
        if (prenum >= 1)
        {
            slider.value = 1;
        }
        else if (prenum <= 0)
        {
            slider.value = 0;
            btnBuy.defaultColor = Color.grey;
            btnBuy.SetState(UIButtonColor.State.Disabled, true);
            btnBuy.isEnabled = false;
        }
        else
        {
            slider.value = prenum;
            btnBuy.defaultColor = Color.grey;
            btnBuy.SetState(UIButtonColor.State.Disabled, true);
            btnBuy.isEnabled = false;
        }
        
    }

    public void OnBuyBtn()
    {
        // Set before sending so that ActiveManger.UpdateRechargeGiftItemView delivers the reply to
        // this row.
        rechargeGiftPanel.curRechargeGiftItem = this;
        GGameMsgProcess.GetInstance().SendRechargeGiftItemMessage(rechargeGiftItem.id);
    }
}
