using UnityEngine;

/// <summary>
/// Tips Id.
/// </summary>
public class TipsId {

	/// <summary>
	/// 商店购买成功.
	/// </summary>
	public const int SHOP_SUCCESS = 1;

	/// <summary>
	/// 商店购买失败.
	/// </summary>
	public const int SHOP_FAIL = -1;

	/// <summary>
	/// 物品不够.
	/// </summary>
	public const int ITEM_NONE = 2;

	/// <summary>
	/// 等级不足.
	/// </summary>
	public const int LEVEL_NONE = 3;

	/// <summary>
	/// 已经有物品.
	/// </summary>
	public const int ITEM_IN_ROLE = 4;

	/// <summary>
	/// 出售成功.
	/// </summary>
	public const int SELL_SUCCESS = 5;

	/// <summary>
	/// 合成成功.
	/// </summary>
	public const int MAKE_SUCCESS = 6;

	/// <summary>
	/// 资源不足.
	/// </summary>
	public const int RESOURCE_NONE = 7;

	/// <summary>
	/// cd错误.
	/// </summary>
	public const int CD_ERROR = 8;

	/// <summary>
	/// 升级成功.
	/// </summary>
	public const int UP_SUCCESS = 9;

	/// <summary>
	/// 金币不够.
	/// </summary>
	public const int GOLD_NONE = 10;

	/// <summary>
	/// 招募成功.
	/// </summary>
	public const int ZHAOMU_SUCCESSS = 11;

	/// <summary>
	/// 使用成功.
	/// </summary>
	public const int USE_SUCCESS = 12;

	/// <summary>
	/// 布阵成功.
	/// </summary>
	public const int BUZHEN_SUCCESS = 13;

	/// <summary>
	/// 采矿成功.
	/// </summary>
	public const int CAIKUANG_SUCCESS = 14;

	/// <summary>
	/// 体力不够.
	/// </summary>
	public const int TILI_NONE = 15;

	/// <summary>
	/// 掠夺等级小于10.
	/// </summary>
	public const int LUEDUO_LEVEL_10 = 16;

	/// <summary>
	/// 掠夺搜索中.
	/// </summary>
	public const int LUEDUO_SUNSHI = 17;

	/// <summary>
	/// 未布阵.
	/// </summary>
	public const int BUZHEN_NONE = 18;

	/// <summary>
	/// 角色名带敏感字符.
	/// </summary>
	public const int ROLENAME_ERROR = 19;

	/// <summary>
	/// 事件 问候后，领取奖励
	/// </summary>
	public const int CITY_REWARD = 20;

	/// <summary>
	/// This value follows CITY_REWARD in sequence. SHOP_FAIL is the only negative id.
	/// </summary>
	public const int JJC_REWARD = 21;

}
