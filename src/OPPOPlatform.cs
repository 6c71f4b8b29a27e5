/*
 * Sends payment requests through the Java SDK class named by SDK_JAVA_CLASS. pay() stores a
 * generated order ID on PlatformManager.pay_info, converts the amount to cents and builds a
 * comma-joined pass-through string. It records the analytics charge request and then passes six
 * positional values to the SDK. getPayNotifyUrl gives this channel's callback address on the
 * selected server, and getSid only triggers the SDK call.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using System;
using SimpleJSON;

using com.torlebex.xxjn.proto;
using Core;





public class OPPOPlatform : AndroidPlatform
{
	protected override string SDK_JAVA_CLASS { get { return "com.cskzj.nearme.gamecenter.OPPOGameSdk";} }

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

        // An order ID of 64 characters or more is cut to 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        long roleId = PlatformManager.pay_info.roleId;
        int rechargeId = PlatformManager.pay_info.rechargeId;

        // This string leads with the role ID rather than a server ID, for example
        // "10001,5,1,<orderId>".
        string _RoleID = roleId.ToString() + ","
                        + rechargeId.ToString() + ","
                        + ((int)PlatformManager.pay_info.type).ToString() + ","
                        + PlatformManager.pay_info.cpOrderId;

        
        
        float price = PlatformManager.pay_info.amount * 100;
        // Rounds to the nearest cent value, so 6 becomes 600 and a float 98.99999 becomes 99.
        int totalPrice = Convert.ToInt32(price);
        // notifyUrl
        string productName = PlatformManager.pay_info.productName;
        string productDesc = PlatformManager.pay_info.productDesc;
        string notifyUrl = PlatformManager.pay_info.notifyUrl;

        //TalkingData3.0支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
        // The notify URL is read from pay_info, not from getPayNotifyUrl directly.
        callStaticMethod("pay", new object[6] { PlatformManager.pay_info.cpOrderId, _RoleID, totalPrice, productName, productDesc, notifyUrl });
    }

    // 获取SID
    public override string getSid()
    {
        callStaticMethod("getSid");
        // Always returns an empty string. Whatever the SDK call produces does not come back
        // through this return value.
        return string.Empty;
    }

    // 退出SDK
    override public void exitSDK()
    {
        callStaticMethod("exitSDK");
    }

    public override string getPayNotifyUrl()
    {
        // The parts are the selected server's IP, port 2015 and the recharge path with this
        // channel's suffix.
        return GameTools.GetArrStringToString(new string[5] { "http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/" , "oppo"});
    }
}
