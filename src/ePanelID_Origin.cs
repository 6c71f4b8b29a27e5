/*
 * Shared game-wide value types in the global namespace: enums that number UI panels, payment and
 * login channels, scenes, ranks, shops, rewards and battle states, plus a few plain structs and
 * callback delegates. None of them holds logic, so their integer values matter wherever they are
 * cast to int or to another enum. Where a member has no initializer, C# counts on from the
 * previous member, so inserting or reordering members changes every later value. LitJson is
 * imported for the IJsonWrapper return type of WrapperFactory.
 */
using LitJson;
/// <summary>
/// Values run explicit from 0 to 106, then counted on implicitly up to 239, then explicit again
/// from 240 to 403. C# allows two names to share a value without complaint, so a member added
/// inside an implicit run can silently collide with the next explicit number.
/// </summary>
public enum PANEL_ID
{
	// Layer 0 层级最低
	PanelNull=0,
	ResourceUpdate=1,
	PlatformLoginUI	= 2,
	ServerListUI = 3,
	SelectRole=4,
	MainUI2=5,
	BonusPanel=6,

	//start_1_layer
	MainScene_ShopPanel = 7,
	MainScene_TaskPanel = 8,
	MainScene_JianZaoPanel = 9,
	MainScene_BagPanel = 10,
	MainScene_ArenaPanel= 11,
	MainScene_SoulPanel= 12,
	MainScene_HeroDetailPanel= 13,
	MainScene_mMotherShipInitPanel= 14,
	BattlePanel= 15,
	FriendPanel= 16,
	RankPanel= 17,
	BookPanel = 18,
	BookSoulDetialPanel=19,
	BookSoulBreatkDetialPanel=20,
	ActivityPanel = 21,

	MilitarySelectPanel=22,
	MORRAPANEL=23,
	MainScene_MORRAPKPANEL=24,

    GuildPanel = 25,

    ChargeActivityPanel=26,
    CarnivalActivityPanel=27,
    Act_Login_Reward_Panel = 28,
	LimitRecharge = 29,

    QuickBeStrongPanel = 30,

  

	//福利天福的面板面板
	Layer100 = 31,
	WEALPANEL_QianDao	= 32,
	WEALPANEL_JiJin	= 33,
	WEALPANEL_BuGei	= 34,

	//奖励中心的面板
	Bonus_OnlineGiftPanel	= 35,
	Bonus_SevenDaysPanel = 36,
	Bonus_LevelUpPanel = 37,

	//鬼船面板
	MainScene_BlackShopPanel	= 38,
	MainScene_AreanShopPanel	= 39,
	MainScene_TowerShopPanel	= 40,
	MainScene_HuoXingShopPanel	= 41,
	MainScene_MorraShopPanel = 42,
    MainScene_GuildShopPanel = 43,

    //任务面板
    MainScene_DailyTaskPanel = 44,

	//档案面板
	MainScene_ArchivePanel1	= 45,
	MainScene_ArchivePanel2	= 46,
	MainScene_ArchivePanel3	= 47,
	MainScene_ArchivePanel4 = 48,
    MainScene_ArchivePanel5	= 49,

	//建造面板
	MainScene_JianZaoRewardPanel = 50,

	//背包面板
	MainScene_ItemPanel			= 51,
	MainScene_EquipPanel		= 52,
	MainScene_FrgmentPanel		= 53,
	MainScene_DrawPanel		= 54,
	MainScene_StrongFossilPanel	= 55,

	//航母面板
	MainScene_mCurMotherShipPanel= 56,
	MainScene_mMotherShipSkillPanel= 57,
	MainScene_zhuangBeiPanel= 58,
	MainScene_zhidaoPanel= 59,
	CarrierIllustratedPanel= 60,
	//时空外传
	FuBenInitShowPanel= 61,
	//事件
	EventInitShowPanel= 62,
	TowerInitShowPanel= 63,

	//远征
	ExpeditionPanel= 64,
	ExpeditionReadyPanel= 65,
	ExpeditionChooseHeroPanel= 66,
	ExpeditionGoBackPanel= 67,
	
	//几子面板
	BookPanel_gedouPanel=68,
	BookPanel_tujiPanel=69,
	BookPanel_zhuangjiaPanel=70,
	BookPanel_duanchengPanel=71,
	BookPanel_shejiPanel=72,
	BookPanel_jujiPanel=73,

	//好友模块
	FriendPanel_FriendListPanel=74,
	FriendPanel_ApplyFriendPanel=75,
	FriendPanel_AddFriendPanel=76,
	FriendPanel_SearchFriendPanel=77,
	FriendPanel_FriendInfoPanel=78,

	//排行榜
	RankPanel_ZongZhanLi=79,
	RankPanel_JiNiangZongXingShu=80,
	RankPanel_RealTimePanel =81,
	RankPanel_MeiRiPanel = 82,
    RankPanel_GuildLevel = 83,
    RankPanel_GuildCrystal = 84,

    //活动
    Activity_DoublePanel	= 85,//双倍活动
	Activity_Dialpanel		= 86,//幸运轮盘
	Activity_LimitedTime_Exchange = 87,//限时兑换
	Activity_LimitedTime_Buying = 88,//限时购买
	Activity_LimitedTime_GroupBuying = 89,//集团购买
	Activity_BuyOneFreeOne = 90,//买一赠一
	Activity_Recharge_To_Send_Gifts_1 = 91,//充值送好礼
	Activity_Recharge_To_Send_Gifts_2 = 92,//充值送好礼
	Activity_Recharge_To_Send_Gifts_3 = 93,//充值送好礼
	Activity_Fund = 94,//基金活动
	Activity_QiRi = 95,//七日活动
	Activity_UpLevel = 96,//冲级活动
	Activity_Build_Gold = 97,//建造-晶币
	Activity_Build_Diamond_Soul = 98,//建造-灵魄
	Activity_Build_Diamond_Equip = 99,//建造-装备
	Activity_Build_Rate_Soul = 100,//建造-概率提升
	Activity_Limit_Arena = 101,//限时竞技活动
	Activity_Exclusive_Exchange =102,//专属兑换活动
	Activity_Payment_Panel=103,//充值返利面板

	Actpayment_Daily_Recharge_Gift=104,//每日充值奖励
	Actpayment_First_Recharge_Gift=105,
	Actpayment_Over_Recharge_Gift=106,
    //活动-充值活动
    ChargeAct_Week_Month_card,          //周月卡
    ChargeAct_Grow_Up_Fund,             //成长基金
    ChargeAct_Accumulat_Recharge,       //累计充值
    ChargeAct_Accumulat_Recharge_Diamond,  //累计充值(钻石)
    ChargeAct_Daily_Recharge,           //每日充值
    ChargeAct_Daily_Recharge_Diamond,   //每日充值(钻石)
    ChargeAct_Luck_Gift,                 //幸运礼包

	SingelRechargePanel,				//单周回馈模块
	singelRechargeDiamondPanel,			//单充回馈钻石模块
	ContinuousRechargePanel,			//连充回馈模块
    //嘉年华面板
    CarnivalAct_JiaNianHua,
    CarnivalAct_finalreward,        //嘉年华最终奖励
     // 限时挑战活动-挑战本
     Act_RENLEVEL_FB,//星梦塔

	 //工会
	Guild_noJoin_Panel,			//未加入面板
	Guild_Join_Panel ,			//已加入面板
	Guild_mine_Panel,			//我的面板
	Guild_Activity_Panel ,		//活动面板
	Guild_Message_Panel ,		//消息面板
	Guild_Res_Def_Panel ,		//资源争夺防守面板
	Guild_Create_Panel,			//创建面板
	Guild_Donate_Panel ,		//捐赠面板
	Guild_guanli_Panel ,		//管理面板
	Guild_Member_Panel ,		//成员面板
	Guild_Member_Info_Panel,	//成员信息
	Guild_RandomList_Panel ,	//随机列表
	Guild_Invite_Panel ,		//邀请面板
	Guild_Search_Result_Panel,	//搜索结果面板
	Guild_Emblem_Panel ,		//团徽面板
	Guild_ResDef_Choose_Hero_Panel ,//资源争夺防守选择将领面板
	Guild_Res_War_Panel,        //资源战面板
	Guild_Res_War_Info_Panel,   //资源战信息面板
	Guild_Res_War_Choose_Hero_Panel,    //资源战选择将领面板
	Guild_Member_Operate_panel,	//工会成员操作面板

	MilitaryMainPanel,	//军演
	

	//start_1.5_layer
	Layer200,
	/// <summary>
	/// The member before this, Layer200, is 141 by counting, so this is 142; the Layer names do not
	/// carry their own numbers, and Layer250 is 144.
	/// </summary>
	MainScene_MoneyPanel,
	MainScene_VIPPanel,
	Layer250,

	MainScene_MORRA,//竞猜
	WEALPANEL_VipQianDao,
	WEALPANEL_JiJin_Buy,

	MainScene_MailPanel,//邮件
	MainScene_CurOpenMailPanel,//当前打开邮件
	MainScene_MailGetAllAttachPanel,//领取所有附件奖励要后弹出

	MainScene_UseConfirmPanel,//使用确认弹板					
	MainScene_SellItemPanel,//出售弹板								
	MainScene_HeChengConfirmPanel,//合成确认弹板				
	Equip_ResolvePanel,//分解弹板
    MainScene_SellAllDaoJuItems,//全部出售衍能余片
    MainScene_DrawExchangePanel,//衍能余片兑换
	MainScene_StrongFossilExchangePanel,//强化化石兑换
	MainScene_UpgradeEquipPanel,//装备升级
	MainScene_UpdateEquipConfimPanel,//升级装备确认弹板
	MainScene_ReplaceEquipPanel,//升级装备替换弹板

    //下一阶提示
    NextSkillTipsPanel,
    ReformConfirmResult,

	//物品说明
	OriginPanel,	
	GetSoulOriginPanel,	
		//航母
	ShipRepairPanel,	//维修
	ShipBuffTipPanel,	//光环
	ShipSkillSlotUnLockPanel,	//技能栏解锁
	ShipUpdateConditionPanel,	//进阶条件
	ShipEquipUsePanel, //使用化学
	ShipSingleEquipZhiZaoPanel,	//制造单个装备
	ShipSkillLevelUpPanel,  //技能升级单张解锁

	//副本
	EctypeChallengePanel,
	EventChallengPanel1,
	EventChallengPanel2,
	EventChallengPanel3,

	//宝箱
	BoxRewardTipsPanel,
    SaodangPanel,
	SaodangPanelV2,
	SaoDangResutlPanel,
	FocusOnGooglePlayPanel,
	//竞技场
	Arena_Rule_Panel,
	ArenaReportPopWindow,
	ArenaLevelUpTipsPanel,
	//监控
	BatteleScene_AreanUnitReport,
	
	//聊天
	ChatPanel,
	TopChatPanel,

	//排行瞬间动向
	 RankTipPanel,
	 NoticePanel,
     ArenaTipPanel,
     SoulTipPanel,
	//军演
	 MilitaryRegulationPanel,
	 MilitarySelectPkHeroPanel,
	 MilitaryRankPanel,
     MilitaryTipsPanel,

	//start_2_layer

	Layer300,
	
	/// <summary>
	/// Layer300 is 195 by counting, so this is 196 and SelectHeroPanel is 197, which leaves the
	/// explicit 198 below exactly one step higher.
	/// </summary>
	ChangeGirlPanel,
	SelectHeroPanel, //换将
	//第三层加载
	CarrierBattleResultsPanel = 198,
	/// <summary>
	/// This is 199, counted from the explicit 198 above; if a member is added anywhere between 106
	/// and here, SelectHeroPanel also becomes 198 and two names share it.
	/// </summary>
	SelectMotherShipPanel,
	
	ComparePanel ,
	Towerp_zhuzhanPanel ,
    ToSaveDefendMatrix_SelectHerosPanel,
	GuildResWarFightPanel,
    GuildResWarResultPanel,

    //战斗
    ShipBattlePanel,
    BossRulePanel,
    BossFightPanelV2,
    BossBuyMoralePanel,
    BossAwardPanel,
    BossOverPanel,
    BossLotteryPanel,
    BossSelectHeroPanelV2,
    BossRankPanel,
    BossLotteryDescPanel,   //特技
    BossWeakenPanel,    //虚弱
    BossTimePanel,
    FightControlPanel,
    MotherShipPanel,
    ReadyToCarrierBattleInfoPanel,
    //结算
    WinPanel,
    LosePanel,
    WinLihuiPanel,
	MilitaryWinPanel,//军演
	TowerWinPanel,   //爬塔胜利界面
	ArenaWinPanel,   //竞技场胜利界面

	//竞技场
	ShowChallengePlaysPanel,//玩家竞技场详情弹窗
	ShowSelfCurArenaMatrixPanel,//竞技场布阵弹板
	StartArenaFightPanel,//竞技场开始战斗弹板
	ShowArenaListPanel,// 竞技场展示挑战列表弹板
	ShowArenaListPlayMatrixPanel,//竞技场挑战对方的玩家阵型弹板
	ShowArenaReportPanel,// 竞技场显示挑战战报弹板

	ShowDuiHuanPanel,//CDKEY兑换礼包弹板
	StartFightPanel,//开始战斗弹窗

	//start_3_layer
	BeforeLoadingPanelAnimation, //等待进入游戏的开场动画完成

	//加载
	LoadingPanel,

	//start 4
	AfterLoadingPanelAnimation, //等待进入游戏的开场动画完成

	SkipGuidePanel,

	/// <summary>
	/// Counting gives 238 here and 239 to common_reconnect, so the explicit Layer5000 = 240 fits
	/// with no gap; adding a member in this run makes common_reconnect 240 as well.
	/// </summary>
	common_WaitingForNetResponse,
	common_reconnect,

    Layer5000 = 240,

	/// <summary>
	/// From here every member has an explicit value, so inserting or reordering below does not move
	/// other numbers.
	/// </summary>
	SETPANEL = 241,
	HEROBAGPANEL = 242,
	EQUIPBAGPANEL = 243,
	ITEMBAGPANEL = 244,
	TASKPANEL = 245,
	BUILDPANEL = 246,
	HEROCHOICEPANEL = 247,
	HERODETAILPANEL = 248,
	HEROREFORMPANEL = 249,
	HEROADVANCEPANEL = 250,
	UPGRADHEROPANEL = 251,
	HEROINFOPANEL1 = 252,
	HEROINFOPANEL2 = 253,
	HEROINFOPANEL3 = 254,
	FORMATIONPANEL = 255,
	EMAILPANEL = 256,
	TIANFUPANEL = 257,
	HEROPANEL = 258,
	/// <summary>
	/// Differs from RankPanel (17) only in case; C# keeps both names, but parsing a name with case
	/// ignored cannot tell them apart.
	/// </summary>
	RANKPANEL = 259,
	LIFEHPPANEL = 260,
	BATTLEGETITEMPANEL = 261,
	UPGRADEEQUIPPANEL = 262,
	MOTHERSHIPPANEL = 263,
	UPGRADESHIPPANEL = 264,
	EQUIPCHOICEPANEL = 265,
	MARKETPANEL = 266,
	/// <summary>
	/// Another name differing only in case from an earlier member, BookPanel at 18.
	/// </summary>
	BOOKPANEL = 267,
	BOOKSOULPANEL = 268,
	ArenaPanel = 269,
	START_3_LAYER = 270,
	HAIZHANTEAM = 271,
	HEROLISTPANEL = 272,
	HERODISPLAYPANEL = 273,
	EQUIPEQUIPPANEL = 274,
	PACKAGEITEMMSG = 275,
	EQUIPSTRENGPANEL = 276,
	BATTLEEQUIPPANEL = 277,
	CHANGEROLENAMEPANEL = 278,
	HAIZHANFRIENDTEAMPANEL = 279,
	EMAILMSGPANEL = 280,
	TIANFUDESCPANEL = 281,
	ADDFRIENDPANEL = 282,
	JIHUOMAPANEL = 283,
	CHANGEPASSWORDPANEL = 284,
	/// <summary>
	/// Values 285 to 299 are unused, so casting a number in that range to PANEL_ID gives a value
	/// with no name, and Enum.IsDefined returns false for it.
	/// </summary>
	START_4_LAYER = 300,
	SKILLDESCPANEL = 301,
	/// <summary>
	/// Unrelated by value to SelectHeroPanel (197); the two names differ only in case.
	/// </summary>
	SELECTHEROPANEL = 302,
	GETITEMPANEL = 303,
	SKILLSTRENGPANEL = 304,
	CHANGEOUTSHIPPANEL = 305,
	INVITEFRIENDPANEL = 306,
	EQUIPSTRENGPANEL1 = 307,
	EQUIPEQUIPPANEL1 = 308,
	/// <summary>
	/// Values 309 to 399 are unused, leaving 403 as the highest member.
	/// </summary>
	START_5_LAYER = 400,
	CONFIRMPANEL = 401,
	TIPSPANEL = 402,
	GUIDEPANEL = 403,
}
/// <summary>
/// Value 7 is skipped. Like-named members share numbers with PLATFORM_TYPE only at 1, 2, 4 and 8
/// through 19, so a plain cast between the two enums pairs unrelated members elsewhere: the member
/// at 24 here has its like-named platform at 28.
/// </summary>
public enum PAYMENT_TYPE
{
	NONE = 0,
	UC_PAY = 1,
	MI_PAY = 2,
	MULTI185_PAY = 3,
	YIJIE_PAY = 4,
	TENCENT_PAY = 5,
	GOOGLE_PAY = 6,
	OPPO_PAY = 8,
	VIVO_PAY = 9,
	HUAWEI_PAY = 10,
	COOLPAD_PAY = 11,
	LENOVO_PAY = 12,
	JINLI_PAY = 13,
	MEIZU_PAY = 14,
	QIHU_360_PAY = 15,
	BAIDU_PAY = 16,
	MANHUAREN_PAY = 17,
	QUICK_PAY = 18,
	XINMATAI_PAY = 19,
	IOS_PAY = 20,
	GQJB_PAY = 21,
	R2_IOS_PAY = 22,
	RENLEVEL_IOS_PAY = 23,
	SAMSUNG_PAY = 24
}
/// <summary>
/// PAY_NORMAL is 0 and the others 50 to 53, so a default payInfo.type is PAY_NORMAL.
/// </summary>
public enum PAY_TYPE
{
	PAY_NORMAL = 0,
	PAY_ACT_DAILY = 50,
	PAY_ACT_GROWJJ = 51,
	PAY_ACT_LUCKYGIFT = 52,
	PAY_BUY_CARD = 53
}
/// <summary>
/// Value 25 is skipped. PLATFORM_NORMAL below shares 0 with PLATFORM_NONE, and when two names share
/// a value, which one ToString returns for it is not fixed.
/// </summary>
public enum PLATFORM_TYPE
{
	PLATFORM_NONE = 0,
	PLATFORM_UC = 1,
	PLATFORM_MI = 2,
	PLATFORM_fenrato = 3,
	PLATFORM_YIJIE = 4,
	PLATFORMIOS = 5,
	PLATFORM_TENCENT = 6,
	PLATFORM_R2 = 7,
	PLATFORM_OPPO = 8,
	PLATFORM_VIVO = 9,
	PLATFORM_HUAWEI = 10,
	PLATFORM_COOLPAD = 11,
	PLATFORM_LENOVO = 12,
	PLATFORM_JINLI = 13,
	PLATFORM_MEIZU = 14,
	PLATFORM_360 = 15,
	PLATFORM_BAIDU = 16,
	PLATFORM_MANHUAREN = 17,
	PLATFORM_QUICK = 18,
	PLATFORM_XINMATAI = 19,
	PLATFORM_IOS_LAND = 20,
	PLT_IOS_CH_CX31Y_JJMN = 21,
	PLT_IOS_CH_CX31Y_WLZJ = 22,
	PLT_IOS_CH_SFRZ_BHZJ = 23,
	PLT_IOS_CH_SFRZ_HXZJ = 24,
	PLT_R2G_IOS = 26,
	PLT_RENLEVEL_IOS = 27,
	PLT_SAMSUNG = 28,
	/// <summary>The plain account login (name and password on the game's own login server).</summary>
	PLATFORM_NORMAL = PLATFORM_NONE,
	// Names the code compares against with no number given. On these the client sends purchase
	// packets without a payment, so they are kept apart from every platform a build selects.
	NONE = 100,
	/// <summary>
	/// The explicit block 100 to 104 sits above the highest channel number, 28, so a value in it
	/// never equals a numbered channel.
	/// </summary>
	PLATFORM_NULL = 101,
	PLATFORM_DEBUG = 102,
	PLT_DEBUG_NOPAY = 103,
	PLATFORM_TORLEBEX = 104,
}
/// <summary>
/// None is last at 2, so default(PeekType) is PkBoss, not None.
/// </summary>
public enum PeekType
{
	PkBoss,
	PeekBoss,
	None
}
public enum PopEntryType
{
	beNormalAttacked,
	beNormalBaoJiAttacked,
	beSkillAttacked,
	didang,
	beSkillTreat,
	baoji,
	shanbi,
	zhuangTaiMianyi,
	shanghaiMianyi
}
/// <summary>
/// Info is typed as the base MemberInfo, and Type is stored beside it rather than derived from it;
/// a default instance has both null and IsField false.
/// </summary>
internal struct PropertyMetadata
{
	public System.Reflection.MemberInfo Info;
	public bool IsField;
	public System.Type Type;
}
public enum QianDao_HuoDeState
{
	signWithVIP = 0,
	signNoVip = 1,
	onlyVip = 2
}
/// <summary>
/// No member has 0, so default(QualityType) has no name.
/// </summary>
public enum QualityType
{
	WHITE = 1,
	GREEN = 2,
	BLUE = 3,
	VIOLET = 4,
	GOLD = 5
}
/// <summary>
/// Values 4 and 5 are unused.
/// </summary>
public enum RankType
{
	Arena_Daily = 1,
	Role_BattleTower = 2,
	Arena_RealTime = 3,
	Role_SoulStars = 6,
	Guild_level = 7,
	Guild_Crystal = 8
}
/// <summary>
/// Internal, so it is visible only inside its own assembly.
/// </summary>
internal enum RefreshType
{
	MAIN,
	CHALLENGE
}
/// <summary>
/// Values run 1 to 55 without gaps, then jump to Ruby101 at 101.
/// </summary>
public enum RubyType
{
    SYSTEM_MAIL = 1,
    ARENA_ATK_NUM = 2,
    EVENT_ATK_NUM = 3,
    TOWER_ATK_NUM = 4,
	SIGN = 5,
	GROW_FUND = 6,
    GOLD_MANU = 7,
    DIAMOND_MANU = 8,
    BUILD_SHIP = 9,
    DAILY_TASK = 10,
    ACHIEVEMENT = 11,
    ENERGY = 12,
    EXPEDITION = 13,
    FIRST_RECHARGE = 14,
    ACT_WEEK_MONTH_CARD = 15,
    ACT_VIP_RECHARGE_GIFT = 16,
    ACT_GROW_FUND = 17,
    ACT_RECHARGE_GIFT = 18,
    ACT_LUCK_PACKAGE = 19,
    ACT_RECHARGE_CUMULATIVE = 20,
    FRIEND_NEW_APPLY = 21,
    GUILD_NEW_MESSAGE = 22,
    TASK_TIP = 23,
    CARNIVAL_ROLE_LEVEL = 24,
    CARNIVAL_ECTYPE_PASS = 25,
    CARNIVAL_HARD_ECTYPE_PASS = 26,
    CARNIVAL_SOUL_SKILL_UNLOCK = 27,
    CARNIVAL_SOUL_SKILL_UP = 28,
    CARNIVAL_SOUL_QUALITY = 29,
    CARNIVAL_EQUIP_QUALITY = 30,
    CARNIVAL_EQUIP_STRENGTH = 31,
    CARNIVAL_GET_STRENGTH_MATERIAL = 32,
    CARNIVAL_ARENA_ATK_NUM = 33,
    CARNIVAL_ARENA_WIN_NUM = 34,
    CARNIVAL_ARENA_TOP_RANK = 35,
    CARNIVAL_TOWER_WIN = 36,
    CARNIVAL_EXPEDITION = 37,
    CARNIVAL_FORCES_WAR_WIN = 38,
    CARNIVAL_FINAL = 39,
    ACT_COST_GIFT = 40,
    ONLINE_GIFT = 41,
    LEVEL_REWARD = 42,
    SEVEN_LAND_REWARD = 43,
    DIAL_REWARD = 44,
    UNION_INVITE = 45,
    UNION_DISSOLVE = 46,
    UNION_DISSOLVE_FINISH = 47,
    ACT_LOGIN_REWARD_IS_OPEN = 48,
    ACT_LOGIN_REWARD_IS_RECEIVE = 49,
    EQUIP_MANU = 50,
    SINGEL_RECHARGE_REWARD = 51,
    CONTINUOUS_RECHARGE_REWARD = 52,
	ACT_RECHARGE_GIFT_DIAMOND = 53,                //充值送钻石送灵魄礼包(钻石)
	SINGEL_RECHARGE_REWARD_DIAMOND = 54,           //单笔充值回馈钻石模块提示
	ACT_RECHARGE_CUMULATIVE_DIAMOND = 55,
	Ruby101 = 101
}
/// <summary>
/// NONE is 8, not 0, so default(SceneId) is ReadyLinkPtScene rather than NONE.
/// </summary>
public enum SceneId
{
	ReadyLinkPtScene,
	MainScene,
	ReadyFightScene,
	FightScene,
	BossReadyFightScene,
	EndScene,
	LoadingScene,
	GuildReadyFightScene,
	NONE,
	LOGO
}
/// <summary>
/// Each member carries a ShipBuffType_Desc attribute with a display Name; values start at 1, so
/// default(ShipBuffType) has no name and no attribute.
/// </summary>
public enum ShipBuffType
{
    [ShipBuffType_Desc(Name = "电子战")]
    DianZiZhan = 1,
    [ShipBuffType_Desc(Name = "抗干扰")]
    KangGanRao = 2,
    [ShipBuffType_Desc(Name = "武装升级")]
    HuoLiQiangHua = 3,
    [ShipBuffType_Desc(Name = "支援强化")]
    ZhiYuan = 4,
    [ShipBuffType_Desc(Name = "结构工程")]
    HouQingQiangHua = 5
}
/// <summary>
/// Members without initializers count on: add1 to add5 are 16 to 20, add7 is 27, _add1 to _add5 are
/// 35 to 39, and need_shipbuff follows at 40.
/// </summary>
public enum ShipEquipEffectType
{
	zeor = 0,
	add1 = 16,
	add2,
	add3,
	add4,
	add5,
	add7 = 27,

	_add1 = 35,
	_add2,
	_add3,
	_add4,
	_add5,

	need_shipbuff=40,
}
public enum ShipEquipTwoTitleType
{
	ShipEquipTwoTab0,
	ShipEquipTwoTab1,
	ShipEquipTwoTab2,
	ShipEquipTwoTab3,
	ShipEquipTwoTab4,
	ShipEquipTwoTab5,
}
/// <summary>
/// Each member carries a Name and a SpriteName in its ShipEquipType_Desc attribute; no member has
/// 0.
/// </summary>
public enum ShipEquipType
{
    [ShipEquipType_Desc(Name ="低能量",SpriteName ="dinengliang")]
	lowerPower = 1,
    [ShipEquipType_Desc(Name = "中能量", SpriteName = "zhongnengliang")]
    middlePower = 2,
    [ShipEquipType_Desc(Name = "高能量", SpriteName = "gaonengliang")]
    highPower = 3
}
/// <summary>
/// Starts at 1 and counts on, so GuildStore is 6.
/// </summary>
public enum ShopType
{
	BlakcStore = 1,
    AreanStore,
    TowerStore,
    GuanDaStore,
    MorraStore,
    GuildStore,
}
/// <summary>
/// Because of params, callers can pass any number of arguments, which arrive packed in arg1; with
/// none, arg1 is an empty array.
/// </summary>
public delegate void SkillEffectFunc(params object[] arg1);
public delegate void SkillStartEffectFunc(params object[] arg1);
/// <summary>
/// Same names as SoulListType but different numbers: EXPEDITION is 2 here and 1 there, GUILDRESDEF
/// 3 here and 2 there, so casting between them by number mismatches every member except NORMAL.
/// </summary>
public enum SoulBattleState
{
	NORMAL,
	ARENADEFENSE,
	EXPEDITION,
	GUILDRESDEF
}
public enum SoulListType
{
	NORMAL,
	EXPEDITION,
	GUILDRESDEF
}
public enum SoulRefactorAttributeType
{
	Refactor_Random,
	Refactor_Left,
	Refactor_Attack,
	Refactor_Defense,
	Refactor_Light_Resistance
}
public enum SubmitExtendDataType
{
	SelectServer = 1,
	CreateRole = 2,
	StartGame = 3,
	LevelUp = 4,
	ExitGame = 5
}
/// <summary>
/// None is 0 here, so the default value is None.
/// </summary>
public enum SystemGuideTriggerCondition
{
    None = 0,
    Wait_Soul_Drag_Finish = 1,
    Wait_FightFinish = 2,
    Wait_FightResult = 3,
    Wait_ForSoulShowFinish = 4
}
/// <summary>
/// Unlike SystemGuideTriggerCondition, None is 5, and 0 has no name, so default(SystemGuideType) is
/// not None.
/// </summary>
public enum SystemGuideType
{
    Tip = 1,
    Click = 2,
    Tip_WithChangeName = 3,
    Click_OnFight = 4,
    None = 5
}
public delegate void TimeLineCall(object obj);
public enum TipsType
{
	item,
	skill,
	ship_equip
}
public enum TirggCondition
{
	none,
	by_first_hero_StartFight
}
public enum UCOrientation
{
	PORTRAIT,
	LANDSCAPE
}
public enum UI_LiHui_Source
{
	MainScene,
	BookSoul,
	BigBookSoul,
	SoulPanel,
	MorraPkPanel,
	GetSoulPanel,
	Battle_Use_Skill,
	MorraPkPanel_BoYi
}
public enum UI_id
{
	MainControl,
	Loading
}
public delegate void UpdateBonesDelegate(SkeletonRenderer skeletonRenderer);
public delegate void UpdateFunction();
/// <summary>
/// A parameterless factory returning the IJsonWrapper from the imported LitJson namespace, so each
/// call can hand back a new wrapper.
/// </summary>
public delegate IJsonWrapper WrapperFactory();
/// <summary>
/// The number of each member equals its star count, for example (int)mStarNum.two is 2.
/// </summary>
public enum mStarNum
{
	zero,
	one,
	two,
	three
}
public enum mchallengeMode
{
	challenge,
	saodang
}
/// <summary>
/// Numbered 1 to 3, so default(mlevel) has no name.
/// </summary>
public enum mlevel
{
	easy=1,
	normal=2,
	hard=3,
}
/// <summary>
/// A value type, so assignment copies id and the two string references rather than sharing one
/// instance.
/// </summary>
public struct noticeInfo
{
	public int id;
	public string title;
	public string text;
}
/// <summary>
/// In a default payInfo, type is PAY_NORMAL, paymentType is NONE, and every string field is null.
/// </summary>
public struct payInfo
{
	public PAY_TYPE type;
	public string cpOrderId;
	public int rechargeId;
	public string productName;
	public string productDesc;
	public float amount;
	public int serverId;
	public long roleId;
	public string roleName;
	public int grade;
	public string notifyUrl;
	public string googleId;
	public string adjustTrackToken;
	public PAYMENT_TYPE paymentType;
	public string userId;
	public string ios_id;
	public string samsung_id;
}
/// <summary>
/// Ten is 2, not 10, so the number of a member is not the count it names.
/// </summary>
public enum strenthType
{
	One=1,
	Ten=2
}
