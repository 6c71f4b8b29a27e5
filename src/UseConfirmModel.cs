/*
 * Holds the item and quantity for a use dialog, clamping each new count and signalling changes.
 */
using UnityEngine;

public class UseConfirmModel
{
	public com.torlebex.xxjn.proto.CacheItem curSelectItem;
	public ConfigItemVo vo;

	/// <summary>
	/// Starts at int.MinValue, so the first SetUseNum always reports a change.
	/// </summary>
	public int useNum=int.MinValue;

	/// <summary>
	/// 当前可用物品的最大数量
	/// </summary>
	public int maxUseNum;
	/// <summary>
	/// 当前可用物品的最小数量
	/// </summary>
	public int minUseNum=1;

	public Callback<Component, int,int> useNumChangeSignal;

	/// <summary>
	/// With min 1 and max 5, an input of 9 becomes 5 and signals (sender, previous, 5); a second 9
	/// signals nothing.
	/// </summary>
	public void SetUseNum(Component sender, int newValue)
	{
		int tempNum=Mathf.Clamp(newValue,minUseNum, maxUseNum);
		if (useNum!=tempNum)
		{
			var preNum=useNum;
			useNum=tempNum;
			if (useNumChangeSignal!=null)
			{
				useNumChangeSignal(sender, preNum, useNum);
			}
		}
	}
}


public class HeChengConfirmModel:UseConfirmModel
{
	public int OneEquipRequireFragmentNum;//合成一件装备需要的碎片数量
}
