/*
 * Talks to an Android Java activity for Google and Facebook login, Facebook sharing and invites,
 * and in-store purchase. loginType decides which Java login method runs, and the binding types
 * call the same methods as the plain logins. pay reports the order to TalkingDataManager, then
 * passes the item's samsung_id and a comma-separated userInfo to Java. exitSDK asks for
 * confirmation before quitting the application.
 */
using UnityEngine;
using DG.Tweening;
using System.Xml.Serialization;
using System.Security.Cryptography;

public class SamSungPlatform : AndroidPlatform
{
    public enum LoginType
    {
        Guest = 0,//游客
        Google = 1,//Google登陆
        FB = 2,//FB登陆
        BindingFB = 3,//绑定FB
        BindingGoogle = 4,//绑定Google
    }

    /// <summary>
    /// Defaults to Google; set it before calling login.
    /// </summary>
    public LoginType loginType = LoginType.Google;

    protected override string SDK_JAVA_CLASS
    {
        get
        {
            return "com.colle.samsung.UnityPlayerNativeActivity";
        }
    }

    public override void initSdk()
    {

    }

    public override void login()
    {
        // Guest has no case, so login with LoginType.Guest makes no Java call.
        switch (loginType)
        {
            case LoginType.FB:
                callStaticMethod("fbLogin");
                break;
            case LoginType.Google:
                callStaticMethod("googleLogin");
                break;
            case LoginType.BindingFB:
                callStaticMethod("fbLogin");
                break;
            case LoginType.BindingGoogle:
                callStaticMethod("googleLogin");
                break;
        }
    }

    // 分享
    public void FBShareLinkContent()
    {
        // Forwards to the Java activity with no arguments; nothing comes back to C# from this
        // call.
        callStaticMethod("fbShareLinkContent");
    }
    // app邀请
    public void FBAppInvite()
    {
        callStaticMethod("fbAppInvite");
    }
    //获取对应FB好友
    public void FBgetMyFbPlayFriends()
    {
        callStaticMethod("getMyFbPlayFriends");
    }

    static CallBackFunctionWithObject payCallBack;
    public override void pay()
    {
        // The order id comes from rolerId and the server time. Ids of 64 characters or more are
        // cut to 63.
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString());
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        // Reported before the Java call, so the request is recorded even if that call throws.
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);

        string sam = PlatformManager.pay_info.samsung_id;
        string roleId = PlatformManager.pay_info.roleId.ToString();
        string rechargeId = PlatformManager.pay_info.rechargeId.ToString();

        string serverId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        // userInfo is "serverId,roleId,rechargeId,payTypeNumber", e.g. "3,1001,5,0". cpOrderId is
        // not included.
        string userInfo = serverId + "," + roleId.ToString() + "," + rechargeId.ToString() + "," + ((int)PlatformManager.pay_info.type).ToString();
        callStaticMethod("paySamSung", sam, userInfo, true);

    }

    public override void exitSDK()
    {
        // The quit runs only from the confirm callback. The prompt text is looked up by error code
        // through GetErrCodeText.
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(
            GameTools.GetErrCodeText(3222),

            (o) =>
            {
                Application.Quit();
            },
            null,
            null,
            null,
            0);
    }

    public override string getSid()
    {
        return string.Empty;
    }

}
