/*
 * Defines the numeric codes that tag each message between client and server. Client requests use
 * values from 1 to 1018 and server messages use 2001 to 3022, so the two ranges never overlap, and
 * 5000 stands alone. Most server codes are the matching request plus 2000. For example,
 * REQUEST_BUYENERGY 12 pairs with RESPONSE_BUYENERGY 2012, and guild war request 1005 pairs with
 * RESPONSE_GUILD_READY_BATTLE 3005. Every member is a const int, so callers read them as
 * Opcodes.NAME, can use them directly as switch case labels, and have the value copied into their
 * own compiled code when built.
 */
using UnityEngine;

/// <summary>
/// Holds only constants and one empty constructor. Groups are laid out by subject, not sorted by
/// value, so scan the whole class before adding a number. No two constants here share a value, and
/// a new code should keep that true. Identifiers are case-sensitive and the prefixes vary
/// (REQUEST_, Request_, RESPONSE_, Response_), so copy each name exactly as written.
/// </summary>
public class Opcodes
{ 
	/// <summary>
	/// Account group uses values 1 to 3. Each request maps to the reply at request plus 2000, so
	/// login 1 gives RESPONSE_LOGIN_MSG 2001. Values 4 to 9 are not assigned in this class.
	/// </summary>
	public const int REQUEST_LOGIN_MSG = 1;

	public const int REQUEST_CREATE_ROLE = 2;

	public const int REQUEST_BINDINGGOOGLEORFB = 3;

	/// <summary>
	/// Role group runs from 10 to 19, with 11 unassigned. Its replies are 2010 and 2012 to 2019.
	/// </summary>
	public const int REQUEST_ROLE_INFO = 10;
	public const int REQUEST_BUYENERGY = 12;
	public const int REQUEST_HEADFRAME = 13;
	public const int REQUEST_USECDKEY = 14;
	public const int REQUEST_CACHE = 15;
    public const int REQUEST_BUYGOLD = 16;
    public const int REQUEST_CHANGENAME = 17;
    public const int REQUEST_CHANGEAVATAR = 18;
    /// <summary>
    /// The name keeps its mixed casing. Its reply is RESPONSE_SaveGuideStepResponse 2019, and both
    /// names must be spelt exactly like this.
    /// </summary>
    public const int REQUEST_SaveGuideStepRequest = 19;

	/// <summary>
	/// Values 20 to 23 pair one-for-one with RESPONSE_MANU through RESPONSE_GETMANU, 2020 to 2023.
	/// </summary>
	public const int REQUEST_MANU = 20;
	public const int REQUEST_SPLITMANU = 21;
	public const int REQUEST_RECOVERYMANU = 22;
    public const int REQUEST_GETMANU = 23;

	/// <summary>
	/// Item group 30 to 33 pairs with 2030 to 2033 under the same names.
	/// </summary>
	public const int REQUEST_USEITEM = 30;
	public const int REQUEST_SELLITEM = 31;
	public const int REQUEST_USEENERGY = 32;
	public const int REQUEST_EQUIPSTONEEXCHAGE = 33;

	/// <summary>
	/// Chat requests use 40, 41 and 43, and 42 is not a request. The server group fills 2042 with
	/// NOTIFY_CHAT, which has no request partner. REQUEST_GETCHATCACHE 43 pairs by value with
	/// RESPONSE_CHATCACHE 2043 even though the names differ.
	/// </summary>
	public const int REQUEST_CHAT = 40;
	public const int REQUEST_CHATMSG = 41;
	public const int REQUEST_GETCHATCACHE = 43;
	
	/// <summary>
	/// Values 50 to 58 form a contiguous block, each with a same-named reply from 2050 to 2058. The
	/// one exception is REQUEST_UPEQUIPLVR, whose reply is spelt RESPONSE_UPEQUIPLV.
	/// </summary>
	public const int REQUEST_SAVEMATRIX = 50;
	public const int REQUEST_DRESSEQUIP = 51;
	public const int REQUEST_UPEQUIPLVR = 52;
	public const int REQUEST_UPSOULLV = 53;
	public const int REQUEST_STRENGSOUL = 54;
    public const int REQUEST_REMOULDSOUL = 55;
    public const int REQUEST_FashionSoul = 56;
    public const int REQUEST_CREATESOUL = 57;
    public const int REQUEST_SOULSKILLUP = 58;
    /// <summary>
    /// Values 900 to 902 sit in this block by subject, far from the 50s by value. Plus 2000 still
    /// applies: 900 gives RESPONSE_ONEKEYDRESS 2900.
    /// </summary>
    public const int REQUEST_ONEKEYDRESS = 900;
    public const int REQUEST_ONEKEYSTRENTH = 901;
    public const int REQUEST_ONEKEYREMOVE = 902;
    /// <summary>
    /// The 920 to 922 trio maps to 2920 to 2922. 903 to 919 stay unassigned between the two
    /// sub-blocks.
    /// </summary>
    public const int REQUEST_REFACTOR_PREPARED = 920;
    public const int REQUEST_REFACTOR = 921;
    public const int REQUEST_REFACTOR_RESET = 922;

	/// <summary>
	/// Declaration order is not numeric here: 62 comes before 60 and 61. Code that depends on
	/// values must use the constants, not their position. BattleFinish 62 replies with
	/// Response_BattleFinish 2062.
	/// </summary>
	public const int Request_BattleFinish = 62;
	public const int Request_RecChapterStarReward = 60;
	public const int Request_AtkEctype = 61;
	public const int Request_SweepEctype = 63;
	public const int Request_ResetEctypeAtkNum = 64;
    /// <summary>
    /// Casing switches to all capitals mid-group, but the value still follows the block: 65 pairs
    /// with RESPONSE_GET_ECTYPE_ENEMY 2065.
    /// </summary>
    public const int REQUEST_GET_ECTYPE_ENEMY = 65;

    /// <summary>
    /// Arena uses 70, 73, 75 to 79 and 86, leaving 71, 72 and 74 unassigned. Request_GetTitleReward
    /// 86 is grouped here although its value lands after the event codes 80 to 85.
    /// </summary>
    public const int Request_GetArenaMain = 70;
	public const int Request_AtkArena = 73;
	public const int Request_GetArenaStore = 75;
	public const int Request_BuyArenaStore = 76;
	public const int Request_SaveDefMatrix = 77;
	public const int Request_BuyArenaAtkNum = 78;
	public const int Request_ClearArenaAtkCd = 79;
	public const int Request_GetTitleReward = 86;
    /// <summary>
    /// Value 801 is far from the other arena codes. Its reply RESPONSE_GET_ARENA_ENEMY 2801 keeps
    /// the plus-2000 rule.
    /// </summary>
    public const int REQUEST_GET_ARENA_ENEMY = 801;

    public const int Request_GetEventMain = 80;
	public const int Request_BuyEventDoubleDropNum = 81;
	public const int Request_AtkEvent = 82;
	public const int Request_SweepEvent = 83;
    /// <summary>
    /// The prefix is spelt REQEUST, and any reference must use that exact identifier. Its reply,
    /// RESPONSE_GET_EVENT_ENEMY, is 2084.
    /// </summary>
    public const int REQEUST_GET_EVENT_ENEMY = 84;
    /// <summary>
    /// Value 85 closes the event group at 80 to 85. Its reply is RESPONSE_OPEN_BOX 2085.
    /// </summary>
    public const int REQUEST_OPEN_BOX = 85;

    /// <summary>
    /// Tower group fills every value from 90 to 99, mixing Request_ and REQUEST_ prefixes. Each
    /// reply is the same suffix at 2090 to 2099.
    /// </summary>
    public const int Request_GetTowerMain = 90;
	public const int Request_AtkTower = 91;
	public const int Request_RecTowerReward = 92;
	public const int Request_ResetTower = 93;
    public const int REQUEST_GETTOWERSTORE = 94;
    public const int REQUEST_BUYTOWERSTORE = 95;
    public const int Request_RecTowerEvent = 96;
    public const int Request_ModifyDifficulty = 97;
    public const int Request_GetCheerList = 98;
    public const int REQUEST_GET_TOWER_ENEMY = 99;

    /// <summary>
    /// Values 280 to 283 are placed between the tower and ship groups although they fall
    /// numerically between friend codes (up to 277) and payment codes (from 300). Replies are 2280
    /// to 2283.
    /// </summary>
    public const int Request_ChangeSoulBattleState = 280;
    public const int Request_StartExpedition = 281;
    public const int Request_CompleteExpedition = 282;
    public const int Request_CancelExpedition = 283;

    /// <summary>
    /// Ship group 100 to 108 is contiguous. Replies 2100 to 2108 carry the same suffixes.
    /// </summary>
    public const int REQUEST_SHIPONBATTLE = 100;
	public const int REQUEST_UPSHIPSKILL = 101;
	public const int REQUEST_UnLockShipSkillSlot = 102;
	public const int REQUEST_CREATESHIP = 103;
	public const int REQUEST_USESHIPSKILL = 104;
	public const int REQUEST_UpdateShip = 105;
    public const int Request_RepairShipDurable = 106;
    public const int Request_DressShipEquip = 107;
    public const int Request_MakeShipEquip = 108;
	
	/// <summary>
	/// Mail group 110 to 113 pairs with 2110 to 2113.
	/// </summary>
	public const int REQUEST_GETMAILLIST = 110;
	public const int REQUEST_READMAIL = 111;
	public const int REQUEST_RECMAILREWARD = 112;
	public const int REQUEST_REMOVENOREWARDMAIL = 113;
	
	/// <summary>
	/// The name contains a lowercase l in STORElIST, matched by RESPONSE_GETVIPSTORElIST 2120. Both
	/// must be typed that way.
	/// </summary>
	public const int REQUEST_GETVIPSTORElIST = 120;
	public const int REQUEST_BUYVIPSTORE = 121;
	public const int REQUEST_GETGUNDAM = 122;
	public const int REQUEST_BUYGUN = 123;
	
	/// <summary>
	/// Values 130 to 139 are in use except 136. The reply group leaves 2136 unassigned to match.
	/// </summary>
	public const int REQUEST_SIGNIN = 130;
	public const int REQUEST_GETBLACKSTORE = 131;
	public const int REQUEST_BUYBLACKSTORE = 132;
	public const int REQUEST_BUYGROWFUND = 133;
	public const int REQUEST_RECGROWFUND = 134;
	public const int REQUEST_RECGROWLEVEL = 135;
	public const int REQUEST_RECMONTHCARD = 137;
	public const int REQUEST_GETFREEENERGY = 138;
	public const int REQUEST_RECFREEENERGY = 139;

	public const int REQUEST_GETTASKLIST = 140;
	public const int REQUEST_RECTASK = 141;
	
	/// <summary>
	/// Payment group uses every value from 150 to 159. Most codes have a reply at plus 2000.
	/// </summary>
	public const int REQUEST_BUYRECHARGE = 150;
	public const int REQUEST_VIPFIRST = 151;
	public const int REQUEST_GET_UCSIGN = 152;
	/// <summary>
	/// Unlike its neighbours, 153 has no response constant in this class. The reply list jumps from
	/// RESPONSE_GET_UCSIGN 2152 to RESPONSE_QQRECHARGE 2154.
	/// </summary>
	public const int REQUEST_IOSRECHARGE = 153;
	public const int REQUEST_QQRECHARGE = 154;
    public const int REQUEST_GET_VIVOSIGN = 155;
    public const int REQUEST_CREATE_AMORDER = 156;
    public const int REQUEST_MHR_RECHARGE_ENTRY = 157;
    public const int REQUEST_XMTGOOGLEPLAYPAYINFO = 158;
    public const int REQUEST_SAMSUNGPAYINFO = 159;
	
	/// <summary>
	/// The general rank list is 160. The guild rank lists take 238 and 239, just past the guild
	/// block that ends at 237, and their replies are 2238 and 2239.
	/// </summary>
	public const int REQUEST_RANKLIST = 160;
	public const int REQUEST_RANKLISTGUILDCRYSTAL = 238;
    public const int REQUEST_RANKLISTGUILDLEVEL = 239;

    /// <summary>
    /// Activity codes start at 170. This group also pulls in values from other ranges: 377, 378 and
    /// 367 here, and 300 to 306 below. Every one keeps the plus-2000 reply, so 178 pairs with 2178
    /// and 377 with 2377.
    /// </summary>
    public const int REQUEST_GET_DIAL_INFO = 170;
    public const int REQUEST_DIAL = 171;
    public const int REQUEST_ONLINE_GIFT = 172;
	public const int REQUEST_GET_ALL_ACT_STATE = 173;
	public const int REQUEST_GET_TIME_EXCHANGE = 174;
	public const int REQUEST_GET_TIME_EXCHANGE_ITEM = 175;
	public const int REQUEST_GET_TIME_BUY = 176;
	public const int REQUEST_GET_TIME_BUY_ITEM = 177;
    public const int REQUEST_GET_RECHARGE_GIFT = 178;
    /// <summary>
    /// The _Diamond variants use 377 to 382. They sit above the 363 to 376 run, and each must stay
    /// distinct from those and from each other.
    /// </summary>
    public const int REQUEST_GET_RECHARGE_GIFT_Diamond = 377;
    public const int REQUEST_GET_RECHARGE_GIFT_ITEM = 179;
    public const int REQUEST_GET_RECHARGE_GIFT_ITEM_Diamond = 378;
    public const int REQUEST_GET_ACT_BUILD = 367;
    /// <summary>
    /// Payment activity codes 300 to 306 are declared here by subject. The reply for 303 is spelt
    /// RESPONSE_ACTPAYMENT_GET_DIALY_RECHARGE_GIFT, while this side uses DAILY, and the value 2303
    /// is what links them.
    /// </summary>
    public const int REQUEST_GET_EXPENSE_GIFT = 300;
	public const int REQUEST_GET_EXPENSE_GIFT_ITEM = 301;
	public const int REQUEST_GET_ALL_PAYMENTACT_STATE = 302;
	public const int REQUEST_ACTPAYMENT_GET_DAILY_RECHARGE_GIFT = 303;
	public const int REQUEST_ACTPAYMENT_GET_FIRST_RECHARGE_GIFT = 304;
	public const int REQUEST_ACTPAYMENT_GET_OVER_RECHARGE_GIFT = 305;
	public const int REQUEST_ACTPAYMENT_GET_OVER_RECHARGE_GIFT_STATE = 306;

	/// <summary>
	/// Boss requests run from 181 to 191, and 180 is not a request. Its server slot 2180 holds
	/// RESPONSE_BOSS_WORLDBOSSUNIT, which has no request partner in this class.
	/// </summary>
	public const int REQUEST_BOSS_GET_BOSSMAIN = 181;
	public const int REQUEST_BOSS_INSPIRE = 182;
	public const int REQUEST_BOSS_PEEK = 183;
	public const int REQUEST_BOSS_PEEKFINISH = 184;
	public const int REQUEST_BOSS_CLEARREVIVECD = 185;
	public const int REQUEST_BOSS_ACCELERATIONREVIVECD = 186;
	public const int REQUEST_BOSS_RETENTIONINFO = 187;
	public const int REQUEST_BOSS_PICKPRIZE = 188;
	public const int REQUEST_BOSS_EXIT = 189;
	public const int REQUEST_BOSS_STATEANDTIME = 190;
    /// <summary>
    /// The server side names this RESPONSE_BOSS_PickPrizeReceive 2191, a different casing from this
    /// constant.
    /// </summary>
    public const int REQUEST_BOSS_PICKPRIZERECEIVE = 191;

	/// <summary>
	/// Fist codes are 210 to 214, 218 and 219, with 215 to 217 unassigned. The union store trio 261
	/// to 263 is declared in the same group, and its replies are 2261 to 2263.
	/// </summary>
	public const int REQUEST_GET_FIST_INFO = 210;
	public const int REQUEST_MATCH_FIST = 211;
	public const int REQUEST_FIST = 212;
	public const int REQUEST_ATK_FIST = 213;
	public const int REQUEST_GET_FIST_OPEN_STATE = 214;
	public const int REQUEST_GET_FIST_STORE = 218;
	public const int REQUEST_BUY_FIST_STORE = 219;
    public const int REQUEST_GET_UNION_STORE = 261;
    public const int REQUEST_BUY_UNION_STORE = 262;
    public const int REQUEST_RESET_UNION_EMBLEM = 263;

    /// <summary>
    /// Guild management uses 220 to 237 and skips 230. The reply group skips 2230 as well.
    /// </summary>
    public const int REQUEST_GUILD_CREATE = 220;
	public const int REQUEST_GUILD_INFO = 221;
	public const int REQUEST_GUILD_LIST = 222;
	public const int REQUEST_GUILD_APPLY = 223;
	public const int REQUEST_GUILD_MESSAGE = 224;
	public const int REQUEST_GUILD_SEARCH = 225;
	public const int REQUEST_GUILD_MEMBER_LIST = 226;
	public const int REQUEST_GUILD_INVITE = 227;
	public const int REQUEST_GUILD_OPERATE_MEMBER_JOB = 228;
	public const int REQUEST_GUILD_CHANGE_NAME = 229;
	public const int REQUEST_GUILD_CHANGE_NOTICE = 231;
	public const int REQUEST_GUILD_CHANGE_JOIN_RULE = 232;
	public const int REQUEST_GUILD_DISMISS = 233;
	public const int REQUEST_GUILD_HANDLE_APPLY = 234;
	public const int REQUEST_GUILD_MEMBER_DONATE = 235;
	public const int REQUEST_GUILD_RANDOM_LIST = 236;
	public const int REQUEST_GUILD_EXIT = 237;

	/// <summary>
	/// Guild war requests start at 1000, and the same plus-2000 offset puts their replies at 3000
	/// and up. Pairing holds by name for 1000 to 1008 and 1014.
	/// </summary>
	public const int REQUEST_GUILD_GET_RESWAR_MAIN = 1000;
	public const int REQUEST_GUILD_GET_DEF_SOULS = 1001;
	public const int REQUEST_GUILD_ADD_DEF_SOUL = 1002;
	public const int REQUEST_GUILD_REMOVE_DEF_SOUL = 1003;
	public const int REQUEST_GUILD_GET_DEF_REWARD = 1004;
	public const int REQUEST_GUILD_READY_BATTLE = 1005;
	public const int REQUEST_GUILD_SHOW_READY_BATTLE = 1006;
	public const int REQUEST_GUILD_JOIN_BATTLE = 1007;
	public const int REQUEST_GUILD_LEAVE_BATTLE = 1008;
	/// <summary>
	/// The same-named reply, RESPONSE_GUILD_START_WAR, is 3015, not 3012, and no constant in this
	/// class has 3012. Match these two by name, not by arithmetic.
	/// </summary>
	public const int REQUEST_GUILD_START_WAR = 1012;
	public const int REQUEST_GUILD_WAR_READY = 1014;
    /// <summary>
    /// The same-named reply, RESPONSE_GUILD_WAR_SET_SOUL_IN_POS, is 3019, not 3018. 3018 is not
    /// assigned.
    /// </summary>
    public const int REQUEST_GUILD_WAR_SET_SOUL_IN_POS = 1018;

    /// <summary>
    /// Friend group 270 to 277 pairs with 2270 to 2277.
    /// </summary>
    public const int REQUEST_FRIEND_GET_ROLE_INFO = 270;
	public const int REQUEST_FRIEND_ADD_FRIEND = 271;
	public const int REQUEST_FRIEND_GET_FRIEND_LIST = 272;
	public const int REQUEST_FRIEND_DEL_FRIEND = 273;
	public const int REQUEST_FRIEND_GET_APPLY_FOR_FRIEND_LIST = 274;
	public const int REQUEST_FRIEND_PASS_APPLY_FOR_FRIEND = 275;
	public const int REQUEST_FRIEND_GET_ADD_FRIEND_LIST = 276;
	public const int REQUEST_FRIEND_SEARCH_FRIEND = 277;

	/// <summary>
	/// Recharge and event codes run from 310 to 382 across this group, with replies at 2310 to
	/// 2382.
	/// </summary>
	public const int REQUEST_GET_ALL_CHARGEACT = 310;
	public const int REQUEST_GET_WEEK_MONTH_CARD_STATE = 311;
	public const int REQUEST_GET_WEEK_MONTH_CARD_REWARD = 312;
	public const int REQUEST_GET_VIP_RECHARGEACT_GIFT_STATES = 313;
	public const int REQUEST_GET_VIP_RECHARGEACT_GIFT = 314;
	public const int REQUEST_GET_GROW_UP_FUND_STATES = 315;
	public const int REQUEST_GET_GROW_UP_FUND = 316;
	public const int REQUEST_GET_LUCK_GIFT_STATE = 317;
	public const int REQUEST_GET_LUCK_GIFT_DIAMOND = 318;
	public const int REQUEST_GET_LUCK_GIFT_PACKAGE = 319;
	public const int REQUEST_GET_DIALY_RECHARGE_STATE = 320;
    public const int REQUEST_GET_DIALY_RECHARGE_STATE_Diamond = 381;
	public const int REQUEST_GET_DAILY_RECHARGE_REWARD = 321;
    public const int REQUEST_GET_DAILY_RECHARGE_REWARD_Diamond = 382;
	/// <summary>
	/// Carnival codes come in pairs. Each even value from 322 to 352 is followed, at the next odd
	/// value, by the same name plus _REWARD. For example, 322 ROLE_LEVEL is followed by 323
	/// ROLE_LEVEL_REWARD.
	/// </summary>
	public const int REQUEST_GET_CARNIVAL_ROLE_LEVEL = 322;
	public const int REQUEST_GET_CARNIVAL_ROLE_LEVEL_REWARD = 323;
	public const int REQUEST_GET_CARNIVAL_ECTYPE_PASS = 324;
	public const int REQUEST_GET_CARNIVAL_ECTYPE_PASS_REWARD = 325;
	public const int REQUEST_GET_CARNIVAL_HARD_ECTYPE_PASS = 326;
	public const int REQUEST_GET_CARNIVAL_HARD_ECTYPE_PASS_REWARD = 327;
	public const int REQUEST_GET_CARNIVAL_SOUL_SKILL_UNLOCK = 328;
	public const int REQUEST_GET_CARNIVAL_SOUL_SKILL_UNLOCK_REWARD = 329;
	public const int REQUEST_GET_CARNIVAL_SOUL_SKILL_UP = 330;
	public const int REQUEST_GET_CARNIVAL_SOUL_SKILL_UP_REWARD = 331;
	public const int REQUEST_GET_CARNIVAL_SOUL_QUALITY = 332;
	public const int REQUEST_GET_CARNIVAL_SOUL_QUALITY_REWARD = 333;
	public const int REQUEST_GET_CARNIVAL_EQUIP_QUALITY = 334;
	public const int REQUEST_GET_CARNIVAL_EQUIP_QUALITY_REWARD = 335;
	public const int REQUEST_GET_CARNIVAL_EQUIP_STRENGTH = 336;
	public const int REQUEST_GET_CARNIVAL_EQUIP_STRENGTH_REWARD = 337;
	public const int REQUEST_GET_CARNIVAL_GET_STRENGTH_MATERIAL = 338;
	public const int REQUEST_GET_CARNIVAL_GET_STRENGTH_MATERIAL_REWARD = 339;
	public const int REQUEST_GET_CARNIVAL_ARENA_ATK_NUM = 340;
	public const int REQUEST_GET_CARNIVAL_ARENA_ATK_NUM_REWARD = 341;
	public const int REQUEST_GET_CARNIVAL_ARENA_WIN_NUM = 342;
	public const int REQUEST_GET_CARNIVAL_ARENA_WIN_NUM_REWARD = 343;
	public const int REQUEST_GET_CARNIVAL_ARENA_TOP_RANK = 344;
	public const int REQUEST_GET_CARNIVAL_ARENA_TOP_RANK_REWARD = 345;
	public const int REQUEST_GET_CARNIVAL_TOWER_WIN = 346;
	public const int REQUEST_GET_CARNIVAL_TOWER_WIN_REWARD = 347;
	public const int REQUEST_GET_CARNIVAL_EXPEDITION = 348;
	public const int REQUEST_GET_CARNIVAL_EXPEDITION_REWARD = 349;
	public const int REQUEST_GET_CARNIVAL_FORCES_WAR_WIN = 350;
	public const int REQUEST_GET_CARNIVAL_FORCES_WAR_WIN_REWARD = 351;
	public const int REQUEST_GET_CARNIVAL_FINAL = 352;
	public const int REQUEST_GET_CARNIVAL_FINAL_REWARD = 353;
	public const int REQUEST_GET_FULI_ACTIVITY_STATE = 354;
	public const int REQUEST_GETLEVELREWARD = 355;
	public const int REQUEST_LEVELREWARD = 356;
	public const int REQUEST_GETSEVENLANDREWARD = 357;
	public const int REQUEST_SEVENLANDREWARD = 358;
	public const int REQUEST_GET_LOGIN_REWARD_INFO = 359;
	public const int REQUEST_RECEIVE_LOGIN_REWARD = 360;
	public const int REQUEST_FACEBOOK_GIFT = 361;
	public const int REQUEST_GET_FACEBOOK_GIFT = 362;
    /// <summary>
    /// Value 376 is declared among 361 to 364 by subject. Its reply is RESPONSE_RENLEVEL_FB_SHARE
    /// 2376.
    /// </summary>
    public const int REQUEST_RENLEVEL_FB_SHARE = 376;
	public const int REQUEST_GET_COMMENT = 363;
	public const int REQUEST_GET_COMMENT_GIFT = 364;
	public const int REQUEST_GET_ACT_SINGLE_RECHARGE = 365;
    public const int REQUEST_GET_ACT_SINGLE_RECHARGE_Diamond = 379;
    public const int REQUEST_GET_ACT_SINGLE_RECHARGE_REWARD = 366;
    public const int REQUEST_GET_ACT_SINGLE_RECHARGE_REWARD_Diamond = 380;
	public const int REQUEST_GET_ACT_CONTINUOUS_RECHARGE = 368;
	public const int REQUEST_GET_ACT_CONTINUOUS_RECHARGE_REWARD = 369;
	public const int REQUEST_GET_ACT_ARENA = 370;
	public const int REQUEST_GET_EXCLUSIVE_EXCHANGE = 371;
	public const int REQUEST_EXCLUSIVE_EXCHANGE_ITEM = 372;
	public const int REQUEST_GET_ACT_RECHARGE_RANK = 373;
    /// <summary>
    /// Values 374 and 375 use mixed-case names, repeated exactly in
    /// RESPONSE_Get_Act_Recharge_Give_GaoDa 2374 and RESPONSE_Get_Act_Recharge_Cumulative_Server
    /// 2375.
    /// </summary>
    public const int REQUEST_Get_Act_Recharge_Give_GaoDa = 374;
    public const int REQUEST_Get_Act_Recharge_Cumulative_Server = 375;

	/// <summary>
	/// Forces war group 500 to 507 pairs with 2500 to 2507. The reply for 506 is spelt
	/// RESPONSE_Buy_MILITARY_NUM.
	/// </summary>
	public const int REQUEST_ADD_MILITARY_NUM = 500;
	public const int REQUEST_GET_FORCES_WAR_MAIN = 501;
	public const int REQUEST_GET_FORCES_WAR_ATTACK_TARGET = 502;
	public const int REQUEST_FORCES_WAR_ATTACK = 503;
	public const int REQUEST_FORCES_WAR_BATTLE_FINISH = 504;
	public const int REQUEST_FORCES_WAR_SCORE_RANK = 505;
	public const int REQUEST_BUY_MILITARY_NUM = 506;
    public const int REQUEST_GET_MILITARY_ENEMY = 507;

    /// <summary>
    /// At 999 this is the highest request below the guild war block. No response constant in this
    /// class uses 2999.
    /// </summary>
    public const int REQUEST_CONNECT = 999;

//MARK: SERVER RESPONSE
	public const int RESPONSE_LOGIN_MSG = 2001;
	/// <summary>
	/// From here on, values start at 2001. Any code read off the wire at 2000 or more belongs to
	/// this side, and any below 2000 to the request side.
	/// </summary>
	public const int RESPONSE_CREATE_ROLE = 2002;
	public const int RESPONSE_BINDINGGOOGLEORFB = 2003;
	
	public const int RESPONSE_ROLE_INFO = 2010;
	public const int RESPONSE_BUYENERGY = 2012;
	public const int RESPONSE_HEADFRAME = 2013;
	public const int RESPONSE_USECDKEY = 2014;
	public const int RESPONSE_CACHE = 2015;
    public const int RESPONSE_BUYGOLD = 2016;
    public const int RESPONSE_CHANGENAME = 2017;
    public const int RESPONSE_CHANGEAVATAR = 2018;
    public const int RESPONSE_SaveGuideStepResponse = 2019;
	
	public const int RESPONSE_MANU = 2020;
	public const int RESPONSE_SPLITMANU = 2021;
	public const int RESPONSE_RECOVERYMANU = 2022;
    public const int RESPONSE_GETMANU = 2023;
	
	public const int RESPONSE_USEITEM = 2030;
	public const int RESPONSE_SELLITEM = 2031;
	public const int RESPONSE_USEENERGY = 2032;
	public const int RESPONSE_EQUIPSTONEEXCHAGE = 2033;

	public const int RESPONSE_CHAT = 2040;
	public const int RESPONSE_CHATMSG = 2041;
	/// <summary>
	/// This is the only chat code without a request partner, and it takes the 42 slot that the
	/// request side leaves empty.
	/// </summary>
	public const int NOTIFY_CHAT = 2042;
	public const int RESPONSE_CHATCACHE = 2043;

	public const int RESPONSE_SAVEMATRIX = 2050;
	public const int RESPONSE_DRESSEQUIP = 2051;
	/// <summary>
	/// The name drops the trailing R of REQUEST_UPEQUIPLVR. The link to request 52 is by value, 52
	/// plus 2000.
	/// </summary>
	public const int RESPONSE_UPEQUIPLV = 2052;
	public const int RESPONSE_UPSOULLV = 2053;
	public const int RESPONSE_STRENGSOUL = 2054;
    public const int RESPONSE_REMOULDSOUL = 2055;
    public const int RESPONSE_FashionSoul = 2056;
    public const int RESPONSE_CREATESOUL = 2057;
    public const int RESPONSE_SOULSKILLUP = 2058;
    public const int RESPONSE_ONEKEYDRESS = 2900;
    public const int RESPONSE_ONEKEYSTRENTH = 2901;
    public const int RESPONSE_ONEKEYREMOVE = 2902;
    public const int RESPONSE_REFACTOR_PREPARED = 2920;
    public const int RESPONSE_REFACTOR = 2921;
    public const int RESPONSE_REFACTOR_RESET = 2922;

    /// <summary>
    /// Declared out of numeric order like its request. 2062 comes before 2060 and 2061 here.
    /// </summary>
    public const int Response_BattleFinish = 2062;
	public const int Response_RecChapterStarReward = 2060;
	public const int Response_AtkEctype = 2061;
	public const int Response_SweepEctype = 2063;
	public const int Response_ResetEctypeAtkNum = 2064;
    public const int RESPONSE_GET_ECTYPE_ENEMY = 2065;

    public const int Response_GetArenaMain = 2070;
	public const int Response_AtkArena = 2073;
	public const int Response_GetArenaStore = 2075;
	public const int Response_BuyArenaStore = 2076;
	public const int Response_SaveDefMatrix = 2077;
	public const int Response_BuyArenaAtkNum = 2078;
	public const int Response_ClearArenaAtkCd = 2079;
	public const int Response_GetTitleReward = 2086;
    public const int RESPONSE_GET_ARENA_ENEMY = 2801;

    public const int Response_GetEventMain = 2080;
	public const int Response_BuyEventDoubleDropNum = 2081;
	public const int Response_AtkEvent = 2082;
	public const int Response_SweepEvent = 2083;
    /// <summary>
    /// This reply goes with the request spelt REQEUST_GET_EVENT_ENEMY 84.
    /// </summary>
    public const int RESPONSE_GET_EVENT_ENEMY = 2084;
    public const int RESPONSE_OPEN_BOX = 2085;

    public const int Response_GetTowerMain = 2090;
	public const int Response_AtkTower = 2091;
	public const int Response_RecTowerReward = 2092;
	public const int Response_ResetTower = 2093;
    public const int RESPONSE_GETTOWERSTORE = 2094;
    public const int RESPONSE_BUYTOWERSTORE = 2095;
    public const int Response_RecTowerEvent = 2096;
    public const int Response_ModifyDifficulty = 2097;
    public const int Response_GetCheerList = 2098;
    public const int RESPONSE_GET_TOWER_ENEMY = 2099;

    public const int Response_ChangeSoulBattleState = 2280;
    public const int Response_StartExpedition = 2281;
    public const int Response_CompleteExpedition = 2282;
    public const int Response_CancelExpedition = 2283;

    public const int RESPONSE_SHIPONBATTLE = 2100;
	public const int RESPONSE_UPSHIPSKILL = 2101;
	public const int RESPONSE_UnLockShipSkillSlot = 2102;
	public const int RESPONSE_CREATESHIP = 2103;
	public const int RESPONSE_USESHIPSKILL = 2104;
	public const int RESPONSE_UpdateShip = 2105;
    public const int Response_RepairShipDurable = 2106;
    public const int Response_DressShipEquip = 2107;
    public const int Response_MakeShipEquip = 2108;

    public const int RESPONSE_GETMAILLIST = 2110;
	public const int RESPONSE_READMAIL = 2111;
	public const int RESPONSE_RECMAILREWARD = 2112;
	public const int RESPONSE_REMOVENOREWARDMAIL = 2113;
	
	/// <summary>
	/// The lowercase l here mirrors the request name at 120.
	/// </summary>
	public const int RESPONSE_GETVIPSTORElIST = 2120;
	public const int RESPONSE_BUYVIPSTORE = 2121;
	public const int RESPONSE_GETGUNDAM = 2122;
	public const int RESPONSE_BUYGUN = 2123;
	
	public const int RESPONSE_SIGNIN = 2130;
	public const int RESPONSE_GETBLACKSTORE = 2131;
	public const int RESPONSE_BUYBLACKSTORE = 2132;
	public const int RESPONSE_BUYGROWFUND = 2133;
	public const int RESPONSE_RECGROWFUND = 2134;
	public const int RESPONSE_RECGROWLEVEL = 2135;
	public const int RESPONSE_RECMONTHCARD = 2137;
	public const int RESPONSE_GETFREEENERGY = 2138;
	public const int RESPONSE_RECFREEENERGY = 2139;

	public const int RESPONSE_GETTASKLIST = 2140;
	public const int RESPONSE_RECTASK = 2141;
	
	public const int RESPONSE_BUYRECHARGE = 2150;
	public const int RESPONSE_VIPFIRST = 2151;
	public const int RESPONSE_GET_UCSIGN = 2152;
	/// <summary>
	/// Value 2153 has no constant. The plus-2000 counterpart of REQUEST_IOSRECHARGE cannot be
	/// looked up by name in this class.
	/// </summary>
	public const int RESPONSE_QQRECHARGE = 2154;
    public const int RESPONSE_GET_VIVOSIGN = 2155;
    public const int RESPONSE_CREATE_AMORDER = 2156;
    public const int RESPONSE_MHR_RECHARGE_ENTRY = 2157;
    public const int RESPONSE_XMTGOOGLEPLAYPAYINFO = 2158;
    public const int RESPONSE_SAMSUNGPAYINFO = 2159;

	public const int RESPONSE_RANKLIST = 2160;
	public const int RESPONSE_RANKLISTGUILDCRYSTAL = 2238;
    public const int RESPONSE_RANKLISTGUILDLEVEL = 2239;

    /// <summary>
    /// Spelt DIALINFO without the underscore used in REQUEST_GET_DIAL_INFO. The two are linked by
    /// the values 170 and 2170.
    /// </summary>
    public const int RESPONSE_GET_DIALINFO = 2170;
    public const int RESPONSE_DIAL = 2171;
    public const int RESPONSE_ONLINE_GIFT = 2172;
	public const int RESPONSE_GET_ALL_ACT_STATE = 2173;
	public const int RESPONSE_GET_TIME_EXCHANGE = 2174;
	public const int RESPONSE_GET_TIME_EXCHANGE_ITEM = 2175;
	public const int RESPONSE_GET_TIME_BUY = 2176;
	public const int RESPONSE_GET_TIME_BUY_ITEM = 2177;
    public const int RESPONSE_GET_RECHARGE_GIFT = 2178;
    public const int RESPONSE_GET_RECHARGE_GIFT_Diamond = 2377;
    public const int RESPONSE_GET_RECHARGE_GIFT_ITEM = 2179;
    public const int RESPONSE_GET_RECHARGE_GIFT_ITEM_Diamond = 2378;
    public const int RESPONSE_GET_ACT_BUILD = 2367;
    public const int RESPONSE_GET_EXPENSE_GIFT = 2300;
	public const int RESPONSE_GET_EXPENSE_GIFT_ITEM = 2301;
	public const int RESPONSE_GET_ALL_PAYMENTACT_STATE = 2302;
	public const int RESPONSE_ACTPAYMENT_GET_DIALY_RECHARGE_GIFT = 2303;
	public const int RESPONSE_ACTPAYMENT_GET_FIRST_RECHARGE_GIFT = 2304;
	public const int RESPONSE_ACTPAYMENT_GET_OVER_RECHARGE_GIFT = 2305;
	public const int RESPONSE_ACTPAYMENT_GET_OVER_RECHARGE_GIFT_STATE = 2306;

	/// <summary>
	/// No request has value 180, so this reply has no request partner in this class.
	/// </summary>
	public const int RESPONSE_BOSS_WORLDBOSSUNIT = 2180;
	public const int RESPONSE_BOSS_GET_BOSSMAIN = 2181;
	public const int RESPONSE_BOSS_INSPIRE = 2182;
	public const int RESPONSE_BOSS_PEEK = 2183;
	public const int RESPONSE_BOSS_PEEKFINISH = 2184;
	public const int RESPONSE_BOSS_CLEARREVIVECD = 2185;
	public const int RESPONSE_BOSS_ACCELERATIONREVIVECD = 2186;
	public const int RESPONSE_BOSS_RETENTIONINFO = 2187;
	public const int RESPONSE_BOSS_PICKPRIZE = 2188;
	public const int RESPONSE_BOSS_EXIT = 2189;
	public const int RESPONSE_BOSS_STATEANDTIME = 2190;
    public const int RESPONSE_BOSS_PickPrizeReceive = 2191;

	/// <summary>
	/// Values 2200 to 2208 have no request counterparts because 200 to 208 are not assigned as
	/// requests. Their names use NOTIFY or describe server-side events.
	/// </summary>
	public const int RESPONSE_NOTIFYMESSAGE = 2200;
	public const int RESPONSE_NOTIFYACTIVITY_INFO = 2201;
	public const int RESPONSE_SERVER_NOTICE = 2202;
	public const int RESPONSE_NOTIFY_OPERATION_ACTIVITY = 2203;
	public const int RESPONSE_NotifyRechargeSuccess = 2204;
	public const int RESPONSE_NOTIFY_GUILD_RES_MAKE_GROUP = 2205;
	public const int RESPONSE_NOTIFY_ROLE_LEVEL_UP = 2206;
	public const int RESPONSE_EXCHANGECODESTATE = 2207;
	public const int RESPONSE_NOTIFY_SYNC_ACTIVITY_CHANGE = 2208;

	/// <summary>
	/// Replies 2210 to 2219 and 2261 to 2263 follow their request group, including the gap at 2215
	/// to 2217.
	/// </summary>
	public const int RESPONSE_GET_FIST_INFO = 2210;
	public const int RESPONSE_MATCH_FIST = 2211;
	public const int RESPONSE_FIST = 2212;
	public const int RESPONSE_ATK_FIST = 2213;
	public const int RESPONSE_GET_FIST_OPEN_STATE = 2214;
	public const int RESPONSE_GET_FIST_STORE = 2218;
	public const int RESPONSE_BUY_FIST_STORE = 2219;
    public const int RESPONSE_GET_UNION_STORE = 2261;
    public const int RESPONSE_BUY_UNION_STORE = 2262;
    public const int RESPONSE_RESET_UNION_EMBLEM = 2263;

    public const int RESPONSE_GUILD_CREATE = 2220;
	public const int RESPONSE_GUILD_INFO = 2221;
	public const int RESPONSE_GUILD_LIST = 2222;
	public const int RESPONSE_GUILD_APPLY = 2223;
	public const int RESPONSE_GUILD_MESSAGE = 2224;
	public const int RESPONSE_GUILD_SEARCH = 2225;
	public const int RESPONSE_GUILD_MEMBER_LIST = 2226;
	public const int RESPONSE_GUILD_INVITE = 2227;
	public const int RESPONSE_GUILD_OPERATE_MEMBER_JOB = 2228;
	public const int RESPONSE_GUILD_CHANGE_NAME = 2229;
	public const int RESPONSE_GUILD_CHANGE_NOTICE = 2231;
	public const int RESPONSE_GUILD_CHANGE_JOIN_RULE = 2232;
	public const int RESPONSE_GUILD_DISMISS = 2233;
	public const int RESPONSE_GUILD_HANDLE_APPLY = 2234;
	public const int RESPONSE_GUILD_MEMBER_DONATE = 2235;
	public const int RESPONSE_GUILD_RANDOM_LIST = 2236;
	public const int RESPONSE_GUILD_EXIT = 2237;

	/// <summary>
	/// Guild war replies start at 3000, which is request 1000 plus 2000. The block holds 3000 to
	/// 3011, 3013 to 3017 and 3019 to 3022.
	/// </summary>
	public const int RESPONSE_GUILD_GET_RESWAR_MAIN = 3000;
	public const int RESPONSE_GUILD_GET_DEF_SOULS = 3001;
	public const int RESPONSE_GUILD_ADD_DEF_SOUL = 3002;
	public const int RESPONSE_GUILD_REMOVE_DEF_SOUL = 3003;
	public const int RESPONSE_GUILD_GET_DEF_REWARD = 3004;
	public const int RESPONSE_GUILD_READY_BATTLE = 3005;
	public const int RESPONSE_GUILD_SHOW_READY_BATTLE = 3006;
	public const int RESPONSE_GUILD_JOIN_BATTLE = 3007;
	public const int RESPONSE_GUILD_LEAVE_BATTLE = 3008;
	/// <summary>
	/// Values 3009, 3010, 3011, 3013, 3016, 3017 and 3020 have no request at minus 2000 in this
	/// class. 1009 to 1011, 1013, 1016, 1017 and 1020 are not assigned.
	/// </summary>
	public const int RESPONSE_GUILD_ON_ROLE_JOIN = 3009;
	public const int RESPONSE_GUILD_ON_ROLE_LEAVE = 3010;
	public const int RESPONSE_GUILD_SET_ATTACK_SOULS = 3011;
	public const int RESPONSE_GUILD_START_READY_WAR = 3013;
	public const int RESPONSE_GUILD_WAR_READY = 3014;
	/// <summary>
	/// Pairs by name with REQUEST_GUILD_START_WAR 1012, three above the offset rule.
	/// </summary>
	public const int RESPONSE_GUILD_START_WAR = 3015;
    public const int RESPONSE_GUILD_WAR_SOUL_ACTION = 3016;
    public const int RESPONSE_GUILD_WAR_CRYSTAL_NUM = 3017;
    /// <summary>
    /// Pairs by name with REQUEST_GUILD_WAR_SET_SOUL_IN_POS 1018, one above the offset rule.
    /// </summary>
    public const int RESPONSE_GUILD_WAR_SET_SOUL_IN_POS = 3019;
    public const int RESPONSE_GUILD_WAR_FINISH = 3020;

    /// <summary>
    /// Values 3021 and 3022 are the highest server codes below 5000. Neither has a request partner.
    /// </summary>
    public const int RESPONSE_GUILD_WAR_BULLET_CREATE = 3021;
    public const int RESPONSE_GUILD_WAR_BULLET_HIT = 3022;


    public const int RESPONSE_FRIEND_GET_ROLE_INFO = 2270;
	public const int RESPONSE_FRIEND_ADD_FRIEND = 2271;
	public const int RESPONSE_FRIEND_GET_FRIEND_LIST = 2272;
	public const int RESPONSE_FRIEND_DEL_FRIEND = 2273;
	public const int RESPONSE_FRIEND_GET_APPLY_FOR_FRIEND_LIST = 2274;
	public const int RESPONSE_FRIEND_PASS_APPLY_FOR_FRIEND = 2275;
	public const int RESPONSE_FRIEND_GET_ADD_FRIEND_LIST = 2276;
	public const int RESPONSE_FRIEND_SEARCH_FRIEND = 2277;

	/// <summary>
	/// Replies from 2310 to 2382 mirror the request block from 310 to 382 one-for-one, including
	/// the _Diamond variants at 2377 to 2382.
	/// </summary>
	public const int RESPONSE_GET_ALL_CHARGEACT = 2310;
	public const int RESPONSE_GET_WEEK_MONTH_CARD_STATE = 2311;
	public const int RESPONSE_GET_WEEK_MONTH_CARD_REWARD = 2312;
	public const int RESPONSE_GET_VIP_RECHARGEACT_GIFT_STATES = 2313;
	public const int RESPONSE_GET_VIP_RECHARGEACT_GIFT = 2314;
	public const int RESPONSE_GET_GROW_UP_FUND_STATES = 2315;
	public const int RESPONSE_GET_GROW_UP_FUND = 2316;
	public const int RESPONSE_GET_LUCK_GIFT_STATE = 2317;
	public const int RESPONSE_GET_LUCK_GIFT_DIAMOND = 2318;
	public const int RESPONSE_GET_LUCK_GIFT_PACKAGE = 2319;
	public const int RESPONSE_GET_DIALY_RECHARGE_STATE = 2320;
    public const int RESPONSE_GET_DIALY_RECHARGE_STATE_Diamond = 2381;
	public const int RESPONSE_GET_DAILY_RECHARGE_REWARD = 2321;
    public const int RESPONSE_GET_DAILY_RECHARGE_REWARD_Diamond = 2382;
	public const int RESPONSE_GET_CARNIVAL_ROLE_LEVEL = 2322;
	public const int RESPONSE_GET_CARNIVAL_ROLE_LEVEL_REWARD = 2323;
	public const int RESPONSE_GET_CARNIVAL_ECTYPE_PASS = 2324;
	public const int RESPONSE_GET_CARNIVAL_ECTYPE_PASS_REWARD = 2325;
	public const int RESPONSE_GET_CARNIVAL_HARD_ECTYPE_PASS = 2326;
	public const int RESPONSE_GET_CARNIVAL_HARD_ECTYPE_PASS_REWARD = 2327;
	public const int RESPONSE_GET_CARNIVAL_SOUL_SKILL_UNLOCK = 2328;
	public const int RESPONSE_GET_CARNIVAL_SOUL_SKILL_UNLOCK_REWARD = 2329;
	public const int RESPONSE_GET_CARNIVAL_SOUL_SKILL_UP = 2330;
	public const int RESPONSE_GET_CARNIVAL_SOUL_SKILL_UP_REWARD = 2331;
	public const int RESPONSE_GET_CARNIVAL_SOUL_QUALITY = 2332;
	public const int RESPONSE_GET_CARNIVAL_SOUL_QUALITY_REWARD = 2333;
	public const int RESPONSE_GET_CARNIVAL_EQUIP_QUALITY = 2334;
	public const int RESPONSE_GET_CARNIVAL_EQUIP_QUALITY_REWARD = 2335;
	public const int RESPONSE_GET_CARNIVAL_EQUIP_STRENGTH = 2336;
	public const int RESPONSE_GET_CARNIVAL_EQUIP_STRENGTH_REWARD = 2337;
	public const int RESPONSE_GET_CARNIVAL_GET_STRENGTH_MATERIAL = 2338;
	public const int RESPONSE_GET_CARNIVAL_GET_STRENGTH_MATERIAL_REWARD = 2339;
	public const int RESPONSE_GET_CARNIVAL_ARENA_ATK_NUM = 2340;
	public const int RESPONSE_GET_CARNIVAL_ARENA_ATK_NUM_REWARD = 2341;
	public const int RESPONSE_GET_CARNIVAL_ARENA_WIN_NUM = 2342;
	public const int RESPONSE_GET_CARNIVAL_ARENA_WIN_NUM_REWARD = 2343;
	public const int RESPONSE_GET_CARNIVAL_ARENA_TOP_RANK = 2344;
	public const int RESPONSE_GET_CARNIVAL_ARENA_TOP_RANK_REWARD = 2345;
	public const int RESPONSE_GET_CARNIVAL_TOWER_WIN = 2346;
	public const int RESPONSE_GET_CARNIVAL_TOWER_WIN_REWARD = 2347;
	public const int RESPONSE_GET_CARNIVAL_EXPEDITION = 2348;
	public const int RESPONSE_GET_CARNIVAL_EXPEDITION_REWARD = 2349;
	public const int RESPONSE_GET_CARNIVAL_FORCES_WAR_WIN = 2350;
	public const int RESPONSE_GET_CARNIVAL_FORCES_WAR_WIN_REWARD = 2351;
	public const int RESPONSE_GET_CARNIVAL_FINAL = 2352;
	public const int RESPONSE_GET_CARNIVAL_FINAL_REWARD = 2353;
	public const int RESPONSE_GET_FULI_ACTIVITY_STATE = 2354;
	public const int RESPONSE_GETLEVELREWARD = 2355;
	public const int RESPONSE_LEVELREWARD = 2356;
	public const int RESPONSE_GETSEVENLANDREWARD = 2357;
	public const int RESPONSE_SEVENLANDREWARD = 2358;
	public const int RESPONSE_GET_LOGIN_REWARD_INFO = 2359;
	public const int RESPONSE_RECEIVE_LOGIN_REWARD = 2360;
	public const int RESPONSE_FACEBOOK_GIFT = 2361;
	public const int RESPONSE_GET_FACEBOOK_GIFT = 2362;
    public const int RESPONSE_RENLEVEL_FB_SHARE = 2376;
	public const int RESPONSE_GET_COMMENT = 2363;
	public const int RESPONSE_GET_COMMENT_GIFT = 2364;
	public const int RESPONSE_GET_ACT_SINGLE_RECHARGE = 2365;
    public const int RESPONSE_GET_ACT_SINGLE_RECHARGE_Diamond = 2379;
    public const int RESPONSE_GET_ACT_SINGLE_RECHARGE_REWARD = 2366;
    public const int RESPONSE_GET_ACT_SINGLE_RECHARGE_REWARD_Diamond = 2380;
	public const int RESPONSE_GET_ACT_CONTINUOUS_RECHARGE = 2368;
	public const int RESPONSE_GET_ACT_CONTINUOUS_RECHARGE_REWARD = 2369;
	public const int RESPONSE_GET_ACT_ARENA = 2370;
	public const int RESPONSE_GET_EXCLUSIVE_EXCHANGE = 2371;
	public const int RESPONSE_EXCLUSIVE_EXCHANGE_ITEM = 2372;
	public const int RESPONSE_GET_ACT_RECHARGE_RANK = 2373;
    public const int RESPONSE_Get_Act_Recharge_Give_GaoDa = 2374;
    public const int RESPONSE_Get_Act_Recharge_Cumulative_Server = 2375;

	public const int RESPONSE_ADD_MILITARY_NUM = 2500;
	public const int RESPONSE_GET_FORCES_WAR_MAIN = 2501;
	public const int RESPONSE_GET_FORCES_WAR_ATTACK_TARGET = 2502;
	public const int RESPONSE_FORCES_WAR_ATTACK = 2503;
	public const int RESPONSE_FORCES_WAR_BATTLE_FINISH = 2504;
	public const int RESPONSE_FORCES_WAR_SCORE_RANK = 2505;
	public const int RESPONSE_Buy_MILITARY_NUM = 2506;
    public const int RESPONSE_GET_MILITARY_ENEMY = 2507;

    /// <summary>
    /// Value 5000 lies outside both the request range (1 to 1018) and the response range (2001 to
    /// 3022). No request maps to it.
    /// </summary>
    public const int SocketMsgError = 5000;

    /// <summary>
    /// Empty constructor. Every member is const, so an instance carries no data and each code is
    /// read through the class name without creating one.
    /// </summary>
    public Opcodes ()
	{
	}
}
