/*
 * View model for one cumulative recharge row. It holds the gift config item, the amount recharged
 * so far and a claim state that defaults to CANNOT_GET, which not-reached rows keep.
 * accumulativeRechargeInfo repeats the same shape with its own enum.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class accumulativeRechargeDiamondInfo
{
	public enum AccumulativeRechargeState
	{
		CANNOT_GET,		///<还不能领取
		CAN_GET_NO_GET,	///<可领取未领取
		ALREADY_GET,	///<已领取
	}

	public RechargeGiftItem unit;
	public float alreadyCharge;
	public AccumulativeRechargeState state = AccumulativeRechargeState.CANNOT_GET;
}

public class accumulativeRechargeInfo
{
	public enum AccumulativeRechargeState
	{
		CANNOT_GET,		///<还不能领取
		CAN_GET_NO_GET,	///<可领取未领取
		ALREADY_GET,	///<已领取
	}

	public RechargeGiftItem unit;
	public float alreadyCharge;
	public AccumulativeRechargeState state = AccumulativeRechargeState.CANNOT_GET;
}
