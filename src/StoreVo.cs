using UnityEngine;

public class StoreVo
{
	/// <summary>
	/// The shop this entry belongs to.
	/// </summary>
	public ShopType type;

    public int id;
	/// <summary>
	/// 显示物品图标
	/// </summary>
	public ConfigItemVo itemVo;
	
	/// <summary>
	/// 阴影显示物品背景
	/// </summary>
    public int index;
    /// <summary>
    /// Base price, charged in the currency given by moneyType.
    /// </summary>
    public int price;

    /// <summary>
    /// 货币类型, 1:金币,  2：钻石
    /// </summary>
    public MoneyType moneyType;

	/// <summary>
	/// 每次购买物品数量
	/// </summary>
	public int perNum;

	/// <summary>
	/// 剩余可购买物品数量
	/// </summary>
	public int leftNum;

    //是否半价购买
    public bool isHalfPrice;

	/// <summary>
	/// 解锁VIP等级
	/// </summary>
	public int unLockLevel;

	/// <summary>
	/// 军团等级
	/// </summary>
	public int guildLevel;

}
