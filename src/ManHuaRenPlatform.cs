/*
 * Bridges the game to a Java SDK class for login and pay. RefreshInitAndLogin asks Java to init
 * and log in, while login copies the stored token into the role model and starts the game-server
 * request. pay reports the order to TalkingDataManager, shows a tip and hands the product, a
 * notify address and role data to Java. OnResposeMHRRechargeEntry forwards a server-signed entry
 * back to Java together with channel.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ManHuaRenPlatform : AndroidPlatform
{
	protected override string SDK_JAVA_CLASS { get { return "com.lorlatra.xiaoxiaojuntuan.mhr.ManHuaRenGameSdk"; } }

	public override void initSdk() {
		
	}

    bool isDebug = false;

    string gameId = "YOUR_GAME_ID";

	public string channel = string.Empty;

	public string buyer_id = string.Empty;//用户ID

	public int proxyType = 1;//代理平台,写死1

	public string token = string.Empty;//拿漫画人token

	public override void login() {
        // token must already be set here, because login copies whatever it holds, which is an
        // empty string if it was never assigned.
        GameMain.Instance.dataPool.roleModel.token = token;
        Singleton<LoginCtrl>.Instance.GS_Request();
	}

    public void RefreshInitAndLogin()
    {
        // Passes the gameId and isDebug fields; isDebug stays false unless changed.
        callStaticMethod("initAndLogin", gameId, isDebug);//gameId,isDebug
    }

	public void OnResposeMHRRechargeEntry(MHRRechargeEntryResponse res){
		Debug.Log ("-- silent -- manhuaren entry_dat = " + res.entry_dat);
		Debug.Log ("-- silent -- manhuaren sign = " + res.sign);
		Debug.Log ("-- silent -- manhuaren channel = " + channel);
		// channel must be assigned before this response is handled, or an empty channel is
		// forwarded to Java.
		callStaticMethod ("payOrderInfoSuccess", channel, res.sign, res.entry_dat);
	}
	public override void pay () {
		PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(),GameMain.Instance.dataPool.GetServerTime().ToString());
		if (PlatformManager.pay_info.cpOrderId.Length >= 64) {
			PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0,63);
		}
		
		TalkingDataManager.OnChargeRequest (PlatformManager.pay_info.cpOrderId);
		string product_name = PlatformManager.pay_info.productName;
		int product_num = 1;
		// The notify address uses the selected server's ip with a fixed port and path.
		// getPayNotifyUrl uses a different port and path on the same ip.
		string appNotifyUrl = "http://" + Singleton<SelectServerData>.Instance.curSelectServer.ip+":" + "2015" + "/mhr/get_entry";
		string roleId = PlatformManager.pay_info.roleId.ToString();
		string payType = ((int)PlatformManager.pay_info.type).ToString();
		string rechargeId = PlatformManager.pay_info.rechargeId.ToString();
		Debug.Log ("-- silent -- pay -- product_name = "+ product_name+" -- product_num = " + product_num);
        Singleton<SceneMgr>.Instance.CreateTip("确认支付后请返回到游戏中完成支付", 0, false);
		// Arguments go in a fixed order: name, count (always 1), notify address, role id, pay type
		// number and recharge id, all as strings except the count.
		callStaticMethod ("pay",product_name,product_num,appNotifyUrl,roleId,payType,rechargeId);
	}

    public override string getPayNotifyUrl() {
        return GameTools.GetArrStringToString("http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2017", "/recharge/mhr");
    }

    public override void exitSDK()
    {
        callStaticMethod("exitSDK");
    }
}
