/*
 * Holds one shop's state: cost, refresh counts, listed items and the pending purchase.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreModel {

	public ShopType type;
	public int cost;
	public float leftFreshNum;
	//已经刷新次数
	public int refreshNum;
	public List<StoreVo> items;
	public StoreVo curBuyItem;

}
