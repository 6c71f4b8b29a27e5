/*
 * Sends a payment request through the Java SDK class named by SDK_JAVA_CLASS, using
 * callStaticMethod from AndroidPlatform. pay() builds an order ID from the account's role ID and
 * the server time and writes it back to PlatformManager.pay_info, so later code sees the same ID.
 * It then converts the amount to whole cents and forwards both with a comma-joined pass-through
 * string. login and exitSDK forward straight to the SDK, and initSdk does nothing.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Core;
using com.torlebex.xxjn.proto;
using ProtoBuf;



public class BaiduPlatform : AndroidPlatform
{
	protected override string SDK_JAVA_CLASS { get { return "com.cskzj.baidu.BaiduGameSdk";} }
	
	public override void initSdk()
	{
	}
	
	public override void login()
	{
		callStaticMethod("login");
	}
	
	public override void pay()
	{
        // 游戏方自定义的订单号，不超过64字符，强烈建议每个订单不重复，防止重复发货
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(new string[2] 
        { 
            GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString() 
        });

        // An ID of 64 or more characters is cut to its first 63, so it always stays below the
        // 64-character limit.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        //TalkingData3.0支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);

        string roleId = PlatformManager.pay_info.roleId.ToString();
        string rechargeId = PlatformManager.pay_info.rechargeId.ToString();
        string severId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();

        // cpOrderId
        string cpOrderId = PlatformManager.pay_info.cpOrderId;
        
        // goodsName
        string productName = PlatformManager.pay_info.productName;
        
        // 游戏的金额 单位为分
        float price = 100 * PlatformManager.pay_info.amount;
        // Convert.ToInt64 rounds to the nearest integer instead of truncating, so float noise does
        // not lose a cent: an amount of 0.99 gives price 98.99999 and totalAmount 99, and an
        // amount of 6 gives 600.
        long totalAmount = System.Convert.ToInt64(price);
        Debug.Log("-- silent -- baidu amount = " + price);
        Debug.Log("-- silent -- baidu totalAmount = " + totalAmount);

        // rate
        int rate = 10;
        
        // 透传参数
        string extrasParams = severId + ","
                        + roleId.ToString() + ","
                        + rechargeId.ToString() + ","
                        + ((int)PlatformManager.pay_info.type).ToString();

        // 用户标识信息
        string iapId = PlatformManager.pay_info.userId;
        
        // The six arguments are positional and must match the SDK pay method. extrasParams reads
        // server,role,recharge,type, for example "3,10001,5,1".
        callStaticMethod("pay", new object[6] { cpOrderId, productName, totalAmount, rate, extrasParams, iapId });
	}
	
	public override void exitSDK()
	{
        callStaticMethod("exitSDK");
	}
}
