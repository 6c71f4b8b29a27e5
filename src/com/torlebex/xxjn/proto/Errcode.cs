/*
 * Defines the numeric result codes that protobuf-net reads and writes under the contract name
 * "Errcode", with SUCCESS as 0 and every other member naming one distinct failure. Each member
 * carries a ProtoEnum attribute whose Name is the same text as the identifier and whose Value is
 * the same number as the initializer, so the number in a message and the number seen in C# match.
 * The numbers run without gaps from 0 to 140, then from 160 to 199, and end with UNKNOWN_ERR at
 * 999. Members that share a name prefix are not kept in one number range, so a prefix cannot be
 * found from a value by range checks.
 */
namespace com.torlebex.xxjn.proto {

	/// <summary>
	/// The contract name is the text protobuf-net uses for this enum, such as in a schema it
	/// produces; it matches the C# type name, so renaming the type alone leaves the contract name
	/// unchanged.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Errcode")]
	public enum Errcode {
		
		/// <summary>
		/// Listed first but numbered 999, far above the other codes. Every member has an explicit
		/// value, so declaration order does not decide any number, and members can be moved without
		/// changing what is sent. Because it is not 0, default(Errcode) and a field that was never
		/// set both read as SUCCESS, not as this code. As a protobuf varint, 999 takes two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERR", Value=999)]
		UNKNOWN_ERR = 999,
			
		/// <summary>
		/// Zero is the value C# gives an Errcode that is never assigned, and the value protobuf
		/// treats as the default for an enum field. An unset or default result therefore compares
		/// equal to SUCCESS, so giving another member 0, or this one a nonzero number, would change
		/// what an empty result means.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
		SUCCESS = 0,
			
		/// <summary>
		/// The low codes from 1 upward carry no shared prefix. USER_ codes sit at 3 to 5, and
		/// USER_TOKEN_INVALID is far away at 79.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SERVER_BUSY", Value=1)]
		SERVER_BUSY = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"VERSION_LOWER", Value=2)]
		VERSION_LOWER = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_EXSIT", Value=3)]
		USER_NOT_EXSIT = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"USER_PWD_INVALID", Value=4)]
		USER_PWD_INVALID = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"USER_HAD_EXSIT", Value=5)]
		USER_HAD_EXSIT = 5,
			
		/// <summary>
		/// ROLE_ codes fill 6 to 15, but more ROLE_ codes appear later at 66, 91, 94, 97, 105, 165,
		/// 166, 176 and 191. Code that asks whether a value belongs to the ROLE_ set has to list
		/// these values, not test a range.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_NOT_EXSIT", Value=6)]
		ROLE_NOT_EXSIT = 6,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_NICKNAME_EXIST", Value=7)]
		ROLE_NICKNAME_EXIST = 7,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_ENERGY_NOT_ENOUGH", Value=8)]
		ROLE_ENERGY_NOT_ENOUGH = 8,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_ENERGY_FULL", Value=9)]
		ROLE_ENERGY_FULL = 9,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_DIAMOND_NOT_ENOUGH", Value=10)]
		ROLE_DIAMOND_NOT_ENOUGH = 10,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_ELEM_NOT_ENOUGH", Value=11)]
		ROLE_ELEM_NOT_ENOUGH = 11,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_JADE_NOT_ENOUGH", Value=12)]
		ROLE_JADE_NOT_ENOUGH = 12,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_VIP_LV_NOT_ENOUGH", Value=13)]
		ROLE_VIP_LV_NOT_ENOUGH = 13,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_LEVEL_NOT_ENOUGH", Value=14)]
		ROLE_LEVEL_NOT_ENOUGH = 14,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_GOLD_NOT_ENOUGH", Value=15)]
		ROLE_GOLD_NOT_ENOUGH = 15,
			
		/// <summary>
		/// ARENA_ codes fill 16 to 19 and again 73 to 77. ARENA_ATK_NUM_NOT_ENOUGH (17) and
		/// ARENA_ATK_NUM_ENOUGH (74) are separate members with separate numbers and must not be
		/// mixed up.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_BE_ATKING", Value=16)]
		ARENA_BE_ATKING = 16,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_NUM_NOT_ENOUGH", Value=17)]
		ARENA_ATK_NUM_NOT_ENOUGH = 17,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_BUY_ATK_NUM_NOT_ENOUGH", Value=18)]
		ARENA_BUY_ATK_NUM_NOT_ENOUGH = 18,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_SCORE_NOT_ENOUGH", Value=19)]
		ARENA_SCORE_NOT_ENOUGH = 19,
			
		/// <summary>
		/// BAG_ codes fill 20 to 23.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"BAG_KEY_TREASURE_NOT_ENOUGH", Value=20)]
		BAG_KEY_TREASURE_NOT_ENOUGH = 20,
			
		[global::ProtoBuf.ProtoEnum(Name=@"BAG_EQUIP_FRAG_NOT_ENOUGH", Value=21)]
		BAG_EQUIP_FRAG_NOT_ENOUGH = 21,
			
		[global::ProtoBuf.ProtoEnum(Name=@"BAG_CANNT_USE", Value=22)]
		BAG_CANNT_USE = 22,
			
		[global::ProtoBuf.ProtoEnum(Name=@"BAG_CANNT_SELL", Value=23)]
		BAG_CANNT_SELL = 23,
			
		/// <summary>
		/// ECTYPE_ codes fill 24 to 27. ECTYPE_RESET_NUM_NOT_ENOUGH is 72 and
		/// ECTYPE_SWEEP_CARD_NOT_ENOUGH is 78, outside this run.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_PRE_NOT_PASS", Value=24)]
		ECTYPE_PRE_NOT_PASS = 24,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_NOT_OPEN", Value=25)]
		ECTYPE_NOT_OPEN = 25,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_DAY_ATK_NUM_NOT_ENOUGH", Value=26)]
		ECTYPE_DAY_ATK_NUM_NOT_ENOUGH = 26,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_STAR_NOT_ENOUGH", Value=27)]
		ECTYPE_STAR_NOT_ENOUGH = 27,
			
		[global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_MONTH_CARD_VALID", Value=28)]
		RECHARGE_MONTH_CARD_VALID = 28,
			
		/// <summary>
		/// These two differ only by the trailing _1 and _2, and have the numbers 29 and 30. Each is
		/// its own code, and a caller has to tell them apart by value.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_BEYOND_ROLER_LEVEL_1", Value=29)]
		SOUL_BEYOND_ROLER_LEVEL_1 = 29,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_BEYOND_ROLER_LEVEL_2", Value=30)]
		SOUL_BEYOND_ROLER_LEVEL_2 = 30,
			
		/// <summary>
		/// SOUL_ codes fill 29 to 41. Later SOUL_ codes are scattered at 64, 67, 68, 123 to 125,
		/// 128 to 130, 178, 179, 183 and 188 to 190, so no single range holds them.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_REMOULD_FORBID", Value=31)]
		SOUL_REMOULD_FORBID = 31,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_REMOULD_STRENG_NOT_ENOUGH", Value=32)]
		SOUL_REMOULD_STRENG_NOT_ENOUGH = 32,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_REMOULD_MATERIAL_NOT_ENOUGH", Value=33)]
		SOUL_REMOULD_MATERIAL_NOT_ENOUGH = 33,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_MAX_STRENG_LEVEL", Value=34)]
		SOUL_MAX_STRENG_LEVEL = 34,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_STRENG_MATERIAL_NOT_ENOUGH", Value=35)]
		SOUL_STRENG_MATERIAL_NOT_ENOUGH = 35,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_ENERGY_STAR_NOT_ENOUGH", Value=36)]
		SOUL_ENERGY_STAR_NOT_ENOUGH = 36,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_GRID_NOT_ENOUGH", Value=37)]
		SOUL_GRID_NOT_ENOUGH = 37,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_FRAG_NOT_ENOUGH", Value=38)]
		SOUL_FRAG_NOT_ENOUGH = 38,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_CANNT_RESTORE", Value=39)]
		SOUL_CANNT_RESTORE = 39,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_MATRIX_REPEAT_SOUL", Value=40)]
		SOUL_MATRIX_REPEAT_SOUL = 40,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_MATRIX_BEYOND_NUM", Value=41)]
		SOUL_MATRIX_BEYOND_NUM = 41,
			
		/// <summary>
		/// 42 to 53 mix short runs: STORE_, two codes with no area prefix, REWARD_, EVENT_,
		/// RESOUCE_ and SHIP_. The text in each attribute Name matches the identifier exactly as
		/// spelled, so renaming a member means changing both.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"STORE_NUM_NOT_ENOUGH", Value=42)]
		STORE_NUM_NOT_ENOUGH = 42,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ILLEGAL_NUM", Value=43)]
		ILLEGAL_NUM = 43,
			
		[global::ProtoBuf.ProtoEnum(Name=@"REWARD_ALREADY_RECED", Value=44)]
		REWARD_ALREADY_RECED = 44,
			
		/// <summary>
		/// EVENT_ATK_NUM_ENOUGH (45) and ECTYPE_DAY_ATK_NUM_NOT_ENOUGH (26) differ in the NOT_ part
		/// of the name as well as the prefix. Handlers keyed on these names need to match the full
		/// identifier.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"EVENT_ATK_NUM_ENOUGH", Value=45)]
		EVENT_ATK_NUM_ENOUGH = 45,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EVENT_NOT_OPEN", Value=46)]
		EVENT_NOT_OPEN = 46,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NUMBER_MAX", Value=47)]
		NUMBER_MAX = 47,
			
		[global::ProtoBuf.ProtoEnum(Name=@"RESOUCE_GOLD_BUY_NUM_NOT_ENOUGH", Value=48)]
		RESOUCE_GOLD_BUY_NUM_NOT_ENOUGH = 48,
			
		[global::ProtoBuf.ProtoEnum(Name=@"RESOUCE_ENERGY_BUY_NUM_NOT_ENOUGH", Value=49)]
		RESOUCE_ENERGY_BUY_NUM_NOT_ENOUGH = 49,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SHIP_SKILL_BEYOND_LEVEL", Value=50)]
		SHIP_SKILL_BEYOND_LEVEL = 50,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SHIP_SKILL_PLAN_NOT_ENOUGH", Value=51)]
		SHIP_SKILL_PLAN_NOT_ENOUGH = 51,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SHIP_MAX_LEVEL", Value=52)]
		SHIP_MAX_LEVEL = 52,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SHIP_CREATE_PLAN_NOT_ENOUGH", Value=53)]
		SHIP_CREATE_PLAN_NOT_ENOUGH = 53,
			
		/// <summary>
		/// 54 to 61 hold TASK_, TOWER_, SIGN_IN_, BLACK_STORE_ and GROW_FUND_ codes. TASK_NOT_OPEN
		/// (71), TOWER_FRIEND_HAD_CHEER (163) and the SIGN_IN_BU_ codes (173, 174) belong to the
		/// same areas but are numbered elsewhere.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"TASK_NOT_COMPLETE", Value=54)]
		TASK_NOT_COMPLETE = 54,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TOWER_SOUL_NOT_IN_BATTLED", Value=55)]
		TOWER_SOUL_NOT_IN_BATTLED = 55,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TOWER_NODE_NOT_PASS", Value=56)]
		TOWER_NODE_NOT_PASS = 56,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TOWER_RESET_NUM_NOT_ENOUGH", Value=57)]
		TOWER_RESET_NUM_NOT_ENOUGH = 57,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_IS_FULL", Value=58)]
		SIGN_IN_IS_FULL = 58,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_ALREADY", Value=59)]
		SIGN_IN_ALREADY = 59,
			
		[global::ProtoBuf.ProtoEnum(Name=@"BLACK_STORE_REFRESH_NUM_NOT_ENOUGH", Value=60)]
		BLACK_STORE_REFRESH_NUM_NOT_ENOUGH = 60,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GROW_FUND_ALREADY_BUY", Value=61)]
		GROW_FUND_ALREADY_BUY = 61,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CDKEY_NOT_VALID", Value=62)]
		CDKEY_NOT_VALID = 62,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SHIPSKILL_NOT_OPEN", Value=63)]
		SHIPSKILL_NOT_OPEN = 63,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_MATRIX_CANNT_DELETE", Value=64)]
		SOUL_ON_MATRIX_CANNT_DELETE = 64,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SHIP_UNIQUE", Value=65)]
		SHIP_UNIQUE = 65,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_NICKNAME_ILLEGAL", Value=66)]
		ROLE_NICKNAME_ILLEGAL = 66,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_HAS_EXIST", Value=67)]
		SOUL_HAS_EXIST = 67,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_STRENG_LEVEL_NOT_ENOUGH", Value=68)]
		SOUL_STRENG_LEVEL_NOT_ENOUGH = 68,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WEAL_ENERGY_RECED", Value=69)]
		WEAL_ENERGY_RECED = 69,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WEAL_ENERGY_CANNT_REC", Value=70)]
		WEAL_ENERGY_CANNT_REC = 70,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TASK_NOT_OPEN", Value=71)]
		TASK_NOT_OPEN = 71,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_RESET_NUM_NOT_ENOUGH", Value=72)]
		ECTYPE_RESET_NUM_NOT_ENOUGH = 72,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_CD", Value=73)]
		ARENA_ATK_CD = 73,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_NUM_ENOUGH", Value=74)]
		ARENA_ATK_NUM_ENOUGH = 74,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_RANK_REFRESH", Value=75)]
		ARENA_RANK_REFRESH = 75,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_RPT_NOT_EXIST", Value=76)]
		ARENA_RPT_NOT_EXIST = 76,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_CD_OVERDATE", Value=77)]
		ARENA_ATK_CD_OVERDATE = 77,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_SWEEP_CARD_NOT_ENOUGH", Value=78)]
		ECTYPE_SWEEP_CARD_NOT_ENOUGH = 78,
			
		[global::ProtoBuf.ProtoEnum(Name=@"USER_TOKEN_INVALID", Value=79)]
		USER_TOKEN_INVALID = 79,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_FASHION_UNCLOCK_NOT_MATCH", Value=80)]
		SOUL_FASHION_UNCLOCK_NOT_MATCH = 80,
			
		[global::ProtoBuf.ProtoEnum(Name=@"DIAL_NUM_NOT_ENOUGH", Value=81)]
		DIAL_NUM_NOT_ENOUGH = 81,
			
		/// <summary>
		/// ACTIVITY_NOT_VALID (82), ACTCODE_ERR (103) and the ACT_ codes (93, 95 to 99) use three
		/// different prefixes, so matching on the text ACT_ alone misses some of them.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_NOT_VALID", Value=82)]
		ACTIVITY_NOT_VALID = 82,
			
		/// <summary>
		/// WORLDBOSS_ codes fill 83 to 90, while WORLD_BOSS_STATE_ERROR is 167 and spelled with an
		/// extra underscore. A search by the prefix WORLDBOSS_ does not find 167.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_REVIVE_CD", Value=83)]
		WORLDBOSS_REVIVE_CD = 83,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_MORALE_FULL", Value=84)]
		WORLDBOSS_MORALE_FULL = 84,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_PEEK_NUM_NOT_ENOUGH", Value=85)]
		WORLDBOSS_PEEK_NUM_NOT_ENOUGH = 85,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_PEEK_BUY_NUM_NOT_ENOUGH", Value=86)]
		WORLDBOSS_PEEK_BUY_NUM_NOT_ENOUGH = 86,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_AUTO_REVIVE", Value=87)]
		WORLDBOSS_AUTO_REVIVE = 87,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_AUTO_AI", Value=88)]
		WORLDBOSS_AUTO_AI = 88,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_KILL_POINT_NOT_ENOUGH", Value=89)]
		WORLDBOSS_KILL_POINT_NOT_ENOUGH = 89,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_NO_REVIVE_CD", Value=90)]
		WORLDBOSS_NO_REVIVE_CD = 90,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_HEADFRAME_NOT_UNLOCK", Value=91)]
		ROLE_HEADFRAME_NOT_UNLOCK = 91,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_NOT_OPEN", Value=92)]
		SYSTEM_NOT_OPEN = 92,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ACT_NUM_NOT_ENOUGH", Value=93)]
		ACT_NUM_NOT_ENOUGH = 93,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_ITEM_NOT_ENOUGH", Value=94)]
		ROLE_ITEM_NOT_ENOUGH = 94,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ACT_NOT_START", Value=95)]
		ACT_NOT_START = 95,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ACT_RECHARGE_NOT_ENOUGH", Value=96)]
		ACT_RECHARGE_NOT_ENOUGH = 96,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_COST_NOT_ENOUGH", Value=97)]
		ROLE_COST_NOT_ENOUGH = 97,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ACT_FUND_BACK_CANNT_BOUGHT", Value=98)]
		ACT_FUND_BACK_CANNT_BOUGHT = 98,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ACT_FUND_BACK_CANNT_REC", Value=99)]
		ACT_FUND_BACK_CANNT_REC = 99,
			
		/// <summary>
		/// 100 to 106 mix MANU_, EQUIP_, ACTCODE_, ROLE_ and SYSTEM_ codes. The EQUIP_ codes
		/// continue at 168, 169, 171 and 172.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MANU_NUM_NOT_ENOUGH", Value=100)]
		MANU_NUM_NOT_ENOUGH = 100,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EQUIP_CAN_NOT_USE", Value=101)]
		EQUIP_CAN_NOT_USE = 101,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EQUIP_LEVEL_ERR", Value=102)]
		EQUIP_LEVEL_ERR = 102,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ACTCODE_ERR", Value=103)]
		ACTCODE_ERR = 103,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EQUIP_NOT_LV_UP", Value=104)]
		EQUIP_NOT_LV_UP = 104,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_GUNDAM_METAL_NOT_ENOUGH", Value=105)]
		ROLE_GUNDAM_METAL_NOT_ENOUGH = 105,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_TIME_UNLIKE", Value=106)]
		SYSTEM_TIME_UNLIKE = 106,
			
		/// <summary>
		/// UNION_ codes fill 107 to 122 and return at 126, 127, 160 to 162, 180 and 192.
		/// CHAT_SELF_NO_HAD_UNION (170) is also about union membership but uses the CHAT_ prefix.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_NICKNAME_EXIST", Value=107)]
		UNION_NICKNAME_EXIST = 107,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_NICKNAME_LONG", Value=108)]
		UNION_NICKNAME_LONG = 108,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_EMBLEM_NOT_EXIST_OR_NOT_UNLOCK", Value=109)]
		UNION_EMBLEM_NOT_EXIST_OR_NOT_UNLOCK = 109,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_APPLY_MAX_NUM", Value=110)]
		UNION_APPLY_MAX_NUM = 110,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_MESSAGE_OUT_DATE", Value=111)]
		UNION_MESSAGE_OUT_DATE = 111,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_MEMBER_FULL", Value=112)]
		UNION_MEMBER_FULL = 112,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_NOT_EXIST", Value=113)]
		UNION_NOT_EXIST = 113,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_NO_FIND", Value=114)]
		UNION_INVITE_NO_FIND = 114,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_HAD_UNION", Value=115)]
		UNION_INVITE_HAD_UNION = 115,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_NO_FOR_SELF", Value=116)]
		UNION_INVITE_NO_FOR_SELF = 116,
			
		/// <summary>
		/// These two differ only in their last word and take 117 and 118. Each suffix is kept
		/// exactly as written.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_JOB_MAX_NUM_FUHUIZHANG", Value=117)]
		UNION_JOB_MAX_NUM_FUHUIZHANG = 117,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_JOB_MAX_NUM_JINGYING", Value=118)]
		UNION_JOB_MAX_NUM_JINGYING = 118,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_NO_ACHIEVE_LIMIT_LEVEL", Value=119)]
		UNION_NO_ACHIEVE_LIMIT_LEVEL = 119,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_NOTICE_LONG", Value=120)]
		UNION_NOTICE_LONG = 120,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_SELF_HAD_UNION", Value=121)]
		UNION_SELF_HAD_UNION = 121,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_SELF_NO_HAD_UNION", Value=122)]
		UNION_SELF_NO_HAD_UNION = 122,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_NOT_EXIST", Value=123)]
		SOUL_NOT_EXIST = 123,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_SKILL_UP_ERROR", Value=124)]
		SOUL_SKILL_UP_ERROR = 124,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_LEVEL_NOT_ENOUGH", Value=125)]
		SOUL_LEVEL_NOT_ENOUGH = 125,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_HAD_GOLD_DONATE", Value=126)]
		UNION_HAD_GOLD_DONATE = 126,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_HAD_DIAMOND_DONATE", Value=127)]
		UNION_HAD_DIAMOND_DONATE = 127,
			
		/// <summary>
		/// From 128 upward, codes take two bytes as a protobuf varint. For example, 127 is sent as
		/// one byte and 128 as two.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_EXPEDITION", Value=128)]
		SOUL_ON_EXPEDITION = 128,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_ALL_IS_EXPEDITION", Value=129)]
		SOUL_ALL_IS_EXPEDITION = 129,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_NOT_EXIST_MATRIX", Value=130)]
		SOUL_NOT_EXIST_MATRIX = 130,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EXPEDITION_DONOT_REACH_COMPLETE_TIME", Value=131)]
		EXPEDITION_DONOT_REACH_COMPLETE_TIME = 131,
			
		/// <summary>
		/// MILITARY_ codes fill 132 to 140 without a gap. Value 139 is spelled MILITARY_MILITARY_
		/// and is still part of this run.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_TEAM_ID", Value=132)]
		MILITARY_FORCES_WAR_ERR_TEAM_ID = 132,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_SHIP_PK", Value=133)]
		MILITARY_FORCES_WAR_ERR_SHIP_PK = 133,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_SHIP_COUNT", Value=134)]
		MILITARY_FORCES_WAR_ERR_SHIP_COUNT = 134,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_SHIP_BELONG_ALIVE", Value=135)]
		MILITARY_FORCES_WAR_ERR_SHIP_BELONG_ALIVE = 135,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_ATK_TYPE", Value=136)]
		MILITARY_FORCES_WAR_ERR_ATK_TYPE = 136,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_ATK_ROLE", Value=137)]
		MILITARY_FORCES_WAR_ERR_ATK_ROLE = 137,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_BATTLE_NOT_START", Value=138)]
		MILITARY_FORCES_WAR_ERR_BATTLE_NOT_START = 138,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_MILITARY_POINT_NOT_ENOUGH", Value=139)]
		MILITARY_MILITARY_POINT_NOT_ENOUGH = 139,
			
		[global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_NOT_FOUND_GROUP_DATA", Value=140)]
		MILITARY_FORCES_WAR_ERR_NOT_FOUND_GROUP_DATA = 140,
			
		/// <summary>
		/// The numbers jump from 140 to 160 here. No member uses 141 to 159, so casting one of
		/// those integers to Errcode gives a value that Enum.IsDefined reports as undefined and
		/// that ToString prints as a plain number.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_NOT_IN_SAME_UNION", Value=160)]
		UNION_NOT_IN_SAME_UNION = 160,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_NOT_ENOUGH_JOB", Value=161)]
		UNION_NOT_ENOUGH_JOB = 161,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_HAVE_OTHER_PEOPLE_CANNOT_DISMISS", Value=162)]
		UNION_HAVE_OTHER_PEOPLE_CANNOT_DISMISS = 162,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TOWER_FRIEND_HAD_CHEER", Value=163)]
		TOWER_FRIEND_HAD_CHEER = 163,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_REWARD", Value=164)]
		CAN_NOT_REWARD = 164,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_FORBIDDEN", Value=165)]
		ROLE_FORBIDDEN = 165,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_MUTE", Value=166)]
		ROLE_MUTE = 166,
			
		[global::ProtoBuf.ProtoEnum(Name=@"WORLD_BOSS_STATE_ERROR", Value=167)]
		WORLD_BOSS_STATE_ERROR = 167,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EQUIP_LIMIT_SOUL_LEVEL", Value=168)]
		EQUIP_LIMIT_SOUL_LEVEL = 168,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EQUIP_LIMIT_SOUL_TYPE", Value=169)]
		EQUIP_LIMIT_SOUL_TYPE = 169,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CHAT_SELF_NO_HAD_UNION", Value=170)]
		CHAT_SELF_NO_HAD_UNION = 170,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ONE_KEY_EQUIP_HAVE_NOT_CAN_USE_EQUIP", Value=171)]
		EQUIP_ONE_KEY_EQUIP_HAVE_NOT_CAN_USE_EQUIP = 171,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ONE_KEY_STRENGTHEN_HAVE_NOT_CAN_USE_EQUIP", Value=172)]
		EQUIP_ONE_KEY_STRENGTHEN_HAVE_NOT_CAN_USE_EQUIP = 172,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_BU_DAYS_NOT_ENOUGH", Value=173)]
		SIGN_IN_BU_DAYS_NOT_ENOUGH = 173,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_BU_NOT_SIGN_IN", Value=174)]
		SIGN_IN_BU_NOT_SIGN_IN = 174,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FIST_NUM_NOT_ENOUGH", Value=175)]
		FIST_NUM_NOT_ENOUGH = 175,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_FIST_NOT_ENOUGH", Value=176)]
		ROLE_FIST_NOT_ENOUGH = 176,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FIST_ACT_CLOSE", Value=177)]
		FIST_ACT_CLOSE = 177,
			
		/// <summary>
		/// 178 to 187 are the guild defence and war codes. SOUL_ON_ARENA_DEFENCE and
		/// SOUL_ON_GUILD_RES_DEFENCE are separate values for separate cases.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_ARENA_DEFENCE", Value=178)]
		SOUL_ON_ARENA_DEFENCE = 178,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_GUILD_RES_DEFENCE", Value=179)]
		SOUL_ON_GUILD_RES_DEFENCE = 179,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_MAX_NUM", Value=180)]
		UNION_MAX_NUM = 180,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ADD_GUILD_RES_DEFENCE_FAIL", Value=181)]
		ADD_GUILD_RES_DEFENCE_FAIL = 181,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CANCEL_GUILD_RES_DEFENCE_FAIL", Value=182)]
		CANCEL_GUILD_RES_DEFENCE_FAIL = 182,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_NOT_COMPLETE_GUILD_RES_DEFENCE", Value=183)]
		SOUL_NOT_COMPLETE_GUILD_RES_DEFENCE = 183,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GUILD_IN_RES_WAR", Value=184)]
		GUILD_IN_RES_WAR = 184,
			
		[global::ProtoBuf.ProtoEnum(Name=@"JOIN_GUILD_RES_WAR_FAIL", Value=185)]
		JOIN_GUILD_RES_WAR_FAIL = 185,
			
		[global::ProtoBuf.ProtoEnum(Name=@"START_GUILD_WAR_FAIL", Value=186)]
		START_GUILD_WAR_FAIL = 186,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GUILD_WAR_PUT_SOUL_FAIL", Value=187)]
		GUILD_WAR_PUT_SOUL_FAIL = 187,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_REFACTOR_NUM_NOT_ENOUGH", Value=188)]
		SOUL_REFACTOR_NUM_NOT_ENOUGH = 188,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_COMMON_FRAGMENT_NOT_ENOUGH", Value=189)]
		SOUL_COMMON_FRAGMENT_NOT_ENOUGH = 189,
			
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_REFACTOR_HAVE_NOT_DATA", Value=190)]
		SOUL_REFACTOR_HAVE_NOT_DATA = 190,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ROLE_UNION_MONEY_NOT_ENOUGH", Value=191)]
		ROLE_UNION_MONEY_NOT_ENOUGH = 191,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_ROLE_LEVEL_NOT_ENOUGH", Value=192)]
		UNION_INVITE_ROLE_LEVEL_NOT_ENOUGH = 192,
			
		/// <summary>
		/// EVENT_BOX_ and EVENT_BUY_ codes take 193 to 195, well after the first EVENT_ codes at 45
		/// and 46.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"EVENT_BOX_ALREADY_RECEIVED", Value=193)]
		EVENT_BOX_ALREADY_RECEIVED = 193,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EVENT_BOX_OPINT_NOT_ENOUGH", Value=194)]
		EVENT_BOX_OPINT_NOT_ENOUGH = 194,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EVENT_BUY_ATK_NUM_FULL", Value=195)]
		EVENT_BUY_ATK_NUM_FULL = 195,
			
		/// <summary>
		/// The identifier and attribute Name are used exactly as written here, digits included.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"PL185_ACCOUNT_VERIFY_ERR", Value=196)]
		PL185_ACCOUNT_VERIFY_ERR = 196,
			
		/// <summary>
		/// LOGIN_REWARD_ codes fill 197 to 199.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REWARD_NOT_OPEN", Value=197)]
		LOGIN_REWARD_NOT_OPEN = 197,
			
		[global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REWARD_ALREADY_RECEIVE", Value=198)]
		LOGIN_REWARD_ALREADY_RECEIVE = 198,
			
		/// <summary>
		/// Last member, with the highest number below 999. It has no trailing comma, so a member
		/// added after it needs a comma here. It also needs a number no other member uses, set the
		/// same in both the attribute and the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REWARD_LOGIN_DAY_NOT_ENOUGH", Value=199)]
		LOGIN_REWARD_LOGIN_DAY_NOT_ENOUGH = 199
	}
	
}
