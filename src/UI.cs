/*
 * Holds the game's UI resource paths as public static strings grouped by game system, with a
 * nested DragItem class for the smaller prefabs used as rows, cells and list entries. A four-value
 * Layer table turns a PANEL_ID into a sorting value: GetLayer compares the id against marker
 * members of the PANEL_ID enum to pick an entry, and IsSameLayer compares two such results.
 * IsSystemScene sorts scene ids into fight-related scenes and the rest. No code here loads an
 * asset; callers read these strings. All fields are mutable static state shared by the whole
 * process.
 */
using UnityEngine;
using System.Xml.Serialization;


/// <summary>
/// All members are static or nested, so callers write UI.Name with no instance. None of the fields
/// is const or readonly, so an assignment anywhere changes the value for every later reader until
/// the process restarts.
/// </summary>
public class UI
{
    /// <summary>
    /// Shared static position that starts at Vector3.zero. No code in this class writes it, so any
    /// other value comes from an assignment outside and lasts until it is reassigned.
    /// </summary>
    public static Vector3 sv_PosSelectSoulModulePanle = Vector3.zero;
    /// <summary>
    /// Static 2D offset kept beside the position above. It also starts at zero, and a value set by
    /// one caller is what every other caller reads.
    /// </summary>
    public static Vector2 sv_offsetSelectSoulModulePanle = Vector2.zero;

    // 0 -> Bot Pannel
    // 1 -> other pannel
    // 2 -> PopPanel
    public static int[] Layer = new int[] { 100, 200, 250, 300 };

    #region [2D 操作系统路径]
    /// <summary>
    /// Folder string with no trailing slash. Joining it to a panel name by concatenation needs a
    /// separator added in between.
    /// </summary>
    public static string _2DUIPath = @"UI/2DUI";
    /// <summary>
    /// 系统通用面板
    /// </summary>
    public static string systemCommonPanelPath = @"UI/PublicPanel";
    /// <summary>
    /// 道具奖励面板
    /// </summary>
    public static string RewardPanel = @"huodewupinjiemian";
    /// <summary>
    /// 角色等级提升Tip面板
    /// </summary>
    public static string RoleLevelChangeTipPanel = @"LevelUpTipPanel";
    /// <summary>
    /// These two names, like RewardPanel and RoleLevelChangeTipPanel above, carry no folder
    /// segment. systemCommonPanelPath and ReminderPanelPath do carry one.
    /// </summary>
    public static string GetSoulPanel = @"GetSoulPanel";
    public static string UnLockChapterPanel = @"UnLockChapter";

    /// <summary>
    /// Already starts with the UI/PublicPanel folder. Prefixing it with systemCommonPanelPath would
    /// repeat the folder and give UI/PublicPanel/UI/PublicPanel/ReminderPanel.
    /// </summary>
    public static string ReminderPanelPath = @"UI/PublicPanel/ReminderPanel";
    #endregion

    #region [3D 操作系统路径]
    /// <summary>
    /// Root text for the battle UI group. TowerTipsPanel and DragItem.battlePrePath further down
    /// start with this same battle/UI text written out in full.
    /// </summary>
    public static string battlePanelPath = @"battle/UI";
    /// <summary>
    /// Root text for the system panels. In this region some fields start with UI/ and most do not,
    /// so the strings do not all follow one prefix rule.
    /// </summary>
    public static string systemPanelPath = @"UI";

    /// <summary>
    /// Written with its UI/ folder included, unlike most neighbours in this region.
    /// </summary>
    public static string JuqingPath = @"UI/Juqing/juqing";

    /// <summary>
    /// 更新资源
    /// </summary>
    public static string ResourceUpdate = @"LoginPanel/ResourceUpdatePanel";
    /// <summary>
    /// 登录平台
    /// </summary>
    public static string PlatformLoginUI = @"LoginPanel/ReadyLinkPtScene_ReadyLinkPt_LoginPt";
    /// <summary>
    /// 服务器列表
    /// </summary>
    public static string ServerListUI = @"LoginPanel/ReadyLinkGameScene_ReadyLinkGame_ServerListPanel";
    /// <summary>
    /// 选择角色
    /// </summary>
    public static string SelectRoleUI = @"LoginPanel/ReadyLinkGameScene_ReadyLinkGame_SelectRolePanel";


    /// <summary>
    /// Sits in the same LoginPanel folder as the login screens above. It names a single entry
    /// prefab rather than a whole panel.
    /// </summary>
    public static string SelectRoleItem = @"LoginPanel/CurRoleName";

    /// <summary>
    /// Like the three kaiguanmenFX entries after it, this lives in the LoginPanel folder.
    /// </summary>
    public static string GameCounselPanel = @"LoginPanel/GameCounselPanel";
    /// <summary>
    /// The three kaiguanmenFX strings share one stem and differ only in the suffix 1, 2 or 3. The
    /// field names place LoadingPanel between the before and after animations.
    /// </summary>
    public static string BeforeLoadingPanelAnimation = @"LoginPanel/kaiguanmenFX_1";
    public static string LoadingPanel = @"LoginPanel/kaiguanmenFX_2";
    public static string AfterLoadingPanelAnimation = @"LoginPanel/kaiguanmenFX_3";

    /// <summary>
    /// These three names start with common but sit in the LoginPanel folder, so moving that
    /// folder's assets affects them as well.
    /// </summary>
    public static string Common_WaitingForNetResponse = "LoginPanel/common_WaitingForNetResponse";
    public static string Common_WaitingForIOS = "LoginPanel/common_WaitingForIOS";
    public static string commonReconnectPath = "LoginPanel/common_reconnect";

    /// <summary>
    /// 主城主界面
    /// </summary>
    public static string MainScene_MainUI = @"MainUI/MainUI2";
    /// <summary>
    /// Shares the MainUI folder with MainScene_MainUI.
    /// </summary>
    public static string announcement = @"MainUI/announcement";

    /// <summary>
    /// Gerenshezhi entries are written in two forms: these start with UI/, while SetNamePanel
    /// further down does not.
    /// </summary>
    public static string SetPanel_RolerHeadK = @"UI/Gerenshezhi/SetPanel";
    public static string SystemSetPanelOld = @"UI/Gerenshezhi/systemSetPanelOld";
    /// <summary>
    /// Kept in UI/PublicPanel next to FacebookPanel and BindingPanel, not in the Gerenshezhi folder
    /// of its neighbours.
    /// </summary>
    public static string FocusOnFacebookPanel = @"UI/PublicPanel/FocusOnFacebookPanel";
    /// <summary>
    /// 个人信息（钻石、金币等）
    /// </summary>
    public static string MainScene_MoneyPanel = @"RoleInfoPanel/MainScene_MoneyPanel";
    /// <summary>
    /// Starts with UI/VIPPanel, while the VIP panels below use VIPPanel with no UI/ in front.
    /// </summary>
    public static string RENLEVELPay = @"UI/VIPPanel/RENLEVELPay";
    public static string DuihuanmaPanel = @"UI/Gerenshezhi/duihuanmaPanel";
    public static string TouxiangtihuanPanel = @"UI/Gerenshezhi/touxiangtihuanPanel";
    public static string QuitPanel = @"UI/Gerenshezhi/QuitPanel";
    public static string FacebookPanel = @"UI/PublicPanel/FacebookPanel";
    /// <summary>
    /// 个人设置
    /// </summary>
    public static string BinDingBtn = @"UI/PublicPanel/BindingPanel";

    /// <summary>
    /// Folder and prefab names differ here: the field says ChatPanel, the prefab is
    /// liaotianjiemian.
    /// </summary>
    public static string ChatPanel = @"ChatPanel/liaotianjiemian";

    /// <summary>
    /// Same Gerenshezhi folder name as the UI/Gerenshezhi entries above, but written without the
    /// UI/ segment.
    /// </summary>
    public static string SetNamePanel = @"Gerenshezhi/setnamePanel";

    /// <summary>
    /// The _HK and _RENLEVEL variants load different prefabs for the same screen. Which one is shown is
    /// decided outside this class.
    /// </summary>
    public static string VipPanel = @"VIPPanel/VIPPanel";
    /// <summary>
    /// The _HK and _RENLEVEL paths add only a suffix to the base VIPPanel path. Renaming the base
    /// prefab does not rename the variants.
    /// </summary>
    public static string VipPanel_HK = @"VIPPanel/VIPPanel_HK";
    public static string VipPanel_RENLEVEL = @"VIPPanel/VIPPanel_RENLEVEL";
    /// <summary>
    /// 福利主界面
    /// </summary>
    public static string WEALPANEL = @"Fuli/WEALPANEL";
    /// <summary>
    /// 福利签到面板
    /// </summary>
    public static string WEALPANEL_QianDao = @"Fuli/qiandao/qiandaojiemian";
    /// <summary>
    /// VIP签到面板
    /// </summary>
    public static string WEALPANEL_VipQianDao = @"Fuli/qiandao/vipqiandao";
    /// <summary>
    /// 福利基金面板
    /// </summary>
    public static string WEALPANEL_JiJin = @"Fuli/jijin/jijin";
    /// <summary>
    /// 基金购买界面
    /// </summary>
    public static string WEALPANEL_JiJin_Buy = @"Fuli/jijin/jijingoumaiK";
    /// <summary>
    /// 补给站面板
    /// </summary>
    public static string WEALPANEL_BuGei = @"Fuli/bujizhan/bujizhan";

    // 奖励panel
    public static string BonusPanel = @"Fuli/bonusPanel";
    /// <summary>
    /// Siblings of BonusPanel in the Fuli folder. Their prefab names are shortened (Pan, not
    /// Panel), so a search on the field name will not find them.
    /// </summary>
    public static string Bonus_OnlineGiftPanel = @"Fuli/bonus_onlineGiftPan";
    public static string Bonus_SevenDaysPanel = @"Fuli/bonus_7DaysPan";
    public static string Bonus_LevelUpPanel = @"Fuli/bonus_levelUpPan";


    /// <summary>
    /// 公告 
    /// </summary>
    public static string NoticePanel = @"LoginPanel/noticePanel";

    /// <summary>
    /// 活动panel
    /// </summary>
    public static string ActivityPanel = @"Fuli/huodongPanel";

    /// <summary>
    /// 本服双倍面板
    /// </summary>
    public static string Activity_DoublePanel = @"Fuli/doublePanel";
    /// <summary>
    /// 转盘面板
    /// </summary>
    public static string Activity_DialPanel = @"Fuli/zhuanpangPanel";
    /// <summary>
    /// 限时兑换面板
    /// </summary>
    public static string Activity_LimitedTime_Exchange = @"Fuli/xianshiduihuanPanel";
    /// <summary>
    /// 限时秒杀面板
    /// </summary>
    public static string Activity_LimitedTime_Buying = @"Fuli/xianshimiaoshaPanel";
    /// <summary>
    /// 限时团购面板
    /// </summary>
    public static string Activity_LimitedTime_GroupBuying = @"Fuli/xianshituangouPanel";

    /// <summary>
    /// 买一送一面板
    /// </summary>
    public static string Activity_BuyOneFreeOne = @"Fuli/maiyisongyiPanel";
    /// <summary>
    /// 充值送好礼一面板
    /// </summary>
    public static string Activity_Recharge_To_Send_Gifts_1 = @"Fuli/chongzhisonghaoliPanel";
    /// <summary>
    /// 腻花钱礼包面板
    /// </summary>
    public static string Activity_Recharge_To_Send_Gifts_2 = @"Fuli/nihuaqianPanel";
    /// <summary>
    /// 充的多送的更多面板
    /// </summary>
    public static string Activity_Recharge_To_Send_Gifts_3 = @"Fuli/chongdeduo";
    /// <summary>
    /// 回馈用户面板
    /// </summary>
    public static string Activity_Fund = @"Fuli/huikuiyonghu";
    /// <summary>
    /// 起重登陆面板
    /// </summary>
    public static string Activity_QiRi = @"Fuli/qiridengluPanel";
    /// <summary>
    /// 我要起飞面板
    /// </summary>
    public static string Activity_UpLevel = @"Fuli/upLevelPanel";
    /// <summary>
    /// Build折扣-金币面板
    /// </summary>
    public static string Activity_Build_Gold = @"Fuli/buildDiscountPanelForGold";
    /// <summary>
    /// Build折扣-钻石兑换战灵面板
    /// </summary>
    public static string Activity_Build_Diamond_Soul = @"Fuli/buildDiscountPanelForSoul";
    /// <summary>
    /// Build折扣-钻石兑换装备面板
    /// </summary>
    public static string Activity_Build_Diamond_Equip = @"Fuli/buildDiscountPanelForEquip";
    /// <summary>
    /// Build折扣-钻石兑换战灵概率面板
    /// </summary>
    public static string Activity_Build_Rate_Soul = @"Fuli/buildDiscountPanelForSoulRate";
    /// <summary>
    /// 极速竞技场活动面板
    /// </summary>
    public static string Activity_Limit_Arena = @"Fuli/limitCompetitionPanel";
    /// <summary>
    /// 专属兑换场活动面板
    /// </summary>
    public static string Activity_Exclusive_Exchange = @"Fuli/exclusiveExchangePanel";


    /// <summary>
    /// 促销活动-福利活动面板
    /// </summary>
    public static string ActivityPaymentPanel = @"Fuli/disposablePanel";
    /// <summary>
    /// 每日礼包面板
    /// </summary>
    public static string ActPayment_Daily_Recharge_Gift_Panel = @"Fuli/meirilibaoPanel";
    /// <summary>
    /// 首充礼包面板
    /// </summary>
    public static string ActPayment_First_Recharge_Gift_Panel = @"Fuli/shouchonglibaoPanel";
    /// <summary>
    /// These are region variants of the first-recharge gift panel. They are parallel to the _HK and
    /// _RENLEVEL variants of the VIP and login-reward panels.
    /// </summary>
    public static string ActPayment_First_Recharge_Gift_Panel_HK = @"Fuli/shouchonglibaoPanel_HK";
    /// <summary>
    /// Same suffix pattern as VipPanel_HK and VipPanel_RENLEVEL. Each variant is a separate field
    /// and a separate prefab.
    /// </summary>
    public static string ActPayment_First_Recharge_Gift_Panel_RENLEVEL = @"Fuli/shouchonglibaoPanel_RENLEVEL";
    /// <summary>
    /// 超值礼包面板
    /// </summary>
    public static string ActPayment_Over_Recharge_Gift_Panel = @"Fuli/chaozhilibaoPanel";
    /// <summary>
    /// Region variants of the Over_Recharge gift panel, built the same way as the first-recharge
    /// variants above.
    /// </summary>
    public static string ActPayment_Over_Recharge_Gift_Panel_HK = @"Fuli/chaozhilibaoPanel_HK";
    public static string ActPayment_Over_Recharge_Gift_Panel_RENLEVEL = @"Fuli/chaozhilibaoPanel_RENLEVEL";
    /// <summary>
    /// 充值活动面板
    /// </summary>
    public static string ChargeActivityPanel = @"Fuli/chargePanel";
    /// <summary>
    /// 周卡月卡面板
    /// </summary>
    public static string ChargeAct_Week_Month_card = @"Fuli/zhoukayuekaPanel";
    /// <summary>
    /// 成长基金面板
    /// </summary>
    public static string ChargeAct_Grow_Up_Fund = @"Fuli/UPJJPanel";
    /// <summary>
    /// 累计充值面板
    /// </summary>
    public static string ChargeAct_Accumulat_Recharge = @"Fuli/leijichongzhiPanel";
    /// <summary>
    /// 累计充值面板-钻石
    /// </summary>
    public static string ChargeAct_Accumulat_Recharge_Diamond = @"Fuli/leijichongzhiDiamondPanel";
    /// <summary>
    /// 每日充值面板
    /// </summary>
    public static string ChargeAct_Daily_Recharge = @"Fuli/meirichongzhiPanel";
    /// <summary>
    /// 每日充值面板-钻石
    /// </summary>
    public static string ChargeAct_Daily_Recharge_Diamond = @"Fuli/meirichongzhiDiamondPanel";
    /// <summary>
    /// 幸运礼包
    /// </summary>
    public static string ChargeAct_Luck_Gift = @"Fuli/xinyunlibaoPanel";


    /// <summary>
    /// 单笔充值金额面板
    /// </summary>
    public static string SingelRechargePanel = @"Fuli/singelRechargePanel";
    /// <summary>
    /// 单笔充值钻石面板
    /// </summary>
    public static string singelRechargeDiamondPanel = @"Fuli/singelRechargeDiamondPanel";
    /// <summary>
    /// 连续充值面板
    /// </summary>
    public static string ContinuousRechargePanel = @"Fuli/continuousRechargePanel";



    /// <summary>
    /// 嘉年华活动面板
    /// </summary>
    public static string Carnival_Activity_Panel = @"Fuli/CarnivalPanel";
    /// <summary>
    /// 嘉年华-充值面板
    /// </summary>
    public static string CarnivalAct_JiaNianHua_panel = @"Fuli/jianianhuaPanel";
    /// <summary>
    /// 嘉年华-最终大奖面板
    /// </summary>
    public static string CarnivalAct_FinalReward_panel = @"Fuli/zuizhongjiangliPanel";

    /// <summary>
    /// 登陆奖励
    /// </summary>
    public static string Act_Login_Reward_Panel = @"Fuli/LoginRewardPanel";
    /// <summary>
    /// Region variants of the login reward panel. Like the others, they differ from the base path
    /// only by the suffix.
    /// </summary>
    public static string Act_Login_Reward_Panel_HK = @"Fuli/LoginRewardPanel_HK";
    public static string Act_Login_Reward_Panel_RENLEVEL = @"Fuli/LoginRewardPanel_RENLEVEL";

    /// <summary>
    /// The field name and the prefab name differ (LimitRecharge against LimitRewardPanel). When
    /// tracing an asset, search by the string value.
    /// </summary>
    public static string LimitRecharge = @"Fuli/LimitRewardPanel";

    /// <summary>
    /// Uses the _RENLEVEL suffix like the variants above, but has no base or _HK sibling in this
    /// class.
    /// </summary>
    public static string Act_RENLEVEL_FB = @"Fuli/ActivityPanel_RENLEVEL";

    /// <summary>
    /// 外星商店
    /// </summary>
    public static string MainScene_ShopPanel = @"Shangcheng/MainScene_ShopPanel";
    /// <summary>
    /// 黑市
    /// </summary>
    public static string MainScene_BlackShopPanel = @"Shangcheng/MainScene_BlackShopPanel";
    /// <summary>
    /// 竞技场商店
    /// </summary>
    public static string MainScene_AreanShopPanel = @"Shangcheng/MainScene_AreanShopPanel";
    /// <summary>
    /// 星际战争
    /// </summary>
    public static string MainScene_TowerShopPanel = @"Shangcheng/MainScene_TowerShopPanel";
    /// <summary>
    /// 火星科技
    /// </summary>
    public static string MainScene_HuoXingShopPanel = @"Shangcheng/MainScene_huoxingkejiPanel";
    /// <summary>
    /// zhAPrince Shop Morra Shop
    /// </summary>
    public static string MainScene_MorraShopPanel = @"Shangcheng/MainScene_MorraStorePanel";
    /// <summary>
    /// Guild store
    /// </summary>
    public static string MainScene_GuildShopPanel = @"Shangcheng/MainScene_GuildStorePanel";

    //战术手册
    public static string MainScene_TaskPanel = @"Renwu/MainScene_TaskPanel";

    //限时限次任务
    public static string MainScene_DailyTaskPanel = @"Renwu/MainScene_DailyTaskPanel";

    //成就面板
    public static string MainScene_ArchivePanel = @"Renwu/MainScene_ArchivePanel";

    //兵器研究室
    public static string MainScene_JianZaoPanel = @"Jianzao/jianzaoPanel";
    /// <summary>
    /// Shares the Jianzao folder with the panels below.
    /// </summary>
    public static string MainScene_SlotMachine = @"Jianzao/SlotMachinePanel";

    /// <summary>
    /// The three purchase panels are sibling prefabs; only the middle word (one, ten, Vip_one)
    /// tells them apart.
    /// </summary>
    public static string MainScene_PurChaseOne = @"Jianzao/Purchase_onePanel";
    public static string MainScene_PurChaseTen = @"Jianzao/Purchase_tenPanel";
    public static string MainScene_PurChaseVip = @"Jianzao/Purchase_Vip_onePanel";
    /// <summary>
    /// Another Jianzao prefab, listed after the purchase panels.
    /// </summary>
    public static string MainScene_JianZaoRewardPanel = @"Jianzao/RewardItemShow";

    //拳皇模拟器
    public static string MainScene_MORRAPANEL = @"MorraUI/MorraPanel";
    /// <summary>
    /// Shares the MorraUI folder with MainScene_MORRAPANEL. Here the field name and prefab name
    /// match.
    /// </summary>
    public static string MainScene_MORRAPKPANEL = @"MorraUI/MorraPKPanel";
    public static string MainScene_MORRA = @"MorraUI/Morra";

    //邮件
    public static string MainScene_MailPanel = @"Youjian/MainScene_MailPanel";
    /// <summary>
    /// Sits in the Youjian folder beside the mail panel. Its DragItem counterpart is
    /// mailGetAllAttachItem.
    /// </summary>
    public static string MainScene_MailGetAllAttachPanel = @"Youjian/MainScene_MailGetAllAttach";

    //仓库
    public static string MainScene_BagPanel = @"Genaku/genakuPanel";
    /// <summary>
    /// Sibling prefabs of MainScene_BagPanel in the Genaku folder. Field names and prefab names
    /// often differ, so look an asset up by its string.
    /// </summary>
    public static string MainScene_ItemPanel = @"Genaku/daojumianban";
    public static string MainScene_EquipPanel = @"Genaku/zhuangbeimianban";
    public static string MainScene_FrgmentPanel = @"Genaku/bujianmianban";
    public static string MainScene_DrawPanel = @"Genaku/tuzhimianban";
    public static string MainScene_StrongFossilPanel = @"Genaku/StrengthenMaterialPanel";
    public static string MainScene_UseConfirmPanel = @"Genaku/shiyongjiemian";
    public static string MainScene_SellItemPanel = @"Genaku/chushoujiemian";
    public static string MainScene_HeChengConfirmPanel = @"Genaku/hechengjiemian";
    public static string Equip_ResolvePanel = @"Genaku/fenjiemianban";
    public static string MainScene_SellAllDaoJuItems = @"Genaku/ChushouItemPanel";
    public static string MainScene_DrawExchangePanel = @"Genaku/DrawExchangePanel";
    public static string MainScene_StrongFossilExchangePanel = @"Genaku/StrongFossilExchangePanel";

    //极限竞技场
    public static string MainScene_ArenaPanel = @"Jingji/jingjiPanel";
    /// <summary>
    /// Lives in the Jingji folder with the arena panel. ArenaTipPanel and ArenaWinPanel two lines
    /// down point into other folders.
    /// </summary>
    public static string ArenaReportPopWindow = @"Jingji/zhanbaoPanel";
    public static string Arena_Rule_Panel = @"Jingji/rulePanel";
    /// <summary>
    /// Holds the same string as RankTipPanel further down. They are separate fields, so reassigning
    /// one leaves the other unchanged.
    /// </summary>
    public static string ArenaTipPanel = @"Paihangbang/RanktipsPanel";
    /// <summary>
    /// Listed with the arena panels but kept in the EndScene folder, next to TowerWinPanel and
    /// MilitaryWinPanel.
    /// </summary>
    public static string ArenaWinPanel = @"EndScene/jingjiWinPanelV2";
    public static string RankLevelUpTipsPanel = @"Jingji/rankLevelUpTipsPanel";

    //战术手册 与 个人信息
    public static string SoulTipPanel = @"Jiniang/SoultipsPanel";
    /// <summary>
    /// Listed next to SoulTipPanel but kept in its own QuickBeStrong folder.
    /// </summary>
    public static string QuickBeStrongPanel = @"QuickBeStrong/QuickBeStrongPanel";

    //兵种
    public static string MainScene_SoulPanel = @"Jiniang/jiniangjiemian";
    /// <summary>
    /// These Jiniang entries are siblings of MainScene_SoulPanel. Several field names describe a
    /// role while the prefab names differ from them.
    /// </summary>
    public static string MainScene_HeroDetailPanel = @"Jiniang/jiniangshuxingjiemian";
    public static string MainScene_UpgradeEquipPanel = @"Jiniang/zhuangbeiqianghuav2";
    public static string MainScene_UpdateEquipConfimPanel = @"Jiniang/qianghuachenggong";
    public static string MainScene_ReplaceEquipPanel = @"Jiniang/tihuan";
    public static string NextSkillTipsPanel = @"Jiniang/tipsSkill";
    public static string UpgradeConfirm = @"Jiniang/jinjietishi";
    public static string UpgradeConfirmResult = @"Jiniang/jinjiechenggong";
    public static string ReformConfirmResult = @"Jiniang/gaizaochenggong";
    /// <summary>
    /// These two live in the FXV2 folder and differ only by the Res suffix. They sit among Jiniang
    /// panels in the list.
    /// </summary>
    public static string GetSoulResPath = @"FXV2/GetSoulRes";
    public static string GetSoulPath = @"FXV2/GetSoul";
    public static string OriginPanel = @"Jiniang/huodetujin";
    public static string GetSoulOriginPanel = @"Jiniang/GetSoulOriginPanel";
    /// <summary>
    /// Unlike the other Jiniang entries here, this one starts with UI/.
    /// </summary>
    public static string JiNengSoulOriginItem = @"UI/Jiniang/JinengSoulOriginItem";

    //母舰
    public static string MainScene_mMotherShipInitPanel = @"Mujian/mujianjiemian";
    /// <summary>
    /// Most Mujian entries nest one level deeper, in Mujian/mujian, while the skill panel uses
    /// Mujian/jineng.
    /// </summary>
    public static string MainScene_mCurMotherShipPanel = @"Mujian/mujian/mujian";
    public static string MainScene_shipSkillSlotUnLockPanel = @"Mujian/mujian/unlockingTipsPanel";
    public static string MainScene_shipUpdateConditionPanel = @"Mujian/mujian/shipSkillUpPanel";
    public static string MainScene_mMotherShipSkillPanel = @"Mujian/jineng/mujianjineng";
    public static string MainScene_zhuangBeiPanel = @"Mujian/mujian/mujianzhuangpeiPanel";
    public static string MainScene_zhidaoPanel = @"Mujian/mujian/mujianzhizaoPanel";
    public static string MainScene_singleMuJianPanel = @"Mujian/mujian/hechengTipsPanel";
    public static string MainScene_ShipEquipUsePanel = @"Mujian/mujian/mujianzhuangbeitipsPanel";
    public static string ShipBuffTipPanel = @"Mujian/mujian/shipBUffTipsPanel";
    public static string ShipRepairPanel = @"Mujian/mujian/repairTipsPanel";
    /// <summary>
    /// Starts with UI/, unlike its Mujian neighbours. CarrierIllustratedPanel on the next line does
    /// not.
    /// </summary>
    public static string CarrierBattleRulePanel = @"UI/Mujian/mujian/CarrierBattleRule";
    public static string CarrierIllustratedPanel = @"Mujian/mujian/CarrierIllustrated";
    public static string ShipSkillLevelUpPanel = @"Mujian/shipSkillLevelUpPanel";
    public static string ShipEquipClassDragItem = @"UI/Mujian/shipequipclass";
    /// <summary>
    /// Listed at the end of the Mujian group, but its path points into the BattleScene folder.
    /// </summary>
    public static string BattlePanel = @"BattleScene/BattlePanel";

    //战役系统
    public static string FuBenInitPanel = @"BattleScene/BATTLE_ECTYPEPanel";
    /// <summary>
    /// The Ectype panels nest under BattleScene/Ectype. FuBenInitPanel sits one level up.
    /// </summary>
    public static string EctypeChallegePanel = @"BattleScene/Ectype/EctypeChallengePanel";
    public static string FocusOnGooglePlayPanel = @"BattleScene/Ectype/FocusOnGooglePlayPanel";

    //活动副本系统
    public static string EventInitShowPanel = @"BattleScene/BATTLE_EVENTPanel";
    /// <summary>
    /// The three event challenge panels differ only by the trailing digit 1, 2 or 3.
    /// </summary>
    public static string EventChallengPanel1 = @"BattleScene/Event/EventChallengPanel1";
    public static string EventChallengPanel2 = @"BattleScene/Event/EventChallengPanel2";
    public static string EventChallengPanel3 = @"BattleScene/Event/EventChallengPanel3";

    /// <summary>
    /// A single prefab directly in the BattleScene folder.
    /// </summary>
    public static string BoxRewardTipsPanel = @"BattleScene/BoxRewardTipsPanel";

    /// <summary>
    /// SweepPanel and SweepPanelV2 are both kept. Which one a caller uses depends only on the field
    /// it reads.
    /// </summary>
    public static string SweepPanel = @"BattleScene/SweepPanel/SweepPanel";
    public static string SweepPanelV2 = @"BattleScene/SweepPanel/SweepPanelV2";
    public static string SweepResultPanel = @"BattleScene/SweepPanel/SweepRewardPanel";

    //星际系统
    public static string TowerInitShowPanel = @"BattleScene/BATTLE_TOWERPanel";
    /// <summary>
    /// The folder is BattleScene/Tower, and Batetele is spelled the same way in both the field name
    /// and the prefab name.
    /// </summary>
    public static string BatteleScene_AreanUnitReport = @"BattleScene/Tower/BatteleScene_AreanUnitReport";
    /// <summary>
    /// Kept in EndScene beside the other win panels.
    /// </summary>
    public static string TowerWinPanel = @"EndScene/TowerWinPanelV2";

    //远征系统
    public static string ExpeditionPanel = @"BattleScene/expeditionPanel";
    public static string ExpeditionReadyPanel = @"BattleScene/expeditionSelectPanel";
    /// <summary>
    /// Holds the same path as MainScene_SoulPanel, so the expedition hero choice and the soul
    /// screen name one prefab through two separate fields.
    /// </summary>
    public static string ExpeditionChooseHeroPanel = @"Jiniang/jiniangjiemian";
    /// <summary>
    /// Shares the BattleScene folder with the other expedition panels.
    /// </summary>
    public static string ExpeditionGoBackPanel = @"BattleScene/expeditionGoBack";

    //图鉴系统
    public static string BookPanel = @"Tujian/tujianPanel";
    /// <summary>
    /// These Tujian panels are siblings of BookPanel. The field names repeat the prefab names after
    /// the underscore.
    /// </summary>
    public static string BookPanel_gedouPanel = @"Tujian/gedouPanel";
    public static string BookPanel_tujiPanel = @"Tujian/tujiPanel";
    public static string BookPanel_zhuangjiaPanel = @"Tujian/zhuangjiaPanel";
    public static string BookPanel_duanchengPanel = @"Tujian/duanchengPanel";

    public static string BookPanel_shejiPanel = @"Tujian/shejiPanel";
    public static string BookPanel_jujiPanel = @"Tujian/jujiPanel";

    /// <summary>
    /// The two detail panels also sit in the Tujian folder. Their field names describe roles that
    /// their prefab names do not share.
    /// </summary>
    public static string BookSoulDetialPanel = @"Tujian/rolePanel";
    public static string BookSoulBreatkDetialPanel = @"Tujian/photograpPanel";

    // 好友系统
    public static string FriendPanel = @"Friend/friendPanel";
    /// <summary>
    /// Child panels of FriendPanel in the Friend folder.
    /// </summary>
    public static string FriendPanel_FriendListPanel = @"Friend/myfriendPanel";
    public static string FriendPanel_ApplyFriendPanel = @"Friend/makefriendPanel";
    public static string FriendPanel_AddFriendPanel = @"Friend/haoyoushengqingPanel";
    public static string FriendPanel_SearchFriendPanel = @"Friend/findPanel";
    public static string FriendPanel_FriendInfoPanel = @"Friend/chatList";

    /// <summary>
    /// Rank panels share the Paihangbang folder. The RanktipsPanel prefab under RankTipPanel is
    /// also reached through ArenaTipPanel.
    /// </summary>
    public static string RankPanel = @"Paihangbang/paihangjiemian";
    public static string RankPanel_RealTimePanel = @"Paihangbang/jingjishishiPanel";
    public static string RankPanel_MeiRiPanel = @"Paihangbang/jingjimeiriPanel";
    public static string RankPanel_ZongZhanLi = @"Paihangbang/zongZhanLi";
    public static string RankPanel_JiNiangZongXingShu = @"Paihangbang/jiNiangXingShu";
    public static string RankPanel_GuildLevel = @"Paihangbang/guildLevelRank";
    public static string RankPanel_GuildCrystal = @"Paihangbang/guildCrystalRank";
    /// <summary>
    /// Same string as ArenaTipPanel above.
    /// </summary>
    public static string RankTipPanel = @"Paihangbang/RanktipsPanel";

    /// <summary>
    /// Most guild entries use the Guild folder. Guild_Res_Def_Panel uses lower-case prefab naming,
    /// and the res war entries point into guild_res_war.
    /// </summary>
    public static string GuildPanel = @"Guild/GuildPanel";
    public static string Guild_noJoin_Panel = @"Guild/Guild_noJoin_Panel";
    public static string Guild_Join_Panel = @"Guild/Guild_Join_Panel";
    public static string Guild_mine_Panel = @"Guild/Guild_mine_Panel";
    public static string Guild_Activity_Panel = @"Guild/Guild_Activity_Panel";
    public static string Guild_Message_Panel = @"Guild/Guild_Message_Panel";
    public static string Guild_Res_Def_Panel = @"Guild/guild_def_pan";
    public static string Guild_Create_Panel = @"Guild/Guild_Create_Panel";
    /// <summary>
    /// Holds the same path as Guild_Activity_Panel, so donate and activity name one prefab.
    /// Changing either field on its own splits them.
    /// </summary>
    public static string Guild_Donate_Panel = @"Guild/Guild_Activity_Panel";
    public static string Guild_guanli_Panel = @"Guild/Guild_guanli_Panel";
    public static string Guild_Member_Panel = @"Guild/Guild_Member_Panel";
    public static string Guild_Member_Info_Panel = @"Guild/roleDetailsPanel";
    public static string Guild_RandomList_Panel = @"Guild/randomGuildPanel";
    public static string Guild_Invite_Panel = @"Guild/guildInvitePanel";
    public static string Guild_Search_Result_Panel = @"Guild/seekGuildPanel";
    public static string Guild_Emblem_Panel = @"Guild/huizhangPanel";
    /// <summary>
    /// The resource war panels use their own guild_res_war folder rather than Guild.
    /// </summary>
    public static string Guild_Res_War_Panel = @"guild_res_war/guild_res_war_pan1";
    public static string Guild_Res_War_Info_Panel = @"guild_res_war/guild_atc_pan";
    public static string Guild_Res_War_Choose_Hero_Panel = @"guild_res_war/guild_res_war_heroSelect";
    public static string Guild_Member_Operate_panel = @"Guild/OperateListPanel";

    // military
    public static string MilitarySelectPanel = @"Military/MilitarySelectPanel";
    /// <summary>
    /// Military panels share one folder. Only MilitaryWinPanel and MilitaryBattleRule below point
    /// elsewhere or add a UI/ prefix.
    /// </summary>
    public static string MilitaryMainPanel = @"Military/MilitaryMainPanel";
    public static string MilitaryRegulationPanel = @"Military/MilitaryRegulationPanel";
    public static string MilitarySelectPkHeroPanel = @"Military/MilitarySelectPkHeroPanel";
    public static string MilitaryTipsPanel = @"Military/MilitaryTipsPanel";
    public static string MilitaryRankPanel = @"Military/MilitaryRankPanel";
    /// <summary>
    /// Kept in EndScene with the other win panels, not in the Military folder.
    /// </summary>
    public static string MilitaryWinPanel = @"EndScene/MilitaryWinPanel";
    /// <summary>
    /// Starts with UI/, unlike the other Military entries.
    /// </summary>
    public static string MilitaryBattleRule = @"UI/Military/MilitaryBattleRule";

    /// <summary>
    /// 个性化头像
    /// </summary>
    public static string HeadPortraitPanel = @"UI/Gerenshezhi/touxiangtiaoK";

    /// <summary>
    /// 激活码
    /// </summary>
    public static string JiHuoMaPanel = @"UI/LoginPanel/jihuoma";

    /// <summary>
    /// v2通用二次确认面板
    /// </summary>
    public static string ConfirmPanelV2 = @"UI/PublicPanel/ConfirmPanelV2";
    /// <summary>
    /// Sits one level deeper than ConfirmPanelV2, in UI/PublicPanel/inputTip.
    /// </summary>
    public static string ComInputPanel = @"UI/PublicPanel/inputTip/comInputPan";

    /// <summary>
    /// This path equals DragItem.commonPrePath followed by /tipsPanel, written out in full rather
    /// than built from that field.
    /// </summary>
    public static string TipsPanel = @"UI/DragItem/Public/tipsPanel";
    /// <summary>
    /// Another UI/PublicPanel entry, written with the full folder included.
    /// </summary>
    public static string CommonReadyQuit = @"UI/PublicPanel/common_readyQuit";
    /// <summary>
    /// A separate prefab from TipsPanel above, kept in the LoginPanel folder and written without a
    /// UI/ prefix.
    /// </summary>
    public static string TipsPanelLogin = @"LoginPanel/TipsPanel";

    /// <summary>
    /// Also in UI/PublicPanel, written with its full path like ConfirmPanelV2.
    /// </summary>
    public static string AchievementTipsPanel = @"UI/PublicPanel/AchievementTipsPanel";

    /// <summary>
    /// Points into UI/MainUI, while MainScene_MainUI names the MainUI folder with no UI/ in front.
    /// </summary>
    public static string UseEnergyPanel = @"UI/MainUI/UseEnergyPanel";

    /// <summary>
    /// Another full-path entry in UI/PublicPanel.
    /// </summary>
    public static string TipsSecretary = @"UI/PublicPanel/TipsSecretary";

    /// <summary>
    /// Equals UI/ followed by NextSkillTipsPanel's string. Both fields name one prefab, in the two
    /// path forms used across this class.
    /// </summary>
    public static string TipsSkill = @"UI/Jiniang/tipsSkill";

    #endregion

    #region [战斗系统路径]

    /// <summary>
    /// Battle preparation panels use the ReadyFightScene folder. Several of them, like
    /// SelectHeroPanel below, point at a V2 prefab.
    /// </summary>
    public static string ChangeGirlPanel = @"ReadyFightScene/ChangeGirl";

    #region [战术手册]
    /// <summary>
    /// The field name has no V2, but the prefab it names is SelectHeroPanelV2.
    /// </summary>
    public static string SelectHeroPanel = @"ReadyFightScene/SelectHeroPanelV2";
    #endregion

    #region [母舰对战功能]
    /// <summary>
    /// Shares the ReadyFightScene folder with the two panels that follow.
    /// </summary>
    public static string CarrierBattleResultsPanel = @"ReadyFightScene/CarrierBattleResultsPanel";
    public static string SelectMotherShipPanel = @"ReadyFightScene/SelectMotherShipPanelV2";
    public static string Towerp_zhuzhanPanel = @"ReadyFightScene/Towerp_zhuzhanPanel";
    /// <summary>
    /// Equals battlePanelPath followed by /ReadyFightScene/TowerTipsPanel, written out in full. Its
    /// neighbours in this group leave out the battle/UI part.
    /// </summary>
    public static string TowerTipsPanel = @"battle/UI/ReadyFightScene/TowerTipsPanel";
    #endregion

    #region [防御矩阵]
    /// <summary>
    /// Like SelectHeroPanel, this points at a V2 prefab while the field name carries no version.
    /// </summary>
    public static string ToSaveDefendMatrix_SelectHerosPanel = @"ReadyFightScene/ToSaveDefendMatrix_SelectHerosPanelV2";
    #endregion

    #region [母舰对战]
    /// <summary>
    /// Listed with the battle paths but kept in the Mujian/mujian folder of the carrier screens.
    /// </summary>
    public static string ShipBattlePanel = @"Mujian/mujian/shipBattlePanel";
    #endregion

    /// <summary>
    /// These in-fight panels share the FightScene folder. Two of them point at V2 prefabs.
    /// </summary>
    public static string FightControlPanel = @"FightScene/FightControlPanelV2";
    public static string MotherShipPanel = @"FightScene/MotherShipPanelV2";
    public static string ReadyToCarrierBattleInfoPanel = @"FightScene/ReadyToCarrierBattleInfoPanel";

    /// <summary>
    /// WinPanel and LosePanel point at V2 prefabs in EndScene. WinLihuiPanel has no version suffix.
    /// </summary>
    public static string WinPanel = @"EndScene/WinPanelV2";
    public static string WinLihuiPanel = @"EndScene/WinLihuiPanel";
    public static string LosePanel = @"EndScene/LosePanelV2";

    //战役(关卡对白)
    public static string BatteleDialogPanel = @"BattleScene/Boss_dialog";

    //军团战(副本)
    public static string GuildResWarFightPanel = @"GuildBattle/GuildFightPanel";
    /// <summary>
    /// Shares the GuildBattle folder with GuildResWarFightPanel but uses lower-case prefab naming.
    /// </summary>
    public static string GuildResWarResultPanel = @"GuildBattle/guild_res_war_results";

    // boss系统
    public static string BossFightPanelV2 = @"boss/BossFightPanelV2";
    /// <summary>
    /// Boss entries share the boss folder. Several prefab names, such as shiqi, choujiangPanel and
    /// jiesu, do not match their field names.
    /// </summary>
    public static string BossSelectHeroPanelV2 = @"boss/BossSelectHeroPanelV2";
    public static string BossRulePanel = @"boss/BossRulePanel";
    public static string BossBuyMoralePanel = @"boss/shiqi";
    public static string BossAwardPanel = @"boss/choujiangPanel";
    public static string BossTimePanel = @"boss/BossTimePanel";
    public static string BossOverPanel = @"boss/jiesu";
    public static string BossLotteryPanel = @"boss/BossLotteryPanel";
    public static string BossTalkDialogPanel = @"boss/BossTalkDialogPanel";
    public static string BossRankPanel = @"boss/BossRankPanel";
    public static string BossLotteryDescPanel = @"boss/BossLotteryDescPanel";
    public static string BossWeakenPanel = @"boss/BossWeakenPanel";

    /// <summary>
    /// The three guide prompts shown during battle sit in the Fguide folder. The tutorial panels
    /// below use a separate Guide folder.
    /// </summary>
    public static string BatteleGuideTipPanel = @"Fguide/guide_panelBig";
    public static string BatteleGuideMotherShipSkillPanel = @"Fguide/motherShipSkillGuide";
    public static string BattleGetSoulPanel = @"Fguide/tishikuang";

    #endregion

    #region [教程][路径]
    /// <summary>
    /// The tutorial panels share the Guide folder. Here field names and prefab names match.
    /// </summary>
    public static string GuideTipPanel = @"Guide/GuideTipPanel";
    public static string GuideCLICKPanel = @"Guide/GuideClickPanel";
    public static string SkipGuidePanel = @"Guide/SkipGuidePanel";
    #endregion

    /// <summary>
    /// 获得Panel层级
    /// </summary>
    /// <param name="panelId"></param>
    /// <returns></returns>
    public static int   GetLayer(PANEL_ID panelId)
    {
        // Ranges are checked in ascending PANEL_ID order, so each branch relies on the earlier
        // ones having failed. Ids below Layer100 (the screens) take the bottom entry, ids below
        // Layer250 (their tabs, the money bar, VIP) take Layer[1], ids below Layer300 take Layer[2],
        // and ids up to and including StartFightPanel take the EUILayer.Extra entry. Reordering the
        // enum or these checks moves panels between layers.
        if (panelId < PANEL_ID.Layer100)
           return Layer[(int)EUILayer.Bottom];

        else if (panelId < PANEL_ID.Layer250)
            return Layer[1];

        else if (panelId < PANEL_ID.Layer300)
            return Layer[2];

        else if (panelId <= PANEL_ID.StartFightPanel)
            return Layer[(int)EUILayer.Extra];

        // Any id above StartFightPanel gets no layer and returns int.MinValue. Callers such as IsSameLayer
        // treat that value as the "no layer" marker.
        return int.MinValue;
    }

    /// <summary>
    /// Returns true when GetLayer gives both ids the same value. For example, two ids between
    /// Layer100 and Layer250 both map to Layer[1], which is 200, and compare equal. An id in that
    /// range and one between Layer250 and Layer300 give 200 against 250 and return false.
    /// </summary>
    public static bool IsSameLayer(PANEL_ID id1, PANEL_ID id2)
    {
        // An id above StartFightPanel gets int.MinValue here. The error is only logged, and the
        // method goes on to compare.
        int oldLayer = UI.GetLayer(id1);
        if (oldLayer == int.MinValue)
            Debug.LogError("this ?!");

        // Same check for the second id. If both ids are above StartFightPanel, both values are
        // int.MinValue, so the comparison below returns true after two error logs.
        int newLyaer = UI.GetLayer(id2);
        if (newLyaer == int.MinValue)
            Debug.LogError("this ?!");

        // Only the layer values are compared, not the ids. Two different panels on one layer give
        // true, and the same id passed twice gives true.
        if (oldLayer == newLyaer)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Returns false for the five fight-related scenes listed and true for every other SceneId. Any
    /// scene id not named in the check counts as a system scene by default.
    /// </summary>
    public static bool IsSystemScene(SceneId sceneId)
    {
        // Each test compares against one enum member. A scene not in this list falls through to
        // the true result below.
        if (SceneId.ReadyFightScene == sceneId
            || SceneId.FightScene == sceneId
            || SceneId.EndScene == sceneId
            || SceneId.BossReadyFightScene == sceneId
            || SceneId.GuildReadyFightScene == sceneId)
            return false;
        return true;
    }



    /// <summary>
    /// Paths of the smaller prefabs used as entries inside panels. Some entries are bare names
    /// meant to go with commonPrePath, prePath or battlePrePath, while others already carry a
    /// folder or the full UI/ prefix.
    /// </summary>
    public class DragItem
    {
        /// <summary>
        /// Equals prePath followed by /Public. The outer TipsPanel string also starts with this
        /// text.
        /// </summary>
        public static string commonPrePath = @"UI/DragItem/Public";
        /// <summary>
        /// The field name is spelled Panle while the prefab string ends in Panel. This entry has no
        /// folder segment.
        /// </summary>
        public static string MilitaryArrWinItemPanle = "MilitaryArrWinItemPanel";
        /// <summary>
        /// These three drop-item entries are bare prefab names. The two daojukuang strings after
        /// them, suipian and Level, are short bare names as well.
        /// </summary>
        public static string daojukuang_list = @"DropItemPanelListGrid";
        public static string daojukuang_list_v2 = @"DropItemPanelListGridV2";
        public static string daojukuang = @"DropItemGridTiny";
        public static string daojukuang_suipian = @"suipian";
        public static string daojukuang_level = @"Level";
        /// <summary>
        /// Points into LoginPanel, while its neighbours in this class carry either no folder or a
        /// UI/DragItem base.
        /// </summary>
        public static string buttonTagItem = @"LoginPanel/ButtonTagItem";
        /// <summary>
        /// Root text for the DragItem entries. commonPrePath and preBattleScenePath below extend it
        /// with one more folder each.
        /// </summary>
        public static string prePath = @"UI/DragItem";
        /// <summary>
        /// Equals prePath followed by /BattleScene.
        /// </summary>
        public static string preBattleScenePath = @"UI/DragItem/BattleScene";
        /// <summary>
        /// VIP rows and icons sit under VipPanel, spelled with a different case from the outer
        /// VIPPanel entries.
        /// </summary>
        public static string vipPanel_dropItemRow = @"VipPanel/itemRow";
        public static string vipPanel_dropItem = @"VipPanel/itemIcon";
        /// <summary>
        /// Region variants of the VIP item icon, named with the same _HK and _RENLEVEL suffixes as
        /// the outer VIP panels.
        /// </summary>
        public static string vipPanel_dropItem_HK = @"VipPanel/itemIcon_HK";
        public static string vipPanel_dropItem_RENLEVEL = @"VipPanel/itemIcon_RENLEVEL";
        public static string vipPanel_desc = @"VipPanel/vip_privilege";

        /// <summary>
        /// The folder is written fuli here and Fuli in the outer class and in later DragItem
        /// entries. The spellings are kept as they appear.
        /// </summary>
        public static string wealUnitPanel = @"fuli/jijin/wealUnitPanel";
        public static string aledayBugPanel = @"fuli/jijin/lingquJJ";
        public static string goumaiJJ = @"fuli/jijin/goumaiJJ";

        //奖励活动
        public static string Bonus_OnlineGiftItem = @"UI/Fuli/bonus_onlineGiftItem";
        public static string Bonus_SevenDaysItem = @"UI/Fuli/Bonus_SevenDaysItem";
        public static string Bonus_LevelUpItem = @"UI/Fuli/Bonus_LevelUpItem";


        /// <summary>
        /// 促销活动-福利活动Item
        /// </summary>
        public static string actExpenseGift = @"UI/Fuli/ActExpenseGiftItemPanel";
        /// <summary>
        /// These promotion items also carry the full UI/Fuli prefix.
        /// </summary>
        public static string actLimitedBuyItem = @"UI/Fuli/LimitedBuyItem";
        public static string actLimitedTimeExchangeItem = @"UI/Fuli/timeExchangePanelItem";
        public static string actRechargeAndExpenseGiftItem = @"UI/Fuli/ActRechargeGiftItemPanel";
        public static string actExclusiveExchangeItem = @"UI/Fuli/exclusiveExchangePanelItem";
        /// <summary>
        /// 充值活动-Item
        /// </summary>
        public static string growUpFund = @"UI/Fuli/growUpFundItem";
        /// <summary>
        /// Each recharge item has a Diamond sibling whose string adds that word, matching the
        /// Diamond panels in the outer class.
        /// </summary>
        public static string dailyRecharge = @"UI/Fuli/dailyRechargeItem";
        public static string dailyRechargeDiamond = @"UI/Fuli/dailyRechargeItemDiamond";
        public static string accumulativeRecharge = @"UI/Fuli/accumulativeRechargeItem";
        public static string accumulativeRechargeDiamond = @"UI/Fuli/accumulativeRechargeDiamondItem";
        /// <summary>
        /// 单笔充值-Item
        /// </summary>
        public static string singelRechargeItem = @"UI/Fuli/singelRechargeItem";
        /// <summary>
        /// Diamond sibling of singelRechargeItem, spelled the same way.
        /// </summary>
        public static string singelRechargeDiamondItem = @"UI/Fuli/singelRechargeDiamondItem";



        /// <summary>
        /// 嘉年华-Item
        /// </summary>
        public static string carnivalRewardItem = @"UI/Fuli/CarnivalRewardItem";
        /// <summary>
        /// The field name says carnival, but the prefab name matches the outer
        /// CarnivalAct_FinalReward_panel's prefab stem.
        /// </summary>
        public static string carnivalFinalRewardItem = @"UI/Fuli/zuizhongjiangliItem";

        /// <summary>
        /// Server list entries sit in the LoginPanel folder with no UI/ prefix.
        /// </summary>
        public static string CurServerGroupUnit = @"LoginPanel/CurServerGroupUnit";
        public static string CurServerUnit = @"LoginPanel/CurServerUnit";

        //商店系统
        public static string blackStoreItem_shu = @"shangcheng/blackStoreItem_shu";
        public static string blackStoreItem = @"shangcheng/blackStoreItem";
        public static string arenaStoreItem_shu = @"shangcheng/arenaStoreItem_shu";
        public static string arenaStoreItem = @"shangcheng/arenaStoreItem";
        public static string towerStoreItem_shu = @"shangcheng/towerStoreItem_shu";
        public static string towerStoreItem = @"shangcheng/towerStoreItem";
        public static string huoxingkejiStoreItem_shu = @"shangcheng/huoxingkejiStoreItem_shu";
        public static string huoxingkejiStoreItem = @"shangcheng/huoxingkejiStoreItem";
		/// <summary>
		/// Same shangcheng folder as the store items around it.
		/// </summary>
		public static string morraStoreItem = @"shangcheng/morraStoreItem";
        public static string guildStoreItem = @"shangcheng/guildStoreItem";
        //战术手册
        public static string DailyTaskItem = @"renwutiao/DailyTaskItem";

        //成就面板
        public static string ArchiveItem = @"renwutiao/ArchiveItem";

        /// <summary>
        /// Mail items start with UI/Youjian, while the outer mail panels use Youjian with no UI/ in
        /// front.
        /// </summary>
        public static string mailItem = @"UI/Youjian/mailItem";
        public static string mailGetAllAttachItem = @"UI/Youjian/mailGetAllAttachItem";

        //仓库道具Item 装备Item 部件Item 图纸Item归一道具格子
        public static string daojuItem_row = @"genaku/huoxingkeji/Grid";
        /// <summary>
        /// The four grid items share the genaku folder. Field names and prefab names differ for
        /// each.
        /// </summary>
        public static string daojuItem = @"genaku/daoju_item";
        public static string zhuangbeiItem = @"genaku/equip_item";
        public static string buJianItem = @"genaku/bujian_item";
        public static string tuzhiItem = @"genaku/tuzhi_item";

        //Arena
        public static string ArenaScene_ArenaUnit = @"jingji/duishou";

        //英雄与战术手册
        public static string mSoulSkillGrid = @"jiniang/jineng";
        /// <summary>
        /// Shares the jiniang folder with mSoulSkillGrid.
        /// </summary>
        public static string mSoulJingYanYaoShui = @"jiniang/JingYanYaoShuiItem";
        public static string mSoulEquipReplaceItem = @"jiniang/equipReplaceItem";

        //母舰
        public static string ShipShowGrid = @"Mujian/mujianShowLihui";
        /// <summary>
        /// The ship entries split between Mujian and MujianEquip. Several come in row and cell
        /// pairs, such as ShipSkillGridRow and ShipSkillGrid.
        /// </summary>
        public static string ShipSkillGridRow = @"Mujian/heng1";
        public static string ShipSkillGrid = @"Mujian/mujianjineng";
        public static string ShipGrid = @"Mujian/mujianLihui";
        public static string ShipSkillDetailGridRow = @"Mujian/Grid";
        public static string ShipSkillDetailGrid = @"Mujian/shipSkillK";
        public static string ShipEquipDeBuffGrid = @"Mujian/shipDebuff";
        public static string ShipEquipDeBuffGridTip = @"Mujian/shipBuffData";
        /// <summary>
        /// The ShipEquipItem family shares one stem, and the suffixes HeCheng, Arrow and Num mark
        /// the variants.
        /// </summary>
        public static string ShipEquipItem = @"MujianEquip/ShipEquipItem";
        public static string ShipEquipItemSelect = @"MujianEquip/ShipEquipSelectGrid";
        public static string ShipEquipItem_HeCheng = @"MujianEquip/ShipEquipItem_HeCheng";
        public static string ShipEquipItem_Arrow = @"MujianEquip/ShipEquipItem_Arrow";
        public static string ShipEquipItem_Num = @"MujianEquip/ShipEquipItem_Num";

        #region [战役系统]
        /// <summary>
        /// The lock-enemy, line and select entries use a Battle folder. The chapter and level
        /// prefabs use BattleScene.
        /// </summary>
        public static string BattleScene_Lock_EnemyPrefab = @"Battle/lockenemy";
        public static string BattleScene_ECTYPE_ChapterPrefab = @"BattleScene/BattleScene_ECTYPE_ChapterPrefab";
        public static string BattleScene_ECTYPE_LevelPrefab = @"BattleScene/BattleScene_ECTYPE_LevelPrefab";
        public static string BattleScene_ECTYPE_LinePrefab = @"Battle/Ectype_Line";
        public static string BattleScene_Ectype_Line_TurnGreyPrefab = @"Battle/Ectype_Line_TurnGrey";
        public static string BattleScene_ECTYPE_commonPrefab = @"Battle/BattleScene_ECTYPE_commonPrefab";
        public static string BattleScene_ECTYPE_elitePrefab = @"Battle/BattleScene_ECTYPE_elitePrefab";
        public static string BattleScene_ECTYPE_bossPrefab = @"Battle/BattleScene_ECTYPE_bossPrefab";
        /// <summary>
        /// The field name is written in upper case, unlike its neighbours. The string itself
        /// follows the same Battle/ form.
        /// </summary>
        public static string BATTLESCENE_SELECT_PREFAB= @"Battle/Battle_Select";


        ///活动副本系统
        public static string BattleScene_EVENT_ChapterPrefab = @"BattleScene/BattleScene_EVENT_ChapterPrefab";

        //扫荡面板
        public static string saoDangIndexTitlePanel = @"BattleScene/SweepPanel/saoDangReward";
        /// <summary>
        /// The four sweep entries sit in BattleScene/SweepPanel, the same folder as the outer sweep
        /// panels. Content entries pair with title entries.
        /// </summary>
        public static string saoDangContentPanel = @"BattleScene/SweepPanel/saoDangRewardContent";
        public static string saoDangExRewardTitlePanel = @"BattleScene/SweepPanel/saoDangAddReward";
        public static string saoDangExRewardContentPanel = @"BattleScene/SweepPanel/saoDangAddRewardCotent";

        //星际系统
        public static string BattleScene_TOWER_LevelPrefab = @"BattleScene/BattleScene_TOWER_LevelPrefab";
        /// <summary>
        /// Sits directly in BattleScene, beside the tower level prefab.
        /// </summary>
        public static string BattleScene_TOWER_GetEventPanel = @"BattleScene/Tower_random_event";

        //远征系统
        public static string BattleScene_EXPEDITION_ItemPrefab = @"BattleScene/ExpeditionItem";

        #endregion

        //Book
        public static string bookItem_row = @"tujian/Grid";
        /// <summary>
        /// Pairs with bookItem_row, both in the tujian folder.
        /// </summary>
        public static string bookItem = @"tujian/tujianK";

        /// <summary>
        /// Written as Fuli/qiandao, the same folder as the outer sign-in panel.
        /// </summary>
        public static string signItem = @"Fuli/qiandao/qiandaokuang";

        /// <summary>
        /// The chat bars share the ChatPanel folder with the outer ChatPanel prefab.
        /// </summary>
        public static string chatItem = @"ChatPanel/ChatBar";
        public static string chatBarMini = @"ChatPanel/ChatBarMini";
        public static string top_chat_Item = @"ChatPanel/Top_Chat_Item";

        /// <summary>
        /// Friend list entries share the Friend folder. Each field name differs from its prefab
        /// name.
        /// </summary>
        public static string friendListItem = @"Friend/friendList";
        public static string applyFriendListItem = @"Friend/clearList";
        public static string addFriendListItem = @"Friend/applicationList";
        /// <summary>
        /// The rank entries use paihangbang, in lower case, unlike the outer Paihangbang folder.
        /// </summary>
        public static string rankItem = @"paihangbang/paihangtiao";
        public static string guildRankItem = @"paihangbang/guildRankBar";

        /// <summary>
        /// Same jiniang folder as the soul grid entries above.
        /// </summary>
        public static string originItem = @"jiniang/originItem";

        #region [战斗系统路径]

        /// <summary>
        /// Equals battlePanelPath followed by /DragItem. Joined with a slash and
        /// ReadyFightScene_HeroGrid, it gives battle/UI/DragItem/ReadyFightScene_HeroGridV2.
        /// </summary>
        public static string battlePrePath = @"battle/UI/DragItem";
        /// <summary>
        /// Bare prefab names that carry no folder. The field names for the grids leave out the V2
        /// that their strings end with.
        /// </summary>
        public static string ReadyFightScene_HeroGrid = @"ReadyFightScene_HeroGridV2";
        public static string ReadyFightScene_MotherShipGrid = @"ReadyFightScene_MotherShipGridV2";
        public static string EndScene_Arena_mSoulGird = @"ArenaScene_Fomation_LevelUnit";
        public static string EndScene_mSoulGird = @"Fomation_LevelUnit";
        /// <summary>
        /// The field name says empty item, while the string is a bare tujian-style prefab name.
        /// </summary>
        public static string EndScene_mSoulEmptyItem = @"tujianK2";
        public static string SoulInfoItem = @"soul_info";
        public static string SoulEnemyInfoItem = @"soul_enemy_info";
        public static string ReadyFightScene_ZhuZhengSoulGrid = @"ReadyFightScene_ZhuZhengSoulGrid";

        /// <summary>
        /// Another bare name, alongside the other battle entries that carry no folder.
        /// </summary>
        public static string ReadyFightScene_SimpleSoulUnit = @"SimpleSoul";
        #endregion

        //Guild
        public static string guildListItem = @"gonghui/guild";
        /// <summary>
        /// Guild entries share the gonghui folder, not the Guild folder of the outer panels.
        /// </summary>
        public static string memberListItem = @"gonghui/chengyuanlist";
        public static string messageListItem = @"gonghui/messager";

        // taotai
        public static string GuildResWarDefItem = @"gonghui/GuildResWarDefItem";
        /// <summary>
        /// The resource war items share the gonghui folder with GuildResWarDefItem. Each differs by
        /// the middle word of its name.
        /// </summary>
        public static string GuildResWarItem = @"gonghui/GuildResWarItem";
        public static string GuildResWarAtkItem = @"gonghui/GuildResWarAtkItem";
        public static string GuildResWarHeroGrid = @"gonghui/GuildResWarHeroGrid";

        /// <summary>
        /// Military items sit in the Military folder, the same as the outer Military panels.
        /// </summary>
        public static string MilitaryRankItemPanel = @"Military/MilitaryRankItem";
        public static string MilitaryIntegralItemPanel = @"Military/MilitaryIntegralItem";

    }


}
