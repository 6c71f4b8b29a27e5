/*
 * Handles payment in two steps. pay() stores a generated order ID on PlatformManager.pay_info and
 * asks the game server for a signature through SendGetVivoSignPacket. OnGetVIVOSignHander then
 * passes the returned order ID and signature to the SDK pay call. The handler re-reads amount,
 * name and description from pay_info, so pay_info must not change between request and response.
 * submitExtendData reports role and server info for every type, and getSid returns the SDK's
 * value.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using SimpleJSON;
using Core;
using System.Xml.Serialization;





  

using com.torlebex.xxjn.proto;


public class VivoPlatform : AndroidPlatform
{
	protected override string SDK_JAVA_CLASS { get { return "com.cskzj.vivo.VIVOGameSdk";} }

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

        // An order ID of 64 or more characters is cut to 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }
        
        float price = PlatformManager.pay_info.amount * 100;
        // The cents value uses the default float ToString, so an amount of 6 becomes "600".
        string totalPrice = price.ToString();

        string _roleId = PlatformManager.pay_info.roleId.ToString();
        string productDesc = PlatformManager.pay_info.productDesc;
        string productName = PlatformManager.pay_info.productName;
        string rechargeId = PlatformManager.pay_info.rechargeId.ToString();
        string notifyUrl = PlatformManager.pay_info.notifyUrl;
        
		
        string cpInfo = _roleId.ToString() + ","
										   + rechargeId.ToString() + ","
		+ ((int)PlatformManager.pay_info.type).ToString() + ","
        + PlatformManager.pay_info.cpOrderId;

		//TalkingData3.0支付[充值请求]统计埋点
		TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);

		// The server receives the role ID, order ID, the cpInfo string
		// (role,recharge,type,orderId), the notify URL, the cents amount, and the description and
		// name.
		Core.GGameMsgProcess.GetInstance().SendGetVivoSignPacket(_roleId, PlatformManager.pay_info.cpOrderId, cpInfo, notifyUrl, totalPrice, productDesc, productName);
    }

	public void OnGetVIVOSignHander( GetVivoSignResponse response )
	{
		string accessKey = response.order_id;
		// This value is recomputed from pay_info with the same formula as in pay, so it matches
		// only if pay_info has not changed since.
		string amount = (PlatformManager.pay_info.amount*100).ToString();
		string productName = PlatformManager.pay_info.productName;
		string productDesc = PlatformManager.pay_info.productDesc;
		string vivseSign = response.signature;
		// The response's order_id is passed as the access key, alongside the signature.
		callStaticMethod("pay",new object[]{productName,productDesc,amount,vivseSign,accessKey});
	}

	public override void submitExtendData(SubmitExtendDataType type) 
	{
		// The type argument is ignored, so every call reports the same five role and server
		// values.
		long level = GameMain.Instance.dataPool.roleInfo.level;
		string roleId = GameMain.Instance.dataPool.acountInfo.rolerId.ToString();
		string roleName = GameMain.Instance.dataPool.roleInfo.nickname;
		string serverId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
		string serverName = Singleton<SelectServerData>.Instance.curSelectServer.sName;
		callStaticMethod("reportRoleInfo", new object[5] { roleId, level.ToString(), roleName, serverId, serverName });
	}

	override public string getPayNotifyUrl()
	{
		return GameTools.GetArrStringToString(new string[5] { "http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/" , "vivo"});
	}

    // 获取SID
    override public string getSid()
    {
        // Unlike the other getSid overrides, this one returns the value from the SDK call.
        return callStaticMethod<string>("getSid");
    }

    // 退出SDK
    override public void exitSDK()
    {
        callStaticMethod("exitSDK");
    }
}
