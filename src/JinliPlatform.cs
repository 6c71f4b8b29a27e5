/*
 * Handles payment in two steps. pay() first stores a generated order ID on
 * PlatformManager.pay_info. It then asks the game server for an order through
 * SendGetVivoSignPacket, instead of calling the SDK pay method directly. When the server answers,
 * OnAmCreateOrderHander passes the returned order_id to the SDK. pay() must therefore run before
 * that handler, and login and exitSDK forward directly to the SDK.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Core;
using com.torlebex.xxjn.proto;
using ProtoBuf;



public class JinliPlatform : AndroidPlatform
{
    protected override string SDK_JAVA_CLASS { get { return "com.cskzj.am.JinliGameSdk"; } }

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

        // An order ID of 64 characters or more is cut to its first 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        //TalkingData3.0支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);

        string roleId = PlatformManager.pay_info.roleId.ToString();
        string rechargeId = PlatformManager.pay_info.rechargeId.ToString();

        // 透传参数
        string extrasParams = roleId.ToString() + ","
                        + rechargeId.ToString() + ","
                        + ((int)PlatformManager.pay_info.type).ToString();

        string userId = PlatformManager.pay_info.userId;
        // Nothing reaches the SDK yet. The server response drives OnAmCreateOrderHander. The
        // extras here omit the server ID, for example "10001,5,1".
        Core.GGameMsgProcess.GetInstance().SendGetVivoSignPacket(userId, PlatformManager.pay_info.productName, extrasParams);
    }

    public override void exitSDK()
    {
        callStaticMethod("exitSDK");
    }

    override public string getPayNotifyUrl()
    {
        return GameTools.GetArrStringToString(new string[5] { "http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/" , "am"});
    }

    public void OnAmCreateOrderHander(AmCreateOrderResponse res)
    {
        string orderId = res.order_id;
        Debug.Log("-- silent -- jinli order_id = " + orderId);
        // The SDK pay call gets only the server-issued order ID. Any other payment details must
        // already be held on the server side from the earlier request.
        callStaticMethod("pay", new object[1] { orderId });
    }
}
