/*
 * Sends payment requests and player info through the Java SDK class named by SDK_JAVA_CLASS. pay()
 * stores a generated order ID on PlatformManager.pay_info and formats the amount as a decimal
 * string. It then sends seven positional values, ending with a comma-joined payInfo string that
 * also carries the order ID. getPayNotifyUrl gives the address built from the selected server's IP
 * that this channel uses for recharge callbacks. AddPlayerInfo reports the role's level, name,
 * server name and union name separately from payment.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;
using SimpleJSON;
using Core;
using System.Xml.Serialization;





  

using com.torlebex.xxjn.proto;


public class HuaweiPlatform : AndroidPlatform
{
    /// <summary>
    /// A static value shared by all instances and passed as the fifth argument of the SDK pay call.
    /// </summary>
    public static string userName = "Example Games Ltd.";
    protected override string SDK_JAVA_CLASS { get { return "com.cskzj.huawei.HuaweiGameSdk"; } }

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

        long roleId = PlatformManager.pay_info.roleId;
        int rechargeId = PlatformManager.pay_info.rechargeId;
        string severId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();

        // Unlike Baidu's extras, this string also ends with the order ID, for example
        // "3,10001,5,1,<orderId>".
        string payInfo = severId + ","
                        + roleId.ToString() + ","
                        + rechargeId.ToString() + ","
                        + ((int)PlatformManager.pay_info.type).ToString() + ","
                        + PlatformManager.pay_info.cpOrderId;






        // The "F" format gives fixed-point with the culture's default decimal places, usually two,
        // so an amount of 6 becomes "6.00" in units rather than cents.
        string totalPrice = PlatformManager.pay_info.amount.ToString("F");
        Debug.Log("-- silent -- Huawei price == " + totalPrice);
        string productName = PlatformManager.pay_info.productName;

        string productDesc = PlatformManager.pay_info.productDesc;
        string notifyUrl = PlatformManager.pay_info.notifyUrl;
        //TalkingData3.0支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
        // The analytics charge-request event above is recorded before the SDK call, under the same
        // order ID.
        callStaticMethod("pay", new object[7] { totalPrice, productName, productDesc, PlatformManager.pay_info.cpOrderId, userName, notifyUrl,payInfo});
       
    }

    override public string getPayNotifyUrl()
    {
        // The parts are the selected server's IP, port 2015 and the recharge path with this
        // channel's suffix. The result changes when a different server is selected.
        return GameTools.GetArrStringToString(new string[5] { "http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/", "huawei"});
    }

    public override void exitSDK()
    {
        callStaticMethod("exitSDK");
    }
	
	public void AddPlayerInfo()
	{
		string level = Singleton<DataPool>.Instance.roleInfo.level.ToString();
		string roleName=Singleton<DataPool>.Instance.roleInfo.nickname;
		string roleArea =Singleton<SelectServerData>.Instance.curSelectServer.sName;
		string roleSociaty = Singleton<DataPool>.Instance.roleModel.union_name;
		Debug.Log("-- silent -- huawei add player info -- rolelevel = " + level + ", roleName = " + roleName+ ", roleArea = " + roleArea+ ", roleSociaty = " + roleSociaty +"-- end");
		// All four values go to the SDK as strings, and the level is converted first.
		callStaticMethod ("addPlayerInfo", new object[4] { level, roleName, roleArea, roleSociaty });
	}
}
