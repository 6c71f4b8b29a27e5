/*
 * Channel bridge that forwards every call to static methods of its Java SDK class through the base
 * callStaticMethod helpers. initSdk passes the two app constants. pay builds an order id, records
 * the charge request, then hands the amount, role data and a comma-separated payInfo to the Java
 * pay method. The session id, user id, floating button and exit calls are plain forwards.
 */
using UnityEngine;

public class MIPlatform : AndroidPlatform
{
    #region attribute
    const string appIdMI = "YOUR_MI_APP_ID";
    const string appKeyMI = "YOUR_MI_APP_KEY";
    #endregion
    #region override method
    protected override string SDK_JAVA_CLASS
    {
        get
        {
            return "com.cskzj.mi.MIGameSdk";
        }
    }

    public MIPlatform()
    {
    }

    public override void initSdk()
    {
        callStaticMethod("initSdk", appIdMI, appKeyMI);
    }

    public override void login()
    {

        callStaticMethod("login");

    }

    public override void pay()
    {


        // Uses the same order-id scheme as the other channels: role id plus server time, cut to 63
        // characters when it is 64 or longer.
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(new string[]{GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString()});
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }
        int amount = (int)PlatformManager.pay_info.amount;
        long roleId = PlatformManager.pay_info.roleId;
        string roleName = PlatformManager.pay_info.roleName;
        int grade = PlatformManager.pay_info.grade;
        int rechargeId = PlatformManager.pay_info.rechargeId;
        
        // payInfo lists the selected server's sId, the role id, the recharge id and the pay type
        // as an integer, separated by commas; unlike IOS_AppStroe it carries no order id.
        string payInfo = GameTools.GetArrStringToString(new string[] { 
                                    Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString(),
                                    ",",
                                    roleId.ToString() ,  
                                    ",",
                                    rechargeId.ToString(),
                                    ",",
                                    ((int)PlatformManager.pay_info.type).ToString() });
        // The charge is recorded here before the Java call, so it is logged even if that call
        // throws.
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
        callStaticMethod("pay", amount, roleId.ToString(), roleName, grade.ToString(), payInfo);


    }

    public override string getSid()
    {
        return callStaticMethod<string>("getSid");
    }

    public override long getUid()
    {
        return callStaticMethod<long>("getUid");
    }
    #endregion

    #region others
    public override void createFloatButton()
    {
        callStaticMethod("createFloatButton");
    }

    public override void showFloatButton()
    {
        callStaticMethod("showFloatButton");
    }

    public override void hideFloatButton()
    {
        callStaticMethod("hideFloatButton");
    }

    public override void exitSDK()
    {
        callStaticMethod("exitSDK");
    }
    #endregion
    #region init
    #endregion
}
