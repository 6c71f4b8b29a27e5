/*
 * Sends payment requests through the Java SDK class named by SDK_JAVA_CLASS. pay() stores a
 * generated order ID on PlatformManager.pay_info and records the analytics charge request. It then
 * gathers twelve positional values for the SDK pay call. These include a numeric user ID, the
 * amount formatted in two ways, the server time as the creation time, and a comma-joined
 * pass-through string.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Core;
using com.torlebex.xxjn.proto;
using ProtoBuf;



public class MeizuPlatform : AndroidPlatform
{
	protected override string SDK_JAVA_CLASS { get { return "com.cskzj.mz.MeizuGameSdk";} }
	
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

        // An order ID of 64 or more characters is cut to its first 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        //TalkingData3.0支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);

        string roleId = PlatformManager.pay_info.roleId.ToString();
        string rechargeId = PlatformManager.pay_info.rechargeId.ToString();
        string severId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();

        // orderId
        string cpOrderId = PlatformManager.pay_info.cpOrderId;

        // uid
        long uid = long.Parse(PlatformManager.pay_info.userId);
        // The uid above comes from long.Parse, which throws FormatException or OverflowException
        // unless userId is a decimal integer within the long range. Both the raw and the parsed
        // forms are logged.
        Debug.Log("-- silent -- meizu -- uid string == " + PlatformManager.pay_info.userId);
        Debug.Log("-- silent -- meizu -- uid long == " + uid);

        // Both rechargeWare and rechargeId come from the same recharge ID.
        string rechargeWare = PlatformManager.pay_info.rechargeId.ToString();

        // payInfo
        string buyInfoName = PlatformManager.pay_info.productName;

        // per_desc
        string productPer = PlatformManager.pay_info.productDesc;

        // useCoupon
        string useCoupon = string.Empty;

        // buyAmount
        int buyAmount = 1;

        // totalPrice
        string cost = PlatformManager.pay_info.amount.ToString();

        // coin_totalPrice
        string coinTotalPrice = PlatformManager.pay_info.amount.ToString("F");

        // 游戏订单创建时间
        long create_time = GameMain.Instance.dataPool.GetServerTime();
        

        // 透传参数
        int buyType = 0;
        // The form is server,role,recharge,type, for example "3,10001,5,1".
        string extrasParams = severId + ","
                        + roleId.ToString() + ","
                        + rechargeId.ToString() + ","
                        + ((int)PlatformManager.pay_info.type).ToString();
		// cost uses the default ToString and coinTotalPrice uses "F", so an amount of 6 is sent as
		// "6" and as "6.00". buyAmount is fixed at 1 and buyType at 0.
		callStaticMethod("pay", new object[12] { cpOrderId, uid, rechargeWare, buyInfoName, productPer, useCoupon, buyAmount, cost, coinTotalPrice, create_time, buyType, extrasParams });
	}
	
	public override void exitSDK()
	{
        callStaticMethod("exitSDK");
	}
}
