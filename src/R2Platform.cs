/*
 * Connects the game to the Java class named by SDK_JAVA_CLASS for payment, tracking events, help
 * pages, account binding, clipboard copy and reading packaged files. pay() stores a generated
 * order ID on PlatformManager.pay_info and sends a "recharge" call with a comma-joined payload,
 * and only then records the analytics charge request. AdjustEvent(int) sends a tracking token only
 * for certain role levels. exitSDK does not call the SDK at all. It asks the player to confirm,
 * then submits exit data and quits the application.
 */
using UnityEngine;
using Core;
using SimpleJSON;
using ProtoBuf;
using System;
using com.torlebex.xxjn.proto;
public class R2Platform : AndroidPlatform
{
    private static CallBackFunctionWithObject adi;
	protected override string SDK_JAVA_CLASS { get { return "com.rsg.srw.R2SdkMethed";} }

    protected LoginRecord loginRecord = new LoginRecord();

    override public void initSdk()
    {
    }

    override public void login()
    {
        callStaticMethod("login");
    }
	
    override public void pay()
    {
        // The order ID joins the account role ID and the server time.
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(new string[2] { GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString() });

        // An order ID of 64 characters or more is cut to 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        // productId
        string ProductId = PlatformManager.pay_info.googleId;
        string ios_id = PlatformManager.pay_info.ios_id;
        // serverId
        string ServerId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        // r2_uid
        string r2uid = Singleton<RoleModel>.Instance.r2Uid;
        // roleId
        string _RoleID = PlatformManager.pay_info.roleId.ToString();
        // The payload sent below is role,recharge,type,orderId, for example "10001,5,1,<orderId>".
        int rechargeId = PlatformManager.pay_info.rechargeId;
        // payload
        string payload = GameTools.GetArrStringToString(new string[7] { _RoleID, ",", rechargeId.ToString(), ",", ((int)PlatformManager.pay_info.type).ToString(), ",", PlatformManager.pay_info.cpOrderId });
        // AdjustTrack
        string adjustToken = PlatformManager.pay_info.adjustTrackToken;
        
        double amount = PlatformManager.pay_info.amount;
        Debug.Log("userInfo : " + payload);
        // Unlike the other channels, the method name is "recharge", the amount is passed
        // unconverted as a double, and the analytics event is recorded after the SDK call.
        callStaticMethod("recharge", new object[7] { ProductId, ServerId, r2uid, _RoleID, payload, adjustToken , amount });

        // TalkingData支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
    }

    override public string getSid()
    {
        return string.Empty;
    }

    /// <summary>
    /// The only member is enterGame. The overload that takes this enum does nothing.
    /// </summary>
    public enum AdjustEventType
    {
        enterGame,
    }

    /// <summary>The code gives no event token for these events, so nothing is sent.</summary>
    public void AdjustEvent(AdjustEventType type)
    {
    }

    public void AdjustEvent(int level)
    {
        //等级1时：事件eventToken = hdeze4
        //等级5时：事件eventToken = r2g5fu   
        //等级10时：事件eventToken = hh6mh7
        //等级15时：事件eventToken = 1aprnt  
        //等级20时：事件eventToken = v6tvar  
        //等级25时：事件eventToken = czyyk7  
        //等级30时：事件eventToken = 9eja67  
        //等级40时：事件eventToken = nvtrth    
        string eventToken = string.Empty;
        // Only levels 1, 5, 10, 15, 20, 25, 30 and 40 have a token. Level 7, for example, falls to
        // default and leaves eventToken empty.
        switch (level)
        {
            case 1:
                eventToken = "hdeze4";
                break;
            case 5:
                eventToken = "r2g5fu";
                break;
            case 10:
                eventToken = "hh6mh7";
                break;
            case 15:
                eventToken = "1aprnt";
                break;
            case 20:
                eventToken = "v6tvar";
                break;
            case 25:
                eventToken = "czyyk7";
                break;
            case 30:
                eventToken = "9eja67";
                break;
            case 40:
                eventToken = "nvtrth";
                break;
            default:
                break;
        }

        // An empty token means the level is unmapped, so no SDK call is made.
        if (eventToken != string.Empty)
        {
            callStaticMethod("adjustEvent", new object[1] { eventToken });
        }
    }

    public void helpShiftlogin(string r2Uid, string roleName)
    {
        callStaticMethod("helpShiftlogin", new object[2] { r2Uid, roleName });
    }

    public void showFAQs(string roleName, string roleLevel, string serverId)
    {
        callStaticMethod("showFAQs", new object[3] { roleName, roleLevel, serverId });
    }

    override public string getPayNotifyUrl()
    {
        // This channel gives no notify URL and returns an empty string.
        return string.Empty;
    }

    override public void exitSDK()
    {
        // The confirm panel shows error-code text 3222. Only the confirm callback submits the
        // ExitGame data and then calls Application.Quit. The other callbacks are null, so
        // cancelling just closes the panel.
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3222), delegate(System.Object o)
        {
            PlatformManager.submitExtendData(SubmitExtendDataType.ExitGame);
            Application.Quit();

        }, null, null, null, 0);
    }

    public string GetVersionStringContent(string strPathToFileInsideZip)
    {
        Debug.Log("-- silent -- 1 GetVersionStringContent  strPathToFileInsideZip = " + strPathToFileInsideZip);

        // The typed overload returns the value the SDK method gives back for the path inside the
        // package.
        return callStaticMethod<string>("GetVersionStringContent", new object[1] {  strPathToFileInsideZip });
    }

    public byte[] GetFileStringContent(string strPathToFileInsideZip)
    {
        Debug.Log("-- silent -- 4 GetFileStringContent  strPathToFileInsideZip = " + strPathToFileInsideZip);
        // Same as GetVersionStringContent, but the content comes back as a byte array.
        return callStaticMethod<byte[]>("GetFileStringContent", new object[1] {  strPathToFileInsideZip });
    }

    public void SwitchByFacebook()
    {
        callStaticMethod("switchByFacebook");
    }

    public void BindFacebook()
    {
        // Uses the r2Uid stored on RoleModel, so it must be set before binding.
        string uid = Singleton<RoleModel>.Instance.r2Uid;

        callStaticMethod("bindFacebook", new object[1] { uid});
    }

    public void LogoutFacebook()
    {
        callStaticMethod("logoutFacebook");
    }

    public void UnbindFacebook()
    {
        string uid = Singleton<RoleModel>.Instance.r2Uid;
        string type = "2";
        // The type value "2" is passed as it stands.
        callStaticMethod("unbindFacebook", new object[2] { uid, type });
    }

    public void CopyToClipboard(string copyText)
    {
        callStaticMethod("CopyTextToClipboard", new object[1] { copyText });
    }
}
