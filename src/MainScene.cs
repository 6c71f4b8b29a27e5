/*
 * Registers the main scene's UI panels in a single pass. Init first points the static
 * MainScene.instance at this scene and runs the base scene setup. It then creates one panel object
 * per PANEL_ID and adds it to the inherited panels collection under that id. Each panel is given
 * its id, a resource path from the UI constants, the scene id read after the base setup, and a
 * back reference to this scene. A few panels are marked resident, a few choose their resource path
 * from the current platform, and the main UI object is also added to GameTools.subModules.
 */
using System.Timers;
using UnityEngine;
using com.lorlatra.battlemodule;
/// <summary>
/// Scene subclass whose code here consists of a static handle and an Init override. Every panel the
/// scene can look up by PANEL_ID is created and registered inside Init.
/// </summary>
public class MainScene : BaseScene
{
    /// <summary>
    /// Static handle to the scene, assigned in Init rather than in the constructor. It stays at its
    /// earlier value until Init runs. If Init runs on a later MainScene, the handle moves to that
    /// newer object.
    /// </summary>
    public static MainScene instance;
    /// <summary>
    /// Does no work beyond the base constructor. A MainScene that has been constructed but not yet
    /// initialised has none of the panel entries registered below, and MainScene.instance does not
    /// yet point to it.
    /// </summary>
    public MainScene()
        : base()
    {
    }
    /// <summary>
    /// Fills the scene's panel table. The order is fixed: set the static handle, run base setup,
    /// then add the entries. Each entry pairs a PANEL_ID key with a newly constructed panel object
    /// whose fields are set through assignments or object initializers.
    /// </summary>
    public override void Init(SceneId sceneId, params object[] sceneArgs)
    {
        // Assigned before base.Init and before any panel object is built. Code that runs during
        // the base setup, or in a panel constructor below, can therefore already reach this scene
        // through MainScene.instance.
        MainScene.instance = this;
        // Runs ahead of every panel creation because each panel copies this.sceneId. Each copy
        // gets whatever value the base call leaves in that field. The panels collection filled
        // below is the inherited one, so it must be usable once base.Init returns.
        base.Init(sceneId);

        //main ui
        MainUI mainUI = new MainUI();
        // The main UI uses the key MainUI2 and the same value as its panelId. This keeps the
        // panel's own id equal to the key it is stored under, as in the entries below.
        mainUI.panelId = PANEL_ID.MainUI2;
        // mResPath holds a constant from UI naming the panel's resource. Here it is only assigned;
        // this method does not load it.
        mainUI.mResPath = UI.MainScene_MainUI;
        // sceneId and sceneObj give the panel both the id of this scene and a direct reference to
        // it. Every entry in this method sets both the same way.
        mainUI.sceneId = this.sceneId;
        mainUI.sceneObj = this;
        // Widening to PanelUnit lets one reference go into both panels and GameTools.subModules.
        // Both collections then hold the same MainUI object, so a change made through one lookup
        // is seen through the other.
        PanelUnit mainUI_unit = mainUI;
        this.panels.Add(PANEL_ID.MainUI2, mainUI_unit);
        // The chat panel is set up field by field like the main UI. It is typed as mChatPanel, and
        // its resource path is UI.ChatPanel.
        mChatPanel mChatPanelUI = new mChatPanel();
        mChatPanelUI.panelId = PANEL_ID.ChatPanel;
        mChatPanelUI.mResPath = UI.ChatPanel;
        mChatPanelUI.sceneId = this.sceneId;
        mChatPanelUI.sceneObj = this;
        // mChatPanelUnit is a second variable pointing to the same mChatPanel object, not a copy.
        // It is registered under ChatPanel and is not added to GameTools.subModules.
        mChatPanel mChatPanelUnit = mChatPanelUI;
        this.panels.Add(PANEL_ID.ChatPanel, mChatPanelUnit);
        // The main UI is the one panel in this method that also joins GameTools.subModules. Every
        // other entry is reachable through this scene's panels collection.
        GameTools.subModules.Add(mainUI_unit);

        // The money panel is the first of eight entries given mResident = true: money, task, daily
        // task and the five archive panels. Every other entry leaves mResident unassigned here.
        this.panels.Add(PANEL_ID.MainScene_MoneyPanel, new MainScene_MoneyPanel
        {
            panelId = PANEL_ID.MainScene_MoneyPanel,
            mResPath = UI.MainScene_MoneyPanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //VIP confirm
        this.panels.Add(PANEL_ID.MainScene_VIPPanel, new VIPPanel
        {
            panelId = PANEL_ID.MainScene_VIPPanel,
            mResPath = GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS ? UI.VipPanel_HK : GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS ? UI.VipPanel_RENLEVEL : UI.VipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //WEALPANEL
        this.panels.Add(PANEL_ID.WEALPANEL_QianDao, new QianDaoPanel
        {
            panelId = PANEL_ID.WEALPANEL_QianDao,
            mResPath = UI.WEALPANEL_QianDao,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The VIP panel just above picks its prefab from the platform, checking two platform
        // sources. The R2 group gets the HK layout first. The Xinmatai, Samsung and RENLEVEL iOS group
        // gets the RENLEVEL layout. Any other platform gets the default layout.
        this.panels.Add(PANEL_ID.WEALPANEL_VipQianDao, new Vip_QianDaoPanel
        {
            panelId = PANEL_ID.WEALPANEL_VipQianDao,
            mResPath = UI.WEALPANEL_VipQianDao,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Fund panels have their own classes: JiJinPanel here and JiJinBuyPanel for the purchase
        // popup.
        this.panels.Add(PANEL_ID.WEALPANEL_JiJin, new JiJinPanel
        {
            panelId = PANEL_ID.WEALPANEL_JiJin,
            mResPath = UI.WEALPANEL_JiJin,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //升级基金购买弹窗
        this.panels.Add(PANEL_ID.WEALPANEL_JiJin_Buy, new JiJinBuyPanel
        {
            panelId = PANEL_ID.WEALPANEL_JiJin_Buy,
            mResPath = UI.WEALPANEL_JiJin_Buy,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The welfare entries from QianDao through BuGei each get their own subclass:
        // QianDaoPanel, Vip_QianDaoPanel, JiJinPanel, JiJinBuyPanel and BuGeiPanel. By contrast,
        // the bonus and activity entries that follow are created as plain PanelUnit objects.
        this.panels.Add(PANEL_ID.WEALPANEL_BuGei, new BuGeiPanel
        {
            panelId = PANEL_ID.WEALPANEL_BuGei,
            mResPath = UI.WEALPANEL_BuGei,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //Bonus UI
        this.panels.Add(PANEL_ID.BonusPanel, new PanelUnit
        {
            panelId = PANEL_ID.BonusPanel,
            mResPath = UI.BonusPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The VIP choice above is evaluated once, when Init runs. If GameMain reports
        // PLATFORM_XINMATAI while PlatformManager reports PLT_R2G_IOS, the first test is already
        // true through its second operand, so the HK path wins. The RENLEVEL test is never
        // reached.
        this.panels.Add(PANEL_ID.Bonus_OnlineGiftPanel, new PanelUnit
        {
            panelId = PANEL_ID.Bonus_OnlineGiftPanel,
            mResPath = UI.Bonus_OnlineGiftPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Bonus panels are plain PanelUnit instances, so they have only the base class's
        // behaviour. Each one differs only in its key, panelId and resource path.
        this.panels.Add(PANEL_ID.Bonus_SevenDaysPanel, new PanelUnit
        {
            panelId = PANEL_ID.Bonus_SevenDaysPanel,
            mResPath = UI.Bonus_SevenDaysPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Fourth bonus entry. The keys BonusPanel, Bonus_OnlineGiftPanel, Bonus_SevenDaysPanel and
        // Bonus_LevelUpPanel each point at a distinct UI constant.
        this.panels.Add(PANEL_ID.Bonus_LevelUpPanel, new PanelUnit
        {
            panelId = PANEL_ID.Bonus_LevelUpPanel,
            mResPath = UI.Bonus_LevelUpPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //Activity UI
        this.panels.Add(PANEL_ID.Activity_DoublePanel, new PanelUnit
        {
            panelId = PANEL_ID.Activity_DoublePanel,
            mResPath = UI.Activity_DoublePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //WebActivity UI
        this.panels.Add(PANEL_ID.ActivityPanel, new PanelUnit
        {
            panelId = PANEL_ID.ActivityPanel,
            mResPath = UI.ActivityPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //Activity Dial
        this.panels.Add(PANEL_ID.Activity_Dialpanel, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Dialpanel,
            mResPath = UI.Activity_DialPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //LimitTimeExchange
        this.panels.Add(PANEL_ID.Activity_LimitedTime_Exchange, new PanelUnit
        {
            panelId = PANEL_ID.Activity_LimitedTime_Exchange,
            mResPath = UI.Activity_LimitedTime_Exchange,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //LimitedTime_Buying
        this.panels.Add(PANEL_ID.Activity_LimitedTime_Buying, new PanelUnit
        {
            panelId = PANEL_ID.Activity_LimitedTime_Buying,
            mResPath = UI.Activity_LimitedTime_Buying,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //LimitedTime_GroupBuying
        this.panels.Add(PANEL_ID.Activity_LimitedTime_GroupBuying, new PanelUnit
        {
            panelId = PANEL_ID.Activity_LimitedTime_GroupBuying,
            mResPath = UI.Activity_LimitedTime_GroupBuying,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //购买一送一
        this.panels.Add(PANEL_ID.Activity_BuyOneFreeOne, new PanelUnit
        {
            panelId = PANEL_ID.Activity_BuyOneFreeOne,
            mResPath = UI.Activity_BuyOneFreeOne,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //单笔充值送聊天气泡
        this.panels.Add(PANEL_ID.Activity_Recharge_To_Send_Gifts_1, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Recharge_To_Send_Gifts_1,
            mResPath = UI.Activity_Recharge_To_Send_Gifts_1,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Second of three numbered recharge-gift entries. Each number gets its own key and its own
        // resource constant.
        this.panels.Add(PANEL_ID.Activity_Recharge_To_Send_Gifts_2, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Recharge_To_Send_Gifts_2,
            mResPath = UI.Activity_Recharge_To_Send_Gifts_2,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Third numbered recharge-gift entry, built like the first two as a plain PanelUnit with a
        // matching key and panelId.
        this.panels.Add(PANEL_ID.Activity_Recharge_To_Send_Gifts_3, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Recharge_To_Send_Gifts_3,
            mResPath = UI.Activity_Recharge_To_Send_Gifts_3,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //基金购买
        this.panels.Add(PANEL_ID.Activity_Fund, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Fund,
            mResPath = UI.Activity_Fund,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //七日基金购买
        this.panels.Add(PANEL_ID.Activity_QiRi, new PanelUnit
        {
            panelId = PANEL_ID.Activity_QiRi,
            mResPath = UI.Activity_QiRi,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //升级基金购买
        this.panels.Add(PANEL_ID.Activity_UpLevel, new PanelUnit
        {
            panelId = PANEL_ID.Activity_UpLevel,
            mResPath = UI.Activity_UpLevel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //建造基金购买
        this.panels.Add(PANEL_ID.Activity_Build_Gold, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Build_Gold,
            mResPath = UI.Activity_Build_Gold,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //钻石魂骨购买
        this.panels.Add(PANEL_ID.Activity_Build_Diamond_Soul, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Build_Diamond_Soul,
            mResPath = UI.Activity_Build_Diamond_Soul,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //钻石装备购买
        this.panels.Add(PANEL_ID.Activity_Build_Diamond_Equip, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Build_Diamond_Equip,
            mResPath = UI.Activity_Build_Diamond_Equip,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //魂骨概率
        this.panels.Add(PANEL_ID.Activity_Build_Rate_Soul, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Build_Rate_Soul,
            mResPath = UI.Activity_Build_Rate_Soul,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //限时 竞技场
        this.panels.Add(PANEL_ID.Activity_Limit_Arena, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Limit_Arena,
            mResPath = UI.Activity_Limit_Arena,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //参加钻石活动
        this.panels.Add(PANEL_ID.Activity_Exclusive_Exchange, new PanelUnit
        {
            panelId = PANEL_ID.Activity_Exclusive_Exchange,
            mResPath = UI.Activity_Exclusive_Exchange,
            sceneId = this.sceneId,
            sceneObj = this
        });

        // The dictionary key is Activity_Payment_Panel, but panelId is set to
        // PANEL_ID.ActivityPanel. This is the same panelId as the web activity entry above.
        this.panels.Add(PANEL_ID.Activity_Payment_Panel, new PanelUnit
        {
            panelId = PANEL_ID.ActivityPanel,
            mResPath = UI.ActivityPaymentPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //每日充值
        this.panels.Add(PANEL_ID.Actpayment_Daily_Recharge_Gift, new PanelUnit
        {
            panelId = PANEL_ID.Actpayment_Daily_Recharge_Gift,
            mResPath = UI.ActPayment_Daily_Recharge_Gift_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //首次充值
        this.panels.Add(PANEL_ID.Actpayment_First_Recharge_Gift, new PanelUnit
        {
            panelId = PANEL_ID.Actpayment_First_Recharge_Gift,
            mResPath = GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS
                ? UI.ActPayment_First_Recharge_Gift_Panel_HK
                : GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS
                ? UI.ActPayment_First_Recharge_Gift_Panel_RENLEVEL : UI.ActPayment_First_Recharge_Gift_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //超值返利
        this.panels.Add(PANEL_ID.Actpayment_Over_Recharge_Gift, new PanelUnit
        {
            panelId = PANEL_ID.Actpayment_Over_Recharge_Gift,
            mResPath = GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS
              ? UI.ActPayment_Over_Recharge_Gift_Panel_HK
              : GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS
              ? UI.ActPayment_Over_Recharge_Gift_Panel_RENLEVEL : UI.ActPayment_Over_Recharge_Gift_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //ChargeActivity UI
        this.panels.Add(PANEL_ID.ChargeActivityPanel, new PanelUnit
        {
            panelId = PANEL_ID.ChargeActivityPanel,
            mResPath = UI.ChargeActivityPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //周月卡
        this.panels.Add(PANEL_ID.ChargeAct_Week_Month_card, new PanelUnit
        {
            panelId = PANEL_ID.ChargeAct_Week_Month_card,
            mResPath = UI.ChargeAct_Week_Month_card,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //成长基金
        this.panels.Add(PANEL_ID.ChargeAct_Grow_Up_Fund, new PanelUnit
        {
            panelId = PANEL_ID.ChargeAct_Grow_Up_Fund,
            mResPath = UI.ChargeAct_Grow_Up_Fund,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //幸运豪礼
        this.panels.Add(PANEL_ID.ChargeAct_Luck_Gift, new PanelUnit
        {
            panelId = PANEL_ID.ChargeAct_Luck_Gift,
            mResPath = UI.ChargeAct_Luck_Gift,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //单笔充值
        this.panels.Add(PANEL_ID.SingelRechargePanel, new PanelUnit
        {
            panelId = PANEL_ID.SingelRechargePanel,
            mResPath = UI.SingelRechargePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The diamond variant's key starts with a lowercase letter, so it is a separate PANEL_ID
        // member from SingelRechargePanel just above. It also has its own resource path.
        this.panels.Add(PANEL_ID.singelRechargeDiamondPanel, new PanelUnit
        {
            panelId = PANEL_ID.singelRechargeDiamondPanel,
            mResPath = UI.singelRechargeDiamondPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //连续充值
        this.panels.Add(PANEL_ID.ContinuousRechargePanel, new PanelUnit
        {
            panelId = PANEL_ID.ContinuousRechargePanel,
            mResPath = UI.ContinuousRechargePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //累计充值
        this.panels.Add(PANEL_ID.ChargeAct_Accumulat_Recharge, new PanelUnit
        {
            panelId = PANEL_ID.ChargeAct_Accumulat_Recharge,
            mResPath = UI.ChargeAct_Accumulat_Recharge,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //累计充值钻石抽
        this.panels.Add(PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond, new PanelUnit
        {
            panelId = PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond,
            mResPath = UI.ChargeAct_Accumulat_Recharge_Diamond,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //每日充值
        this.panels.Add(PANEL_ID.ChargeAct_Daily_Recharge, new PanelUnit
        {
            panelId = PANEL_ID.ChargeAct_Daily_Recharge,
            mResPath = UI.ChargeAct_Daily_Recharge,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //每日充值钻石抽
        this.panels.Add(PANEL_ID.ChargeAct_Daily_Recharge_Diamond, new PanelUnit
        {
            panelId = PANEL_ID.ChargeAct_Daily_Recharge_Diamond,
            mResPath = UI.ChargeAct_Daily_Recharge_Diamond,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //CarnivalActivity UI
        this.panels.Add(PANEL_ID.CarnivalActivityPanel, new PanelUnit
        {
            panelId = PANEL_ID.CarnivalActivityPanel,
            mResPath = UI.Carnival_Activity_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //嘉年华-嘉年华
        this.panels.Add(PANEL_ID.CarnivalAct_JiaNianHua, new PanelUnit
        {
            panelId = PANEL_ID.CarnivalAct_JiaNianHua,
            mResPath = UI.CarnivalAct_JiaNianHua_panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //嘉年华-最终
        this.panels.Add(PANEL_ID.CarnivalAct_finalreward, new PanelUnit
        {
            panelId = PANEL_ID.CarnivalAct_finalreward,
            mResPath = UI.CarnivalAct_FinalReward_panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //欣没天-分包
        this.panels.Add(PANEL_ID.Act_RENLEVEL_FB, new PanelUnit
        {
            panelId = PANEL_ID.Act_RENLEVEL_FB,
            mResPath = UI.Act_RENLEVEL_FB,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //登录奖励
        this.panels.Add(PANEL_ID.Act_Login_Reward_Panel, new PanelUnit
        {
            panelId = PANEL_ID.Act_Login_Reward_Panel,
            mResPath = GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS
            ? UI.Act_Login_Reward_Panel_HK
            : GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS
            ? UI.Act_Login_Reward_Panel_RENLEVEL : UI.Act_Login_Reward_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //限购
        this.panels.Add(PANEL_ID.LimitRecharge, new PanelUnit
        {
            panelId = PANEL_ID.LimitRecharge,
            mResPath = UI.LimitRecharge,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //main scene, shop UI
        this.panels.Add(PANEL_ID.MainScene_ShopPanel, new MainScene_ShopPanel
        {
            panelId = PANEL_ID.MainScene_ShopPanel,
            mResPath = UI.MainScene_ShopPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //Black Shop
        this.panels.Add(PANEL_ID.MainScene_BlackShopPanel, new MainScene_BlackShopPanel
        {
            panelId = PANEL_ID.MainScene_BlackShopPanel,
            mResPath = UI.MainScene_BlackShopPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //MainScene_Areashop
        this.panels.Add(PANEL_ID.MainScene_AreanShopPanel, new MainScene_AreanShopPanel
        {
            panelId = PANEL_ID.MainScene_AreanShopPanel,
            mResPath = UI.MainScene_AreanShopPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The login reward entry above chooses its path the same way. All four platform-dependent
        // entries read both GameMain.Instance.platform_type and PlatformManager.platform_type, so
        // GameMain.Instance must exist before Init runs.
        this.panels.Add(PANEL_ID.MainScene_TowerShopPanel, new MainScene_TowerShopPanel
        {
            panelId = PANEL_ID.MainScene_TowerShopPanel,
            mResPath = UI.MainScene_TowerShopPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //商店商会
        this.panels.Add(PANEL_ID.MainScene_HuoXingShopPanel, new MainScene_HuoXingKeJiPanel
        {
            panelId = PANEL_ID.MainScene_HuoXingShopPanel,
            mResPath = UI.MainScene_HuoXingShopPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //猜拳商店
        this.panels.Add(PANEL_ID.MainScene_MorraShopPanel, new MainScene_MorraShopPanel
        {
            panelId = PANEL_ID.MainScene_MorraShopPanel,
            mResPath = UI.MainScene_MorraShopPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //工会商店
        this.panels.Add(PANEL_ID.MainScene_GuildShopPanel, new MainScene_GuildShopPanel
        {
            panelId = PANEL_ID.MainScene_GuildShopPanel,
            mResPath = UI.MainScene_GuildShopPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //main scene, task
        this.panels.Add(PANEL_ID.MainScene_TaskPanel, new MainScene_TaskPanel
        {
            panelId = PANEL_ID.MainScene_TaskPanel,
            mResPath = UI.MainScene_TaskPanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //main scene, daily task
        this.panels.Add(PANEL_ID.MainScene_DailyTaskPanel, new MainScene_DailyTaskPanel
        {
            panelId = PANEL_ID.MainScene_DailyTaskPanel,
            mResPath = UI.MainScene_DailyTaskPanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //main scene, Archives Panel
        this.panels.Add(PANEL_ID.MainScene_ArchivePanel1, new MainScene_ArchivePanel
        {
            panelId = PANEL_ID.MainScene_ArchivePanel1,
            mResPath = UI.MainScene_ArchivePanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Second archive entry. All five archive entries use UI.MainScene_ArchivePanel, but each
        // Add creates a separate MainScene_ArchivePanel object. The five keys therefore never
        // share state through the panel object itself.
        this.panels.Add(PANEL_ID.MainScene_ArchivePanel2, new MainScene_ArchivePanel
        {
            panelId = PANEL_ID.MainScene_ArchivePanel2,
            mResPath = UI.MainScene_ArchivePanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Third archive entry. Like the other four it is resident, and it is told apart from them
        // only by its panelId and key.
        this.panels.Add(PANEL_ID.MainScene_ArchivePanel3, new MainScene_ArchivePanel
        {
            panelId = PANEL_ID.MainScene_ArchivePanel3,
            mResPath = UI.MainScene_ArchivePanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Fourth archive entry. Its panelId, MainScene_ArchivePanel4, is the value a shared
        // archive class could use to tell which of the five copies it is.
        this.panels.Add(PANEL_ID.MainScene_ArchivePanel4, new MainScene_ArchivePanel
        {
            panelId = PANEL_ID.MainScene_ArchivePanel4,
            mResPath = UI.MainScene_ArchivePanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Fifth and last archive entry, and the last of the eight resident panels in this method.
        this.panels.Add(PANEL_ID.MainScene_ArchivePanel5, new MainScene_ArchivePanel
        {
            panelId = PANEL_ID.MainScene_ArchivePanel5,
            mResPath = UI.MainScene_ArchivePanel,
            mResident = true,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //main scene, 建造panel
        this.panels.Add(PANEL_ID.MainScene_JianZaoPanel, new JianZaoPanel
        {
            panelId = PANEL_ID.MainScene_JianZaoPanel,
            mResPath = UI.MainScene_JianZaoPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //建造结果
        this.panels.Add(PANEL_ID.MainScene_JianZaoRewardPanel, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_JianZaoRewardPanel,
            mResPath = UI.MainScene_JianZaoRewardPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The MORRAPANEL key has no MainScene_ prefix, but its resource constant is
        // UI.MainScene_MORRAPANEL. The morra entries are plain PanelUnit objects, separate from
        // the MainScene_MorraShopPanel subclass registered with the shops.
        this.panels.Add(PANEL_ID.MORRAPANEL, new PanelUnit
        {
            panelId = PANEL_ID.MORRAPANEL,
            mResPath = UI.MainScene_MORRAPANEL,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Second morra entry, again a plain PanelUnit whose key matches its panelId.
        this.panels.Add(PANEL_ID.MainScene_MORRAPKPANEL, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_MORRAPKPANEL,
            mResPath = UI.MainScene_MORRAPKPANEL,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Third morra entry. MainScene_MORRA, MORRAPANEL and MainScene_MORRAPKPANEL are three
        // distinct keys, each with its own resource constant.
        this.panels.Add(PANEL_ID.MainScene_MORRA, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_MORRA,
            mResPath = UI.MainScene_MORRA,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The mail list panel is a plain PanelUnit, so it has no subclass behaviour of its own
        // here.
        this.panels.Add(PANEL_ID.MainScene_MailPanel, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_MailPanel,
            mResPath = UI.MainScene_MailPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The take-all-attachments mail panel is a separate entry with its own resource, not part
        // of the mail panel object.
        this.panels.Add(PANEL_ID.MainScene_MailGetAllAttachPanel, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_MailGetAllAttachPanel,
            mResPath = UI.MainScene_MailGetAllAttachPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //spaceship, 背包
        this.panels.Add(PANEL_ID.MainScene_BagPanel, new MainScene_BagPanel
        {
            panelId = PANEL_ID.MainScene_BagPanel,
            mResPath = UI.MainScene_BagPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        // The item panel starts a run of bag-related entries, each built from a subclass that has
        // the same name as its key.
        this.panels.Add(PANEL_ID.MainScene_ItemPanel, new MainScene_ItemPanel
        {
            panelId = PANEL_ID.MainScene_ItemPanel,
            mResPath = UI.MainScene_ItemPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The equipment panel is registered under MainScene_EquipPanel, a different key and class
        // from MainScene_UpgradeEquipPanel further down.
        this.panels.Add(PANEL_ID.MainScene_EquipPanel, new MainScene_EquipPanel
        {
            panelId = PANEL_ID.MainScene_EquipPanel,
            mResPath = UI.MainScene_EquipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The fragment panel's key and class are both spelled MainScene_FrgmentPanel, so any
        // lookup must use that exact spelling.
        this.panels.Add(PANEL_ID.MainScene_FrgmentPanel, new MainScene_FrgmentPanel
        {
            panelId = PANEL_ID.MainScene_FrgmentPanel,
            mResPath = UI.MainScene_FrgmentPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The draw panel is a subclass entry. The draw exchange panel registered a few entries
        // later is a separate plain PanelUnit.
        this.panels.Add(PANEL_ID.MainScene_DrawPanel, new MainScene_DrawPanel
        {
            panelId = PANEL_ID.MainScene_DrawPanel,
            mResPath = UI.MainScene_DrawPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The strong-fossil panel is a subclass entry, paired later with a plain
        // StrongFossilExchangePanel entry.
        this.panels.Add(PANEL_ID.MainScene_StrongFossilPanel, new MainScene_StrongFossilPanel
        {
            panelId = PANEL_ID.MainScene_StrongFossilPanel,
            mResPath = UI.MainScene_StrongFossilPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The use-confirm dialog has its own subclass and key, independent of the sell and combine
        // confirmations that follow.
        this.panels.Add(PANEL_ID.MainScene_UseConfirmPanel, new MainScene_UseConfirmPanel
        {
            panelId = PANEL_ID.MainScene_UseConfirmPanel,
            mResPath = UI.MainScene_UseConfirmPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The sell-item dialog is registered with a subclass, separate from the plain sell-all
        // entry below.
        this.panels.Add(PANEL_ID.MainScene_SellItemPanel, new MainScene_SellItemPanel
        {
            panelId = PANEL_ID.MainScene_SellItemPanel,
            mResPath = UI.MainScene_SellItemPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The combine-confirm dialog is a subclass entry whose key, class and resource constant
        // share the same name.
        this.panels.Add(PANEL_ID.MainScene_HeChengConfirmPanel, new MainScene_HeChengConfirmPanel
        {
            panelId = PANEL_ID.MainScene_HeChengConfirmPanel,
            mResPath = UI.MainScene_HeChengConfirmPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The equipment resolve panel's key has no MainScene_ prefix, and it is built from
        // EquipResolvePanel.
        this.panels.Add(PANEL_ID.Equip_ResolvePanel, new EquipResolvePanel
        {
            panelId = PANEL_ID.Equip_ResolvePanel,
            mResPath = UI.Equip_ResolvePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Sell-all is a plain PanelUnit, unlike the MainScene_SellItemPanel subclass above.
        this.panels.Add(PANEL_ID.MainScene_SellAllDaoJuItems, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_SellAllDaoJuItems,
            mResPath = UI.MainScene_SellAllDaoJuItems,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The draw exchange entry is plain PanelUnit, separate from the MainScene_DrawPanel
        // object.
        this.panels.Add(PANEL_ID.MainScene_DrawExchangePanel, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_DrawExchangePanel,
            mResPath = UI.MainScene_DrawExchangePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The strong-fossil exchange entry is plain PanelUnit, separate from the
        // MainScene_StrongFossilPanel object.
        this.panels.Add(PANEL_ID.MainScene_StrongFossilExchangePanel, new PanelUnit
        {
            panelId = PANEL_ID.MainScene_StrongFossilExchangePanel,
            mResPath = UI.MainScene_StrongFossilExchangePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //spaceship, arean
        this.panels.Add(PANEL_ID.MainScene_ArenaPanel, new MainScene_ArenaInitShowPanel
        {
            panelId = PANEL_ID.MainScene_ArenaPanel,
            mResPath = UI.MainScene_ArenaPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //Area规则
        this.panels.Add(PANEL_ID.Arena_Rule_Panel, new Arena_Rule_Panel
        {
            panelId = PANEL_ID.Arena_Rule_Panel,
            mResPath = UI.Arena_Rule_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //竞技场升级提示
        this.panels.Add(PANEL_ID.ArenaLevelUpTipsPanel, new ArenaLevelUpTipsPanel
        {
            panelId = PANEL_ID.ArenaLevelUpTipsPanel,
            mResPath = UI.RankLevelUpTipsPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //spaceship, 快速变强
        this.panels.Add(PANEL_ID.QuickBeStrongPanel, new PanelUnit
        {
            panelId = PANEL_ID.QuickBeStrongPanel,
            mResPath = UI.QuickBeStrongPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //spaceship, 战士
        this.panels.Add(PANEL_ID.MainScene_SoulPanel, new MainScene_SoulPanel
        {
            panelId = PANEL_ID.MainScene_SoulPanel,
            mResPath = UI.MainScene_SoulPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The hero detail panel follows the soul panel as its own subclass entry.
        this.panels.Add(PANEL_ID.MainScene_HeroDetailPanel, new MainScene_HeroDetailPanel
        {
            panelId = PANEL_ID.MainScene_HeroDetailPanel,
            mResPath = UI.MainScene_HeroDetailPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The equipment upgrade panel is registered separately from the update-confirm dialog that
        // follows.
        this.panels.Add(PANEL_ID.MainScene_UpgradeEquipPanel, new MainScene_UpgradeEquipPanel
        {
            panelId = PANEL_ID.MainScene_UpgradeEquipPanel,
            mResPath = UI.MainScene_UpgradeEquipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The update-confirm class name is spelled MainScene_UpdateEquipConfimPanel, and its key
        // and resource constant use that same spelling.
        this.panels.Add(PANEL_ID.MainScene_UpdateEquipConfimPanel, new MainScene_UpdateEquipConfimPanel
        {
            panelId = PANEL_ID.MainScene_UpdateEquipConfimPanel,
            mResPath = UI.MainScene_UpdateEquipConfimPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The reform result panel is a subclass entry whose key and resource constant are both
        // named ReformConfirmResult.
        this.panels.Add(PANEL_ID.ReformConfirmResult, new ReformConfirmResult
        {
            panelId = PANEL_ID.ReformConfirmResult,
            mResPath = UI.ReformConfirmResult,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // OriginPanel is a subclass entry, while GetSoulOriginPanel right after it is a plain
        // PanelUnit.
        this.panels.Add(PANEL_ID.OriginPanel, new OriginPanel
        {
            panelId = PANEL_ID.OriginPanel,
            mResPath = UI.OriginPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // A plain PanelUnit with its own key, so any behaviour beyond the base class comes from
        // outside this entry.
        this.panels.Add(PANEL_ID.GetSoulOriginPanel, new PanelUnit
        {
            panelId = PANEL_ID.GetSoulOriginPanel,
            mResPath = UI.GetSoulOriginPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //spaceship ,母舰
        this.panels.Add(PANEL_ID.MainScene_mMotherShipInitPanel, new mMotherShipInitPanel
        {
            panelId = PANEL_ID.MainScene_mMotherShipInitPanel,
            mResPath = UI.MainScene_mMotherShipInitPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The current-mothership panel is built from mCurMotherShipPanel, next to the init panel
        // registered just above.
        this.panels.Add(PANEL_ID.MainScene_mCurMotherShipPanel, new mCurMotherShipPanel
        {
            panelId = PANEL_ID.MainScene_mCurMotherShipPanel,
            mResPath = UI.MainScene_mCurMotherShipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The carrier illustration is a plain PanelUnit among the mothership subclasses.
        this.panels.Add(PANEL_ID.CarrierIllustratedPanel, new PanelUnit
        {
            panelId = PANEL_ID.CarrierIllustratedPanel,
            mResPath = UI.CarrierIllustratedPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The ship skill level-up is a plain PanelUnit, separate from the mMotherShipSkillPanel
        // subclass entry that follows.
        this.panels.Add(PANEL_ID.ShipSkillLevelUpPanel, new PanelUnit
        {
            panelId = PANEL_ID.ShipSkillLevelUpPanel,
            mResPath = UI.ShipSkillLevelUpPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The mothership skill panel is a subclass entry, keyed MainScene_mMotherShipSkillPanel.
        this.panels.Add(PANEL_ID.MainScene_mMotherShipSkillPanel, new mMotherShipSkillPanel
        {
            panelId = PANEL_ID.MainScene_mMotherShipSkillPanel,
            mResPath = UI.MainScene_mMotherShipSkillPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The key MainScene_zhuangBeiPanel is paired with an mMotherShipZhuangBeiPanel object.
        this.panels.Add(PANEL_ID.MainScene_zhuangBeiPanel, new mMotherShipZhuangBeiPanel
        {
            panelId = PANEL_ID.MainScene_zhuangBeiPanel,
            mResPath = UI.MainScene_zhuangBeiPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The key MainScene_zhidaoPanel is paired with an mMotherShipZhiZaoPanel object, so the
        // key and the class use different spellings.
        this.panels.Add(PANEL_ID.MainScene_zhidaoPanel, new mMotherShipZhiZaoPanel
        {
            panelId = PANEL_ID.MainScene_zhidaoPanel,
            mResPath = UI.MainScene_zhidaoPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The skill slot unlock panel's resource constant carries a MainScene_ prefix that its key
        // does not have.
        this.panels.Add(PANEL_ID.ShipSkillSlotUnLockPanel, new ShipSkillSlotUnLockPanel
        {
            panelId = PANEL_ID.ShipSkillSlotUnLockPanel,
            mResPath = UI.MainScene_shipSkillSlotUnLockPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Same pattern as the slot unlock entry: the key has no prefix, and the resource constant
        // is UI.MainScene_shipUpdateConditionPanel.
        this.panels.Add(PANEL_ID.ShipUpdateConditionPanel, new ShipUpdateConditionPanel
        {
            panelId = PANEL_ID.ShipUpdateConditionPanel,
            mResPath = UI.MainScene_shipUpdateConditionPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Ship equipment use is a plain PanelUnit whose resource constant is
        // UI.MainScene_ShipEquipUsePanel.
        this.panels.Add(PANEL_ID.ShipEquipUsePanel, new PanelUnit
        {
            panelId = PANEL_ID.ShipEquipUsePanel,
            mResPath = UI.MainScene_ShipEquipUsePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The ShipSingleEquipZhiZaoPanel key uses resource UI.MainScene_singleMuJianPanel and
        // class mMotherShipSingleEquipZhiZaoPanel.
        this.panels.Add(PANEL_ID.ShipSingleEquipZhiZaoPanel, new mMotherShipSingleEquipZhiZaoPanel
        {
            panelId = PANEL_ID.ShipSingleEquipZhiZaoPanel,
            mResPath = UI.MainScene_singleMuJianPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The ship repair panel is a subclass entry with a matching key and resource name.
        this.panels.Add(PANEL_ID.ShipRepairPanel, new ShipRepairPanel
        {
            panelId = PANEL_ID.ShipRepairPanel,
            mResPath = UI.ShipRepairPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The ship buff tip is the last of the mothership entries, a ShipBuffTipPanel object.
        this.panels.Add(PANEL_ID.ShipBuffTipPanel, new ShipBuffTipPanel
        {
            panelId = PANEL_ID.ShipBuffTipPanel,
            mResPath = UI.ShipBuffTipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //scene, battle
        this.panels.Add(PANEL_ID.BattlePanel, new BattlePanel
        {
            panelId = PANEL_ID.BattlePanel,
            mResPath = UI.BattlePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        // The FuBenInitShowPanel key is paired with resource UI.FuBenInitPanel, so the key and the
        // resource constant differ in name.
        this.panels.Add(PANEL_ID.FuBenInitShowPanel, new FuBenInitShowPanel
        {
            panelId = PANEL_ID.FuBenInitShowPanel,
            mResPath = UI.FuBenInitPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The challenge panel's resource constant is spelled EctypeChallegePanel, while its key is
        // EctypeChallengePanel.
        this.panels.Add(PANEL_ID.EctypeChallengePanel, new PanelUnit
        {
            panelId = PANEL_ID.EctypeChallengePanel,
            mResPath = UI.EctypeChallegePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // A plain PanelUnit entry, registered in the scene's table like all the others.
        this.panels.Add(PANEL_ID.FocusOnGooglePlayPanel, new PanelUnit
        {
            panelId = PANEL_ID.FocusOnGooglePlayPanel,
            mResPath = UI.FocusOnGooglePlayPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The sweep panel class is written with its full namespace, com.lorlatra.battlemodule,
        // even though that namespace is imported at the top. Its resource is UI.SweepPanel.
        this.panels.Add(PANEL_ID.SaodangPanel, new com.lorlatra.battlemodule.SaodangPanel
        {
            panelId = PANEL_ID.SaodangPanel,
            mResPath = UI.SweepPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The sweep result class is also fully qualified. Its resource is UI.SweepResultPanel,
        // while the key keeps the spelling SaoDangResutlPanel.
        this.panels.Add(PANEL_ID.SaoDangResutlPanel, new com.lorlatra.battlemodule.SaoDangResutlPanel
        {
            panelId = PANEL_ID.SaoDangResutlPanel,
            mResPath = UI.SweepResultPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        // The EventInitShowPanel key is paired with an EventInitPanel object.
        this.panels.Add(PANEL_ID.EventInitShowPanel, new EventInitPanel
        {
            panelId = PANEL_ID.EventInitShowPanel,
            mResPath = UI.EventInitShowPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //挑战事件占位
        this.panels.Add(PANEL_ID.EventChallengPanel1, new EventChallengPanel()
        {
            panelId = PANEL_ID.EventChallengPanel1,
            mResPath = UI.EventChallengPanel1,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Second challenge event. All three event challenge entries share the EventChallengPanel
        // class but get separate objects and distinct resource constants.
        this.panels.Add(PANEL_ID.EventChallengPanel2, new EventChallengPanel()
        {
            panelId = PANEL_ID.EventChallengPanel2,
            mResPath = UI.EventChallengPanel2,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Third challenge event, created without the empty parentheses used for the first two. It
        // is the same construction in C#.
        this.panels.Add(PANEL_ID.EventChallengPanel3, new EventChallengPanel
        {
            panelId = PANEL_ID.EventChallengPanel3,
            mResPath = UI.EventChallengPanel3,
            sceneId = this.sceneId,
            sceneObj = this
        });

        // The box reward tips entry is a plain PanelUnit.
        this.panels.Add(PANEL_ID.BoxRewardTipsPanel, new PanelUnit
        {
            panelId = PANEL_ID.BoxRewardTipsPanel,
            mResPath = UI.BoxRewardTipsPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        // SaodangPanelV2 is its own key, class and resource, UI.SweepPanelV2. It is registered
        // alongside the first sweep panel, so both stay reachable.
        this.panels.Add(PANEL_ID.SaodangPanelV2, new com.lorlatra.battlemodule.SaodangPanelV2
        {
            panelId = PANEL_ID.SaodangPanelV2,
            mResPath = UI.SweepPanelV2,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Expedition entries each use their own subclass with a matching key.
        this.panels.Add(PANEL_ID.ExpeditionPanel, new ExpeditionPanel
        {
            panelId = PANEL_ID.ExpeditionPanel,
            mResPath = UI.ExpeditionPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The expedition ready panel is a separate object from the expedition main panel above.
        this.panels.Add(PANEL_ID.ExpeditionReadyPanel, new ExpeditionReadyPanel
        {
            panelId = PANEL_ID.ExpeditionReadyPanel,
            mResPath = UI.ExpeditionReadyPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The hero chooser for the expedition is its own entry, distinct from the guild and
        // military hero choosers later on.
        this.panels.Add(PANEL_ID.ExpeditionChooseHeroPanel, new ExpeditionChooseHeroPanel
        {
            panelId = PANEL_ID.ExpeditionChooseHeroPanel,
            mResPath = UI.ExpeditionChooseHeroPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The SoulTipPanel key is paired with a SoulTipsPanel object, so the key and the class
        // name differ.
        this.panels.Add(PANEL_ID.SoulTipPanel, new SoulTipsPanel()
        {
            panelId = PANEL_ID.SoulTipPanel,
            mResPath = UI.SoulTipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The expedition go-back entry is a plain PanelUnit.
        this.panels.Add(PANEL_ID.ExpeditionGoBackPanel, new PanelUnit
        {
            panelId = PANEL_ID.ExpeditionGoBackPanel,
            mResPath = UI.ExpeditionGoBackPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });


        // The TowerInitShowPanel key is paired with a TowerInitPanel object.
        this.panels.Add(PANEL_ID.TowerInitShowPanel, new TowerInitPanel
        {
            panelId = PANEL_ID.TowerInitShowPanel,
            mResPath = UI.TowerInitShowPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //竞技场实时战报
        this.panels.Add(PANEL_ID.BatteleScene_AreanUnitReport, new BatteleScene_AreanUnitReport
        {
            panelId = PANEL_ID.BatteleScene_AreanUnitReport,
            mResPath = UI.BatteleScene_AreanUnitReport,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //spaceship, book
        this.panels.Add(PANEL_ID.BookPanel, new BookPanel
        {
            panelId = PANEL_ID.BookPanel,
            mResPath = UI.BookPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Six BookHeroListPanel objects follow, one per troop type. Each has bingZhongType set in
        // its initializer, so a single class serves six keys, each with its own resource constant.
        this.panels.Add(PANEL_ID.BookPanel_gedouPanel, new BookHeroListPanel
        {
            bingZhongType = BingZhongType.gedou,
            panelId = PANEL_ID.BookPanel_gedouPanel,
            mResPath = UI.BookPanel_gedouPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // This list is given BingZhongType.tuji.
        this.panels.Add(PANEL_ID.BookPanel_tujiPanel, new BookHeroListPanel
        {
            bingZhongType = BingZhongType.tuji,
            panelId = PANEL_ID.BookPanel_tujiPanel,
            mResPath = UI.BookPanel_tujiPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // This list is given BingZhongType.zhuangjia.
        this.panels.Add(PANEL_ID.BookPanel_zhuangjiaPanel, new BookHeroListPanel
        {
            bingZhongType = BingZhongType.zhuangjia,
            panelId = PANEL_ID.BookPanel_zhuangjiaPanel,
            mResPath = UI.BookPanel_zhuangjiaPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // This entry's key and resource use duancheng, but its bingZhongType is
        // BingZhongType.zhiyuan.
        this.panels.Add(PANEL_ID.BookPanel_duanchengPanel, new BookHeroListPanel
        {
            bingZhongType = BingZhongType.zhiyuan,
            panelId = PANEL_ID.BookPanel_duanchengPanel,
            mResPath = UI.BookPanel_duanchengPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // This list is given BingZhongType.sheji.
        this.panels.Add(PANEL_ID.BookPanel_shejiPanel, new BookHeroListPanel
        {
            bingZhongType = BingZhongType.sheji,
            panelId = PANEL_ID.BookPanel_shejiPanel,
            mResPath = UI.BookPanel_shejiPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // This list is given BingZhongType.juji, the last of the six troop types.
        this.panels.Add(PANEL_ID.BookPanel_jujiPanel, new BookHeroListPanel
        {
            bingZhongType = BingZhongType.juji,
            panelId = PANEL_ID.BookPanel_jujiPanel,
            mResPath = UI.BookPanel_jujiPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The soul detail entry's key, class and resource constant all share the spelling
        // BookSoulDetialPanel.
        this.panels.Add(PANEL_ID.BookSoulDetialPanel, new BookSoulDetialPanel
        {
            panelId = PANEL_ID.BookSoulDetialPanel,
            mResPath = UI.BookSoulDetialPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Same pattern, with the spelling BookSoulBreatkDetialPanel.
        this.panels.Add(PANEL_ID.BookSoulBreatkDetialPanel, new BookSoulBreatkDetialPanel
        {
            panelId = PANEL_ID.BookSoulBreatkDetialPanel,
            mResPath = UI.BookSoulBreatkDetialPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //spaceship, friend
        this.panels.Add(PANEL_ID.FriendPanel, new FriendPanel
        {
            panelId = PANEL_ID.FriendPanel,
            mResPath = UI.FriendPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Friend sub-panels each get a class named after their key.
        this.panels.Add(PANEL_ID.FriendPanel_FriendListPanel, new FriendPanel_FriendListPanel
        {
            panelId = PANEL_ID.FriendPanel_FriendListPanel,
            mResPath = UI.FriendPanel_FriendListPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Friend application list entry.
        this.panels.Add(PANEL_ID.FriendPanel_ApplyFriendPanel, new FriendPanel_ApplyFriendPanel
        {
            panelId = PANEL_ID.FriendPanel_ApplyFriendPanel,
            mResPath = UI.FriendPanel_ApplyFriendPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Add-friend entry, separate from the search entry that follows.
        this.panels.Add(PANEL_ID.FriendPanel_AddFriendPanel, new FriendPanel_AddFriendPanel
        {
            panelId = PANEL_ID.FriendPanel_AddFriendPanel,
            mResPath = UI.FriendPanel_AddFriendPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Search-friend entry.
        this.panels.Add(PANEL_ID.FriendPanel_SearchFriendPanel, new FriendPanel_SearchFriendPanel
        {
            panelId = PANEL_ID.FriendPanel_SearchFriendPanel,
            mResPath = UI.FriendPanel_SearchFriendPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The friend info entry is the last of the friend group.
        this.panels.Add(PANEL_ID.FriendPanel_FriendInfoPanel, new FriendPanel_FriendInfoPanel
        {
            panelId = PANEL_ID.FriendPanel_FriendInfoPanel,
            mResPath = UI.FriendPanel_FriendInfoPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //spaceship, rank
        this.panels.Add(PANEL_ID.RankPanel, new RankPanel
        {
            panelId = PANEL_ID.RankPanel,
            mResPath = UI.RankPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Rank sub-panels follow the RankPanel entry, each built from a matching subclass.
        this.panels.Add(PANEL_ID.RankPanel_RealTimePanel, new RankPanel_RealTimePanel
        {
            panelId = PANEL_ID.RankPanel_RealTimePanel,
            mResPath = UI.RankPanel_RealTimePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Daily rank entry.
        this.panels.Add(PANEL_ID.RankPanel_MeiRiPanel, new RankPanel_MeiRiPanel
        {
            panelId = PANEL_ID.RankPanel_MeiRiPanel,
            mResPath = UI.RankPanel_MeiRiPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Total rank entry.
        this.panels.Add(PANEL_ID.RankPanel_ZongZhanLi, new RankPanel_ZongZhanLi
        {
            panelId = PANEL_ID.RankPanel_ZongZhanLi,
            mResPath = UI.RankPanel_ZongZhanLi,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The RankPanel_JiNiangZongXingShu key has a class of the same name.
        this.panels.Add(PANEL_ID.RankPanel_JiNiangZongXingShu, new RankPanel_JiNiangZongXingShu
        {
            panelId = PANEL_ID.RankPanel_JiNiangZongXingShu,
            mResPath = UI.RankPanel_JiNiangZongXingShu,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild level rank entry.
        this.panels.Add(PANEL_ID.RankPanel_GuildLevel, new RankPanel_GuildLevel
        {
            panelId = PANEL_ID.RankPanel_GuildLevel,
            mResPath = UI.RankPanel_GuildLevel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The key RankPanel_GuildCrystal is paired with a RankPanel_GetCrystal object.
        this.panels.Add(PANEL_ID.RankPanel_GuildCrystal, new RankPanel_GetCrystal
        {
            panelId = PANEL_ID.RankPanel_GuildCrystal,
            mResPath = UI.RankPanel_GuildCrystal,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The rank tip entry is separate from the arena tip that follows.
        this.panels.Add(PANEL_ID.RankTipPanel, new RankTipPanel
        {
            panelId = PANEL_ID.RankTipPanel,
            mResPath = UI.RankTipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Arena tip entry.
        this.panels.Add(PANEL_ID.ArenaTipPanel, new ArenaTipPanel
        {
            panelId = PANEL_ID.ArenaTipPanel,
            mResPath = UI.ArenaTipPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });

        //GuildPanel
        this.panels.Add(PANEL_ID.GuildPanel, new GuildPanel
        {
            panelId = PANEL_ID.GuildPanel,
            mResPath = UI.GuildPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The key Guild_noJoin_Panel is built from GuildListPanel.
        this.panels.Add(PANEL_ID.Guild_noJoin_Panel, new GuildListPanel
        {
            panelId = PANEL_ID.Guild_noJoin_Panel,
            mResPath = UI.Guild_noJoin_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The key Guild_Join_Panel is built from GuildListPanelForHadGuild, so the joined and
        // not-joined lists are separate objects of different classes.
        this.panels.Add(PANEL_ID.Guild_Join_Panel, new GuildListPanelForHadGuild
        {
            panelId = PANEL_ID.Guild_Join_Panel,
            mResPath = UI.Guild_Join_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild_mine_Panel uses GuildMinePanel.
        this.panels.Add(PANEL_ID.Guild_mine_Panel, new GuildMinePanel
        {
            panelId = PANEL_ID.Guild_mine_Panel,
            mResPath = UI.Guild_mine_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild activity entry.
        this.panels.Add(PANEL_ID.Guild_Activity_Panel, new GuildActivityPanel
        {
            panelId = PANEL_ID.Guild_Activity_Panel,
            mResPath = UI.Guild_Activity_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild message entry.
        this.panels.Add(PANEL_ID.Guild_Message_Panel, new GuildMessagePanel
        {
            panelId = PANEL_ID.Guild_Message_Panel,
            mResPath = UI.Guild_Message_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild resource defence entry, separate from the resource war entries below.
        this.panels.Add(PANEL_ID.Guild_Res_Def_Panel, new GuildResDefPanel
        {
            panelId = PANEL_ID.Guild_Res_Def_Panel,
            mResPath = UI.Guild_Res_Def_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The Guild_Create_Panel key uses CreateGuildPanel.
        this.panels.Add(PANEL_ID.Guild_Create_Panel, new CreateGuildPanel
        {
            panelId = PANEL_ID.Guild_Create_Panel,
            mResPath = UI.Guild_Create_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild_guanli_Panel uses GuildGuanliPanel.
        this.panels.Add(PANEL_ID.Guild_guanli_Panel, new GuildGuanliPanel
        {
            panelId = PANEL_ID.Guild_guanli_Panel,
            mResPath = UI.Guild_guanli_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild member list entry.
        this.panels.Add(PANEL_ID.Guild_Member_Panel, new GuildMemberPanel
        {
            panelId = PANEL_ID.Guild_Member_Panel,
            mResPath = UI.Guild_Member_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild member info entry, separate from the member list.
        this.panels.Add(PANEL_ID.Guild_Member_Info_Panel, new GuildMemberInfoPanel
        {
            panelId = PANEL_ID.Guild_Member_Info_Panel,
            mResPath = UI.Guild_Member_Info_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Member operations is a plain PanelUnit among the guild subclasses.
        this.panels.Add(PANEL_ID.Guild_Member_Operate_panel, new PanelUnit
        {
            panelId = PANEL_ID.Guild_Member_Operate_panel,
            mResPath = UI.Guild_Member_Operate_panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild donate entry.
        this.panels.Add(PANEL_ID.Guild_Donate_Panel, new GuildDonatePanel
        {
            panelId = PANEL_ID.Guild_Donate_Panel,
            mResPath = UI.Guild_Donate_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild random list entry.
        this.panels.Add(PANEL_ID.Guild_RandomList_Panel, new GuildRandomListPanel
        {
            panelId = PANEL_ID.Guild_RandomList_Panel,
            mResPath = UI.Guild_RandomList_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The Guild_Invite_Panel key is built from InviteJoinGuildPanel.
        this.panels.Add(PANEL_ID.Guild_Invite_Panel, new InviteJoinGuildPanel
        {
            panelId = PANEL_ID.Guild_Invite_Panel,
            mResPath = UI.Guild_Invite_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild search result entry.
        this.panels.Add(PANEL_ID.Guild_Search_Result_Panel, new GuildSearchResultPanel
        {
            panelId = PANEL_ID.Guild_Search_Result_Panel,
            mResPath = UI.Guild_Search_Result_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild emblem entry.
        this.panels.Add(PANEL_ID.Guild_Emblem_Panel, new GuildEmblemPanel
        {
            panelId = PANEL_ID.Guild_Emblem_Panel,
            mResPath = UI.Guild_Emblem_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // This hero chooser points at UI.MainScene_SoulPanel, the same resource constant as the
        // MainScene_SoulPanel entry. The two keys still hold different objects of different
        // classes.
        this.panels.Add(PANEL_ID.Guild_ResDef_Choose_Hero_Panel, new GuildResDefChooseHero
        {
            panelId = PANEL_ID.Guild_ResDef_Choose_Hero_Panel,
            mResPath = UI.MainScene_SoulPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild resource war entry.
        this.panels.Add(PANEL_ID.Guild_Res_War_Panel, new GuildResWarPanel
        {
            panelId = PANEL_ID.Guild_Res_War_Panel,
            mResPath = UI.Guild_Res_War_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Guild resource war info entry.
        this.panels.Add(PANEL_ID.Guild_Res_War_Info_Panel, new GuildResWarInfoPanel
        {
            panelId = PANEL_ID.Guild_Res_War_Info_Panel,
            mResPath = UI.Guild_Res_War_Info_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The resource war hero chooser is a plain PanelUnit with its own resource, unlike the
        // defence chooser above.
        this.panels.Add(PANEL_ID.Guild_Res_War_Choose_Hero_Panel, new PanelUnit
        {
            panelId = PANEL_ID.Guild_Res_War_Choose_Hero_Panel,
            mResPath = UI.Guild_Res_War_Choose_Hero_Panel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        //MilitaryPanel
        this.panels.Add(PANEL_ID.MilitarySelectPanel, new PanelUnit
        {
            panelId = PANEL_ID.MilitarySelectPanel,
            mResPath = UI.MilitarySelectPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Military entries are all plain PanelUnit objects, so each differs from the others only
        // in key, panelId and resource.
        this.panels.Add(PANEL_ID.MilitaryMainPanel, new PanelUnit
        {
            panelId = PANEL_ID.MilitaryMainPanel,
            mResPath = UI.MilitaryMainPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Military regulation entry.
        this.panels.Add(PANEL_ID.MilitaryRegulationPanel, new PanelUnit
        {
            panelId = PANEL_ID.MilitaryRegulationPanel,
            mResPath = UI.MilitaryRegulationPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Military hero selection entry.
        this.panels.Add(PANEL_ID.MilitarySelectPkHeroPanel, new PanelUnit
        {
            panelId = PANEL_ID.MilitarySelectPkHeroPanel,
            mResPath = UI.MilitarySelectPkHeroPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Military tips entry.
        this.panels.Add(PANEL_ID.MilitaryTipsPanel, new PanelUnit
        {
            panelId = PANEL_ID.MilitaryTipsPanel,
            mResPath = UI.MilitaryTipsPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // Military rank entry.
        this.panels.Add(PANEL_ID.MilitaryRankPanel, new PanelUnit
        {
            panelId = PANEL_ID.MilitaryRankPanel,
            mResPath = UI.MilitaryRankPanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
        // The skip-guide panel is the last entry added. After it returns, the panels collection
        // holds every key registered above, and MainScene.instance refers to this scene.
        this.panels.Add(PANEL_ID.SkipGuidePanel, new PanelUnit
        {
            panelId = PANEL_ID.SkipGuidePanel,
            mResPath = UI.SkipGuidePanel,
            sceneId = this.sceneId,
            sceneObj = this
        });
    }
}
