/*
 * Bridges a Java SDK class for login, payment, logout and reading the login session, while exit is
 * handled entirely on the Unity side. getLoginRecord parses the JSON string returned by the Java
 * side into a single LoginRecord that the instance keeps and reuses.
 */
using UnityEngine;
using SimpleJSON;
using Core;

public class LoginRecord
{
    public string platform;
    public string accessToken;
    public string payToken;
    public string openid;
    public string flag;
    public string msg;
    public string pf;
    public string pf_key;
}


public class TencentPlatform : AndroidPlatform
{
    public enum platformType
    {
        QQ,
        WX,
        Guest,
    }

    /// <summary>
    /// Sent to Java as the enum's integer value: QQ is 0, WX is 1 and Guest is 2, so the default
    /// login passes 1.
    /// </summary>
    public platformType loginType = platformType.WX;
    public bool isAuthorize = true;//True为授权，不仅仅是登录
    protected LoginRecord loginRecord = new LoginRecord();
    protected override string SDK_JAVA_CLASS
    {
        get
        {
            return "com.tencent.tmgp.xxjn.yybtestsdk.YSdkMethed";
        }
    }

    public override void initSdk()
    {

    }

    public override void login()
    {
        callStaticMethod("login", (int)loginType);
    }

    public override void pay()
    {

        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString());
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }
        // Ten times the amount as text; for example, an amount of 6 sends "60".
        string count = (PlatformManager.pay_info.amount * 10).ToString();
        int rechargeId = PlatformManager.pay_info.rechargeId;

        // payInfo holds only the recharge id and the pay type; the order id is recorded locally
        // through TalkingDataManager but is not sent.
        string payInfo = GameTools.GetArrStringToString(new string[] { 
                                    rechargeId.ToString(),
                                    ",",
                                    ((int)PlatformManager.pay_info.type).ToString() });

        Debug.Log("userInfo : " + payInfo);

        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
        // The first argument is a fixed "1" and the third is false; count and payInfo are the only
        // per-order values.
        callStaticMethod("recharge", "1", count, false, payInfo);
        
    }

    public override string getSid()
    {
        return string.Empty;
    }

    public override string getPayNotifyUrl()
    {
        return string.Empty;
    }

    public LoginRecord getLoginRecord()
    {

        // Each call overwrites the same loginRecord instance, so a reference returned earlier
        // changes as well.
        string json = this.callStaticMethod<string>("callGetLoginRecord");
        JSONNode temp = JSON.Parse(json);
        loginRecord.platform = (string)temp["platform"];
        loginRecord.accessToken = (string)temp["accessToken"];
        loginRecord.payToken = (string)temp["payToken"];
        loginRecord.openid = (string)temp["openid"];
        loginRecord.flag = (string)temp["flag"];
        loginRecord.msg = (string)temp["msg"];
        loginRecord.pf = (string)temp["pf"];
        loginRecord.pf_key = (string)temp["pf_key"];
        return loginRecord;
    }

    public override void logout()
    {
        callStaticMethod("logout");
    }

    public override void exitSDK()
    {
        // Always shows the quit confirmation without asking the SDK; confirming reports ExitGame,
        // then quits.
        Singleton<SceneMgr>.Instance.CreateQuitConfirmPanel((obj1) =>
        {
            PlatformManager.submitExtendData(SubmitExtendDataType.ExitGame);
            Application.Quit();

        }, null, null, null);
    }

}
