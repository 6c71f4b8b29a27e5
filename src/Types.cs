/// <summary>
/// 类型工具类
/// </summary>
using UnityEngine;
using LitJson;
using System.Collections;


/// <summary>
/// 货币类型枚举
/// </summary>
public enum MoneyType
{
	/// <summary>
	/// No explicit values, so energy is 0 and guildScore is 7; inserting a member shifts every
	/// later value.
	/// </summary>
	energy,	//体力
	gold,	//金币
	diamond, //钻石
	jade,	//玉
	arenaScore,	//竞技商店消费积分
    gaodaMetal,	//高达之战金属碎屑
	morraScore,	//高达之战金属碎屑
	guildScore,//联盟贡献积分
}

/// <summary>
/// 通讯频道类型
/// </summary>
public enum MessagerType
{
	Mine_Message = 0, //私聊频道
	Guild_Message = 1, // 公会聊天频道
}

/// <summary>
/// 角色类型枚举
/// 与服务器同步，服务器消息包两字节， 故用Short
/// </summary>
public enum Type : short
{
	/// <summary>
	/// 玩家
	/// </summary>
    Players = 3,
	/// <summary>
    /// 伙伴
	/// </summary>
    Hero = 1,
	/// <summary>
    /// 舰船
	/// </summary>
    Ship = 2,
	/// <summary>
    /// 道具
	/// </summary>
    Items = 4,
	/// <summary>
    /// 副本
	/// </summary>
    Raids = 5,
	
	/// <summary>
	/// 玩家 - 战斗任务相关
	/// </summary>
	Players_BattleTask = 52,
	/// <summary>
	/// 玩家 - 日常任务相关
	/// </summary>
	Players_DailyTask = 53,
	/// <summary>
	/// 玩家 - 成就任务相关
	/// </summary>
	Players_AchievementTask = 54,
	/// <summary>
	/// 玩家 - 玩家任务相关
	/// </summary>
	Players_PlayerTask = 55,
    /// <summary>
    /// 星图相关
    /// </summary>
    Starmap = 56,
    /// <summary>
    /// 抽卡相关
    /// </summary>
    Summon = 57,
    /// <summary>
    /// 科技相关
    /// </summary>
    Technology = 58,
    /// <summary>
    /// 挖矿相关
    /// </summary>
    MineraIogy = 59,
	/// <summary>
	/// 王座争夺相关
	/// </summary>
	Throne = 60,
    /// <summary>
    /// 微信活动
    /// </summary>
    WeiXinActivity = 61,
	/// <summary>
	/// 邮箱相关
	/// </summary>
    Mail = 62,
	/// <summary>
	/// These values are exchanged with the server as two-byte shorts, so a new member needs a fresh
	/// number and must not reuse one.
	/// </summary>
	Guild = 63,
    /// <summary>
    /// 交易相关
    /// </summary>
    Exchange = 64,

    /// <summary>
    /// 活动时间
    /// </summary>
    ActivityTime = 65,

	/// <summary>
    /// 成就
    /// </summary>
    Achievement = 66,

    /// <summary>
    /// 编队训练系统
    /// </summary>
    Army = 67,


    GuildMessage = 68,
    /// <summary>
    /// 竞技场相关
    /// </summary>
    Arena = 69,

    /// <summary>
    /// 活动-竞技场相关
    /// </summary>
    ActivityArena = 70,

    /// <summary>
    /// 活动-建军相关
    /// </summary>
    ActivityArmy = 71,
    /// <summary>
    ///无线UFO相关
    /// </summary>
    Ufo = 72,

    /// <summary>
    ///沙盘模拟相关
    /// </summary>
    Sandarena = 73,
	/// <summary>
	///运势
	/// </summary>
	Luck = 74,
}


/// <summary>
/// 职业类别枚举
/// 
/// 与服务器同步，服务器消息包一字节， 故用byte
/// </summary>
public enum Profession : byte
{
	/// <summary>
	/// 职业 - 战士
	/// </summary>
	WARRIOR = 1,
	/// <summary>
	/// 职业 - 法师
	/// </summary>
	WIZARD = 2,
	/// <summary>
	/// 职业 - 混战
	/// </summary>
	RANGER = 3,
	/// <summary>
	/// 职业 - 弓箭手
	/// </summary>
	ARCHER = 4,
	/// <summary>
	/// 职业 - 牧师
	/// </summary>
	PRIEST = 5,


	/// <summary>
	/// Kept well outside 1–5 so it never matches a real profession; it still fits in a byte.
	/// </summary>
	NONE = 100, 
}

/// <summary>
/// 和服务器同步消息类型用的
/// </summary>
public enum OperateType
{
	/// <summary>
	/// No member is 0, so default(OperateType) matches none of them.
	/// </summary>
	Add = 1,
	Delete = 2,
	Create = 3,
	Update = 4,
	Find = 5,
}


public enum GuildJob
{
	/// <summary>
	/// Only the first value is explicit; the rest follow as 2, 3 and 4.
	/// </summary>
	HUIZHANG = 1,
	FUHUIZHANG,
	JINGYING,
	PUTONG
}

public enum NetType
{
	chat = 0,
	login = 1,
}

/// <summary>
/// 角色枚举
/// </summary>
public enum Role : short
{
	// 特殊角色
	normalRole = 0, // 普通角色，亡灵英灵
	/// <summary>
	/// Roles form groups at 0–5, 10–12 and 13–19, and the gaps leave room within each group.
	/// </summary>
	captainRole = 1, //  舰长
	shipRole = 2, //战舰
	midShipRole = 3,//历史
	bossShipRole = 4, // boss
	techRole = 5,   // 科技
	
	// 职业角色
	front = 10,	// 前排
	middle = 11,	// 中排
	back = 12,	// 后排

	// 品质角色
	WH = 13, // 做咒缚
	YZ = 14, //异次元
	MZL = 15, // 魔猪龙
	MDD = 16, // 魔动弹
	JDL = 17, // 机动龙
	CG	= 18, // 创钢
	CQ = 19, // 超驱


}

/// <summary>
/// 道具类型枚举,策划10月18日定终稿
/// </summary>
public enum ItemType
{
	Other = 0,  // 其他道具
	Weapon = 1,  // 武器
	Cloth = 2,   // 盔甲
	Shield = 3,  // 盾牌
	Core = 4,  // 核心
	Stren_Part = 5,  // 强化部件
	Extr_Part = 6,   // 提取部件
	
	HeroFragment = 7,  // 武器
	EquipFragment = 8,  // 战船装备
    Gift = 9, // 礼包
    Chest = 10, // 宝箱
	Key = 11, //钥匙
	Agent = 12, // 改名卡
	ReformMaterial = 13, // 改造材料
	ShopRefreshCard = 14, // 商店刷新卡
	ShipPapaer = 15, // 储存卷图类型
	EngineCore = 16, //引擎核心
	PKCard = 17, // PK卡
	RenameCard = 18, //改名卡
	ShipMaterial = 19,// 改名卡
	HeroExpCore = 20,// 伙伴经验核心
    SaoDangJuan = 21, //星际无尽扫荡卷
	VipKa = 22,// vip的卡
	QiangHuaShi = 23,//强化石
	JianZaoJuan = 24,//建造卷
	GoldKa=25,//金卡
	DiamondKa=26,//钻石卡
	Jade=27,//玉玺
	CommonDraw =28,//普通抽之分享信息
	GuildCrystal = 29,
    PlayerExp = 30, // 指挥官经验
}


/// <summary>
/// 图标枚举
/// </summary>
public enum Icon
{
    //灰
	CircleGray = 0,
    //蓝
	CircleBlue,
    //蓝绿
	CircleTeal,
	//绿
	CircleGreen,
    //橙
	CircleYellow,
    //橙红
	CircleOrange,
    //红
	CircleRed,
    //紫
	CirclePurple,

    //灰
	DiamondGray,
    //蓝
	DiamondBlue,
    //蓝绿
	DiamondTeal,
	//绿
	DiamondGreen,
    //橙
	DiamondYellow,
    //橙红
	DiamondOrange,
    //红
	DiamondRed,
    //紫
	DiamondPurple
}


/// <summary>
/// 物品品质
/// </summary>
public enum ItemQuality
{
	//白
	white = 1,
	//绿
	green = 2,
	//蓝
	blue = 3,
	//紫
	violet = 4,
	//橙
	orange = 5
}

/// <summary>
/// 战船反编组类型
/// </summary>
public enum ExchangeType
{
	/// <summary>
	/// 反编组
	/// </summary>
	Resolve = 0,
	/// <summary>
	/// 编组
	/// </summary>
	Compose = 1,
}

/// <summary>
/// 信息-对话类型
/// </summary>
public enum DialogType
{
	dialDefault = 0,  //默认-没有头像框
	dialLeft = 1,  //头像靠左
	dialRight = 2, //头像靠右
}

/// <summary>
/// 信息-对话类型
/// </summary>
public enum DialResponseType
{
	dialResponseBattleStart = 0,
	dialResponseBattleEnd = 1,
	dialResponseBattleBoss = 2,
}


/// <summary>
/// 对战结果
/// </summary>
public enum CarrierBattleResult
{
	/// <summary>
	///  翻盘
	/// </summary>
	PERFECT_WIN = 0,
	/// <summary>
	/// 赢
	/// </summary>
	WIN,
	/// <summary>
	/// 险胜
	/// </summary>
	LITTLE_WIN,
	/// <summary>
	/// 平
	/// </summary>
	DRAW,
	/// <summary>
	/// 险输
	/// </summary>
	LITTLE_LOSE,
	/// <summary>
	/// 输
	/// </summary>
	LOSE,
	/// <summary>
	/// 完败
	/// </summary>
	ROUT
}

/// <summary>
/// 王座之战结果
/// </summary>
public enum ThroneBattleResult
{
	/// <summary>
	///  赢
	/// </summary>
	WIN,
	/// <summary>
	/// 输
	/// </summary>
	LOSE,
}

/// <summary>
/// 计入所有关于技能格子CD的枚举
/// </summary>
public enum SkillSlotType
{
	/// <summary>
	/// Implicit values 0–4, in the order a slot's attacks are listed.
	/// </summary>
	Skill_NormalAttack,//普攻
	Skill_SuperSkill,//大招
	Skill_FirstKicker,//一段连击
	Skill_SecondKicker,//二段连击
	Skill_ThirdlyKicker//三段连击
}

/// <summary>
/// 伙伴列表功能模式
/// </summary>
public enum SelectType
{
	/// <summary>
	/// 替换
	/// </summary>
	Replace,
	/// <summary>
	/// 训练
	/// </summary>
	Train,
	/// <summary>
	/// 征召
	/// </summary>
	Recruit
}

/// <summary>
/// 活动类型
/// </summary>
public enum ActivityType
{
	/// <summary>
	/// No member takes 2 or 3.
	/// </summary>
	Activity_Dial = 0,
	Activity_Double = 1,
	Activity_LimitedTime_Exchange = 4,
	Activity_LimitedTime_Buying = 5,
	Activity_LimitedTime_GroupBuying = 6,
	Activity_BuyOneFreeOne = 7,
	Activity_Recharge_To_Send_Gifts_1 = 8,
	Activity_Recharge_To_Send_Gifts_2 = 9,
	Activity_Recharge_To_Send_Gifts_3 = 10,
	Activity_Fund = 11,
	Activity_QiRi = 12,
	Activity_UpLevel = 13,
}

/// <summary>
/// 数据传输类型
/// </summary>
public enum DataType
{
	/// <summary>
	/// Starts at 1, so 0 is not a valid data type.
	/// </summary>
	INT16 = 1, INT32 = 2, INT64 = 3, Number = 4, Boolean = 5, String = 6, Null = 7, ArrayList = 8, Array = 9
}
/// <summary>
/// Condition
/// </summary>
enum Condition
{
	/// <summary>
	/// Declared with no access modifier, so this enum and the non-generic delegates below are
	/// internal, while the generic delegates are public.
	/// </summary>
	InArray, InObject, NotAProperty, Property, Value
}
/// <summary>
/// Exporter
/// </summary>
delegate void ExporterFunc(object obj, JsonWriter writer);
public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
/// <summary>
/// Importer
/// </summary>
delegate object ImporterFunc(object input);
public delegate TValue ImporterFunc<TJson, TValue>(TJson input);


public enum BossMainType
{
	EnterScence = 0,
	UpdateScence = 1,
	none = 2,
	ExitBattle = 3,
}

public enum BossRoleOptType
{
	EnterScence = 0,
	LeaveScence = 1,
	none = 2,
}

public enum BossState
{
	/// <summary>
	/// The value rises as the numbered suffix falls: blood05 is 0 and blood01 is 4, with die right
	/// after.
	/// </summary>
	boss_blood05 = 0,
	boss_blood04 = 1,
	boss_blood03 = 2,
	boss_blood02 = 3,
	boss_blood01 = 4,
	boss_die = 5,
	none = 6,
}

public enum BoxRewardType
{
	energy = 0,
	gold = 1,
	diamond = 2,
	jade = 3,
	arenaScore = 4,
	soul = 5,
	ship = 6,
	item = 7,
	/// <summary>Rewards up to here are currencies (amount in args[1]); above, drops (an ItemDrop).</summary>
	BOX_TABLE_DECORATION = arenaScore,
	equip = item,
	/// <summary>ItemDrop.type of a drop: an item, a hero (soul), a ship, a ship equipment.</summary>
	BOX_TYPE_ITEM = 0,
	BOX_TYPE_HERO = 1,
	BOX_TYPE_SHIP = 2,
	BOX_TABLE_SHIP_EQUIP = 3,
}

public enum Countries_Version
{
	Countries_China = 0,
	Countries_Korea = 1,
	Countries_USA = 2,
	Countries_Taiwan = 3,
	Countries_Japan = 4,
	Countries_RENLEVEL = 5,
}

public enum CurLevelState
{
	/// <summary>
	/// The values rise in the listed order, from ready through reallyEnd.
	/// </summary>
	none = 0,
	ready = 1,
	shipFight = 2,
	fight = 3,
	end = 4,
	reallyEnd = 5,
}

public enum CurTab
{
	/// <summary>
	/// None is -1, so default(CurTab) is Equip rather than None.
	/// </summary>
	None = -1,
	Equip = 0,
	Skill = 1,
	LevelUp = 2,
	Reform = 3,
	Detail = 4,
	Refactor = 5,
}

public enum DropItemType
{
	item = 0,
	soul = 1,
	ship = 2,
	ship_equip = 3,
}

public enum EnergyId
{
	SmallEnergy = 12501,
	MiddleEnergy = 12502,
	BigEnergy = 12503,
}

public enum ExpeditionState
{
	/// <summary>
	/// Starts at 1, so default(ExpeditionState) matches none of the states.
	/// </summary>
	UNLOCK_NO_ATTACK = 1,
	ATTACKING = 2,
	FINISH = 3,
	LOCKED = 4,
}

public enum FriendState
{
	Friend_Has = 0,
	Apply_Has = 1,
	Friend_List_Full_MySelf = 2,
	Apply_No = 3,
	Friend_list_Full_Player = 4,
	Friend_Is_Online = 5,
}

public enum Gender
{
	/// <summary>
	/// UNKNOW is 0, so an unset Gender reads as UNKNOW.
	/// </summary>
	UNKNOW = 0,
	MALE = 1,
	FEMALE = 2,
}

public enum GuideTaskType
{
	show_fight_tip_until_click_closeBtn = 1,
	start_tirgger_skill_kill_all_soliders = 2,
	start_tirgger_skill_kill_all = 3,
	drag_motherShipSkill = 4,
	get_soul = 5,
}

public enum GuildKillAudioType
{
	/// <summary>
	/// The values from FirstBlood to PentaKIll equal the kill count in their names; 6–8 continue
	/// the sequence.
	/// </summary>
	FirstBlood = 1,
	DoubleKill = 2,
	TripleKill = 3,
	QuadrupleKill = 4,
	PentaKIll = 5,
	Rampage = 6,
	Unstoppable = 7,
	Legendary = 8,
}

public struct KillFxInfo
{
	/// <summary>
	/// Value type, so assigning it copies every field; the strings start as null.
	/// </summary>
	public string str;
	public string roleName;
	public string audioName;
	public int soulId;
}
