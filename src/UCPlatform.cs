/*
 * Payment takes two steps here. First, pay builds the order data, records the charge request and
 * asks the game server for a signature through GGameMsgProcess. When the reply arrives,
 * OnGetUCSignHander rebuilds the same payInfo from PlatformManager.pay_info and calls the Java pay
 * method with the returned account id and sign. Because the second step rereads pay_info, it must
 * not change between the request and the reply. Init, login, role reporting and exit forward
 * directly to the Java SDK class, and configuration is kept in static fields.
 */
using UnityEngine;
using Core;
using LitJson;
using SimpleJSON;
using com.torlebex.xxjn.proto;
public class UCPlatform : AndroidPlatform
{
    #region attribute
    public static int gameid = 0;
    public static int orientation = 1;
    public static int serverid = 0;
    public static bool enableUserChange = false;
    public static bool enablePayHistory = true;
    public static string notifyUrl = string.Empty;
    public static bool inited = false; // 是否初始化过
    public static int initRetryTimes = 0; // 初始化重试次数
    public static bool logined = false; // 认证登录过
    public static string signType = "MD5";
    #endregion
    #region override method
    protected override string SDK_JAVA_CLASS
    {
        get
        {
            return "cn.uc.gamesdk.unity3d.UCGameSdk";
        }
    }

    /// <summary>
    /// Mirrors GameMain.Instance.UCDebug and is read when initSdk runs.
    /// </summary>
    public static bool debugMode
    {
        get
        {
            if (GameMain.Instance.UCDebug)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public UCPlatform()
    {
    }

    public override void initSdk()
    {
        // The arguments go in this exact order: debug flag, game id, pay-history flag, user-change
        // flag, orientation.
        callStaticMethod("initSDK", debugMode, gameid, enablePayHistory, enableUserChange, orientation);
    }

    public override void login()
    {
        callStaticMethod("login");
    }

    public override void pay()
    {
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString());
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        string paymoney = PlatformManager.pay_info.amount.ToString();
        string roleid = PlatformManager.pay_info.roleId.ToString();
        string rolename = PlatformManager.pay_info.roleName;
        string grade = PlatformManager.pay_info.grade.ToString();
        string rechargeid = PlatformManager.pay_info.rechargeId.ToString();
        // This local hides the static notifyUrl field; the value sent comes from pay_info.
        string notifyUrl = PlatformManager.pay_info.notifyUrl;

        // Comma-separated role id, recharge id, pay type as an integer, and order id.
        string payInfo = roleid.ToString() + ","
                 + rechargeid.ToString() + ","
                 + ((int)PlatformManager.pay_info.type).ToString() + ","
                 + PlatformManager.pay_info.cpOrderId;

        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);

        // The static serverid, initially 0, is what goes to the server, not the selected server's
        // id.
        Core.GGameMsgProcess.GetInstance().SendGetUCSignPacket(roleid, rolename, grade, payInfo, paymoney, serverid.ToString(), notifyUrl);

    }

    public void OnGetUCSignHander(GetUcSignResponse response)
    {
        string cpOrderId = string.Empty;

        string paymoney = PlatformManager.pay_info.amount.ToString();
        string roleid = PlatformManager.pay_info.roleId.ToString();

        string rechargeid = PlatformManager.pay_info.rechargeId.ToString();
        string notifyUrl = PlatformManager.pay_info.notifyUrl;

        string payInfo = roleid.ToString() + ","
                + rechargeid.ToString() + ","
                + ((int)PlatformManager.pay_info.type).ToString() + ","
                + PlatformManager.pay_info.cpOrderId;

        // signType is the fixed "MD5" string; the account id and sign come from the server's
        // response.
        callStaticMethod("pay", response.account_id, cpOrderId, paymoney, payInfo, notifyUrl, signType, response.sign);

    }

    /// <summary>
    /// type is ignored: every call sends the same role snapshot, with the selected server's sId as
    /// the zone id.
    /// </summary>
    public override void submitExtendData(SubmitExtendDataType type)
    {
        long level = GameMain.Instance.dataPool.roleInfo.level;
        string roleId = GameMain.Instance.dataPool.acountInfo.rolerId.ToString();
        string roleName = GameMain.Instance.dataPool.roleInfo.nickname;
        string zoneId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        string zoneName = Singleton<SelectServerData>.Instance.curSelectServer.sName;
        long createTime = GameMain.Instance.dataPool.roleCreateTime;

        callStaticMethod("submitRoleData", zoneId, zoneName, roleId, roleName, level, createTime);
    }

    public override string getPayNotifyUrl()
    {
        return GameTools.GetArrStringToString("http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/uc");
    }

    public override void exitSDK()
    {
        callStaticMethod("exitSDK");
    }
    #endregion
    #region init
    #endregion
}
