/*
 * Routes server responses for activity features to their panels. Most methods look up the
 * PanelUnit by PANEL_ID in the current scene and forward the response to the component on its root
 * only if the panel is visible, so updates for hidden panels are dropped. Replies for single rows
 * go to the row each panel stores as current, so that row must be set before the request goes out.
 * The class also keeps shared activity state: the state lists, the recharge entries and DialData,
 * which the dial methods fill before calling DialPanel without any visibility check.
 */
using System.Collections.Generic;
using Core;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ActiveManger
{
    //活动状态列表
    public List<bool> actStateList = new List<bool>();
    //充值活动状态列表
    public List<RechargeActivityItem> actChargeStateList = new List<RechargeActivityItem>();
    //付费活动状态列表
    public List<VIPFirstUnit> listVIPFirstUnit;
    public List<bool> actPaymentStateList = new List<bool>();

    // 刷新活动界面
    public void UpdateActivityPanelViewBtn()
    {
        // Only tells the activity panel to rebuild its buttons; no response data is passed.
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ActivityPanel];
        if (pu.isVisable)
        {
            ActivityPanel ap = pu.mRoot.GetComponent<ActivityPanel>();
            ap.SetActivityPanelViewBtn();
        }
    }

    #region 限时兑换
    //限时兑换
    public void UpdateTimeExchangeView(GetTimeExchangeResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Exchange];
        if (pu.isVisable)
        {
            LimitedTimeExchangePanel letep = pu.mRoot.GetComponent<LimitedTimeExchangePanel>();
            letep.OnResponseTimeExchange(res);
        }
    }
    //限时兑换 Item
    public void UpdateTimeExchangeItemView(TimeExchangeItemResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Exchange];
        if (pu.isVisable)
        {
            LimitedTimeExchangePanel letep = pu.mRoot.GetComponent<LimitedTimeExchangePanel>();
            // Relies on currTimeExchangeItem pointing at the row that issued the request.
            letep.currTimeExchangeItem.OnResponseTimeExchangeItem(res);
        }
    } 
    #endregion

    #region 限时购买
    //限时购买
    public void UpdateTimeBuyView(GetTimeBuyResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Buying];
        if (pu.isVisable)
        {
            LimitedTimeBuyPanel ltbp = pu.mRoot.GetComponent<LimitedTimeBuyPanel>();
            ltbp.OnResponseTimeBuy(res);
        }
    }

    //限时购买 Item
    public void UpdateTimeBuyItemView(TimeBuyItemResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_LimitedTime_Buying];
        if (pu.isVisable)
        {
            LimitedTimeBuyPanel ltbp = pu.mRoot.GetComponent<LimitedTimeBuyPanel>();
            // Same pattern: the reply goes to the row held in curTimeBuyItem.
            ltbp.curTimeBuyItem.OnResponseTimeBuyItem(res);
        }
    }
    #endregion

    #region 充值赠送
    //充值赠送
    public void UpdateRechargeGiftView(GetRechargeGiftResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_1];
        if (pu.isVisable)
        {
            AcRechargeAndExpensePanel rgp = pu.mRoot.GetComponent<AcRechargeAndExpensePanel>();
            rgp.OnResponseRechargeGift(res);
        }
    }
    //充值赠送Item
    public void UpdateRechargeGiftItemView(RechargeGiftItemResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_1];
        if (pu.isVisable)
        {
            AcRechargeAndExpensePanel rgp = pu.mRoot.GetComponent<AcRechargeAndExpensePanel>();
            // This row is the one ActRechargeGiftItemPanel.OnBuyBtn stores just before it sends
            // the request.
            rgp.curRechargeGiftItem.OnResponseRechargeGiftItem(res);
        }
    }

    //消费赠送
    public void UpdateExpenseGiftView(GetCostGiftResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_2];
        if (pu.isVisable)
        {
            AcExpenseGiftPanel egp = pu.mRoot.GetComponent<AcExpenseGiftPanel>();
            egp.OnResponseExpenseGift(res);
        }
    }
    //消费赠送Item
    public void UpdateExpenseGiftItemView(CostGiftItemResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Recharge_To_Send_Gifts_2];
        if (pu.isVisable)
        {
            AcExpenseGiftPanel egp = pu.mRoot.GetComponent<AcExpenseGiftPanel>();
            // The reply goes to the row held in curExpenseGiftItem.
            egp.curExpenseGiftItem.OnResponseExpenseGiftItem(res);
        }
    }
    #endregion

    #region 投石问路
    //投石问路
    public void UpdateBuildView(GetActBuildResponse res)
    {
        // The same build response is forwarded to each of the four ActBuildPanel instances that is
        // visible, and then to JianZaoPanel.
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Gold];
        if (pu.isVisable)
        {
            ActBuildPanel bp = pu.mRoot.GetComponent<ActBuildPanel>();
            bp.OnResponseBuild(res);
        }
        PanelUnit pu2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Diamond_Soul];
        if (pu2.isVisable)
        {
            ActBuildPanel bp = pu2.mRoot.GetComponent<ActBuildPanel>();
            bp.OnResponseBuild(res);
        }
        PanelUnit pu3 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Diamond_Equip];
        if (pu3.isVisable)
        {
            ActBuildPanel bp = pu3.mRoot.GetComponent<ActBuildPanel>();
            bp.OnResponseBuild(res);
        }
        PanelUnit pu4 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Build_Rate_Soul];
        if (pu4.isVisable)
        {
            ActBuildPanel bp = pu4.mRoot.GetComponent<ActBuildPanel>();
            bp.OnResponseBuild(res);
        }
        // Unlike the others, this panels entry is cast through object to JianZaoPanel and checked
        // by its own isVisable, not read as a component from mRoot.
        JianZaoPanel jzp = (JianZaoPanel)(object)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_JianZaoPanel];
        if (jzp.isVisable)
        {
            jzp.OnResponseBuild(res);
        }
    }
    #endregion

    // 活动多充值折扣赠送
    public void UpdatePaymentActPanelViewBtn()
    {
        // Only triggers a button refresh on the payment gift bag panel.
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Payment_Panel];
        if (pu.isVisable)
        {
            ActivityGiftBagPanel ap = pu.mRoot.GetComponent<ActivityGiftBagPanel>();
            ap.SetPaymentActivityPanelViewBtn();
        }
    }


    //活动每日首冲
    public void UpdateActPaymentDailyRechargeGift(GetDailyRechargeGiftResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift];
        if (pu.isVisable)
        {
            ActPaymentDailyRechargeGiftPanel brp = pu.mRoot.GetComponent<ActPaymentDailyRechargeGiftPanel>();
            brp.OnResponseActPaymentDailyRechargeGift(res);
        }
    }

    //活动首冲奖励
    public void UpdateActPaymentFirstRechargeGift(FirstRechargeGiftResponse res)
    {
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_First_Recharge_Gift];
        if (pu.isVisable)
        {
            ActPaymentFirstRechargeGiftPanel afrgp = pu.mRoot.GetComponent<ActPaymentFirstRechargeGiftPanel>();
            afrgp.OnResponseActPaymentFirstRechargeGift(res);
        }
    }

    //充值溢出奖励界面
    public void UpdateActPaymentGetOverRechargeGift(GetOverflowGiftStatusResponse res)
    {
        // Status reply for the overflow gift panel. When entry_id is 0, that panel also requests
        // all payment activity states.
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Over_Recharge_Gift];
        if (pu.isVisable)
        {
            ActPaymentOverRechargeGiftPanel aporgp = pu.mRoot.GetComponent<ActPaymentOverRechargeGiftPanel>();
            aporgp.OnResponseActPaymentGetOverRechargeGift(res);
        }
    }

    //充值溢出界面
    public void UpdateActPaymentOverRechargeGift(OverflowGiftResponse res)
    {
        // Purchase reply for the same panel. On success it re-requests status, and that reply
        // comes back through UpdateActPaymentGetOverRechargeGift.
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Over_Recharge_Gift];
        if (pu.isVisable)
        {
            ActPaymentOverRechargeGiftPanel aporgp = pu.mRoot.GetComponent<ActPaymentOverRechargeGiftPanel>();
            aporgp.OnResponseActPaymentOverRechargeGift(res);
        }
    }

    /// <summary>
    /// Dial state snapshot. UpdateDialInfo fills nums, login, charge, refresh_num and listDialId,
    /// UpdateGetRewardInfo fills nDialId, and this class never sets itemType.
    /// </summary>
    public class DialData
    {
        public int nums;
        public bool login;
        public bool charge;
        public int refresh_num;
        public List<int> listDialId;
        public int nDialId;
        public DropItemType itemType;
    }

    public DialData mDialData = new DialData();

    //刷新GetDial界面
     public void UpdateDialInfo(GetDialResponse nowVo)
    { 
        // There is no isVisable check, so the dial panel's root component is read and updated even
        // when it is hidden.
        PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Dialpanel];
        DialPanel dp = pu.mRoot.GetComponent<DialPanel>();
        mDialData.nums = nowVo.nums;
        mDialData.login = nowVo.login;
        mDialData.listDialId = nowVo.dialId;
        mDialData.charge = nowVo.charge;
        mDialData.refresh_num = nowVo.refresh_num;
        dp.GetUpdateInfo();

    }

     //得到DialId
     public void UpdateGetRewardInfo(DialResponse dr)
     {
         // Stored before GetReward runs so that DialPanel can read the chosen id from mDialData.
         mDialData.nDialId = dr.dialId;
         PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Dialpanel];
         DialPanel dp = pu.mRoot.GetComponent<DialPanel>();
         dp.GetReward();

     }

     /// <summary>
     /// Builds one icon from a dial drop config id. A positive soul_id makes it a soul (type 1);
     /// otherwise item_id makes it a plain item (type 0). num is used in both cases, and the icon
     /// is initialised with object[] {BoxRewardType, ItemDrop}.
     /// </summary>
     public void GoInitModel(BoxItemGrid go,int id)
    {
        StaticDialDropVo cfgInfo = Singleton<StaticDataPool>.Instance.staticDialDropPool.GetStaticDataVo(id);
        ItemDrop vo = new ItemDrop();
        BoxRewardType type;
        if (cfgInfo.soul_id > 0)
        {
            vo.itemId = cfgInfo.soul_id;
            vo.num = cfgInfo.num;
            vo.type = 1;
            type = BoxRewardType.soul;
        }
        else
        {
            vo.itemId = cfgInfo.item_id;
            vo.num = cfgInfo.num;
            vo.type = 0;
            type = BoxRewardType.item;
        }
        go.InitModel(new object[] { type, vo });
    }

     #region 充值活动
     //更新状态列表
     public void updataChargeActList(GetRechargeActStateResponse res )
     {
         // Replaces the whole list with the response's entrys instead of merging.
         actChargeStateList = res.entrys;
     }

     // 刷新活动界面
     public void UpdateChargeActPanelViewBtn()
     {
         PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
         if (pu.isVisable)
         {
             ChargeActPanel ap = pu.mRoot.GetComponent<ChargeActPanel>();
             ap.SetActivityPanelViewBtn();
         }
     }
     #endregion

     #region 活动VIP奖励
     //活动VIP奖励
     public void UpdateActVipView(GetVIPRechargeGiftStatusResponse res)
     {
         // Forwarded only when the charge panel is visible and its vipRewardPanel object is
         // active. The data is delivered with SendMessage("InitView"), so VipReward needs a method
         // of that name accepting the response; by default Unity logs an error when no receiver
         // exists.
         PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
         if (pu.isVisable)
         {
             if (pu.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.activeSelf)
             {
                 VipReward ap = pu.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.GetComponent<VipReward>();
                 ap.SendMessage("InitView", res);
             }
         }
     }

     /// <summary>
     /// Uses the same two visibility gates, then calls showRewardTip by name with no argument.
     /// </summary>
     public void showActVipReward()
     {
         PanelUnit pu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
         if (pu.isVisable)
         {
             if (pu.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.activeSelf)
             {
                 VipReward ap = pu.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.GetComponent<VipReward>();
                 ap.SendMessage("showRewardTip");
             }
         }
     }

     #endregion
}
