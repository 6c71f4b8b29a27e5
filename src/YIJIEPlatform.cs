/*
 * Drives a native helper library through P/Invoke instead of a Java SDK class. initSdk fetches the
 * current Unity activity and stores it in curActivity. Every later call passes that activity's raw
 * JNI pointer as the context, so initSdk must run first; otherwise curActivity is null and the
 * calls throw. Results come back asynchronously: each call names callBackTarget as the receiving
 * GameObject, plus a listener method for login, pay or exit. submitExtendData builds one JSON role
 * snapshot and sends it under a key chosen by the report type.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public class YIJIEPlatform : AndroidPlatform
{

    /// <summary>
    /// Set only by initSdk; null until then.
    /// </summary>
    public AndroidJavaObject curActivity;

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void exit(IntPtr context, string gameObject, string listener);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void onCreate_listener(IntPtr context, string gameObject, string listener);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void login(IntPtr context, string customParams);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void logout(IntPtr context, string customParams);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void charge(IntPtr context, string gameObject, string itemName, int unitPrice, int count, string callBackInfo, string callBackUrl, string payResultListener);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void pay(IntPtr context, string gameObject, int unitPrice, string unitName, int count, string callBackInfo, string callBackUrl, string payResultListener);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void payExtend(IntPtr context, string gameObject, int unitPrice, string unitName, string itemCode, string remain, int count, string callBackInfo, string callBackUrl, string payResultListener);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void setRoleData(IntPtr context, string roleId, string roleName, string roleLevel, string zoneId, string zoneName);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern void setData(IntPtr context, string key, string value);

    [DllImport("gangaOnlineUnityHelper")]//设置登录结果监听
    private static extern void setLoginListener(IntPtr context, string gameObject, string listener);

    [DllImport("gangaOnlineUnityHelper")]//扩展方法
    private static extern void extend(IntPtr context, string data, string gameObject, string listener);

    [DllImport("gangaOnlineUnityHelper")]
    private static extern bool isMusicEnabled(IntPtr context);

    /// <summary>
    /// Name of the GameObject passed to the native helper as the callback receiver.
    /// </summary>
    private string callBackTarget = "GameMain";
    #region override method
    public YIJIEPlatform()
    {
    }

    public override void initSdk()
    {
        // Unity's UnityPlayer class exposes the running activity as the static field
        // currentActivity.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        this.curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The login listener is registered at init, before any login call can report a result.
        setLoginListener(curActivity.GetRawObject(), callBackTarget, "OnYijieLoginResult");
    }

    public override void login()
    {
        // With two arguments, this call binds to the native login extern, not to the parameterless
        // override.
        login(curActivity.GetRawObject(), "Login");
    }

    public override void pay()
    {
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString());
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }
        string payInfo = GameTools.GetArrStringToString(PlatformManager.pay_info.roleId.ToString(), ",", PlatformManager.pay_info.rechargeId.ToString(), ",", ((int)PlatformManager.pay_info.type).ToString(), ",", PlatformManager.pay_info.cpOrderId);
        // The amount, cast to int, times 100; for example, an amount of 6 gives a price of 600,
        // sent with a count of 1.
        int price = ((int)PlatformManager.pay_info.amount) * 100;
        // Eight arguments resolve to the native pay extern; the result is delivered to
        // OnYijiePayResult on callBackTarget.
        pay(curActivity.GetRawObject(), callBackTarget, price, PlatformManager.pay_info.productName, 1, payInfo, PlatformManager.pay_info.notifyUrl, "OnYijiePayResult");
        // Recorded after the native call returns, using the same order id carried in payInfo.
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
    }


    public override void submitExtendData(SubmitExtendDataType type)
    {
        SFJSONObject jsonRoleData = new SFJSONObject();
        jsonRoleData.put("roleId", GameMain.Instance.dataPool.acountInfo.rolerId.ToString());
        jsonRoleData.put("roleName", GameMain.Instance.dataPool.roleInfo.nickname);
        jsonRoleData.put("roleLevel", GameMain.Instance.dataPool.roleInfo.level.ToString());
        jsonRoleData.put("zoneId", Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString());
        jsonRoleData.put("zoneName", Singleton<SelectServerData>.Instance.curSelectServer.sName);
        jsonRoleData.put("balance", GameMain.Instance.dataPool.roleInfo.diamond.ToString());
        jsonRoleData.put("vip", GameMain.Instance.dataPool.roleInfo.vipLv.ToString());
        // A union id of 0 means no party, so a fixed fallback name is sent instead of union_name.
        jsonRoleData.put("partyName", GameMain.Instance.dataPool.roleInfo.union_id != 0 ? Singleton<DataPool>.Instance.roleInfo.union_name : "无帮派");
        jsonRoleData.put("roleCTime", Singleton<DataPool>.Instance.roleCreateTime.ToString());
        jsonRoleData.put("roleLevelMTime", "-1");
        // Only CreateRole, StartGame and LevelUp send anything; SelectServer and any other type,
        // ExitGame included, do nothing.
        switch (type)
        {
            case SubmitExtendDataType.CreateRole:
                setData(curActivity.GetRawObject(), "createrole", jsonRoleData.toString());
                break;
            case SubmitExtendDataType.SelectServer:

                break;
            case SubmitExtendDataType.StartGame:
                setData(curActivity.GetRawObject(), "enterServer", jsonRoleData.toString());
                // StartGame also pushes the role fields through setRoleData as separate strings.
                setRoleData(curActivity.GetRawObject(), GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.roleInfo.nickname, GameMain.Instance.dataPool.roleInfo.level.ToString(), Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString(), Singleton<SelectServerData>.Instance.curSelectServer.sName);
                break;
            case SubmitExtendDataType.LevelUp:
                setData(curActivity.GetRawObject(), "levelup", jsonRoleData.toString());
                break;
        }

    }

    public override string getPayNotifyUrl()
    {
        return GameTools.GetArrStringToString("http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/sdk1");
    }

    public override void exitSDK()
    {
        // Exit goes to the native helper, and its outcome arrives at OnYijieExitResult.
        exit(curActivity.GetRawObject(), callBackTarget, "OnYijieExitResult");
    }
    #endregion

    #region help class
    private struct OderId
    {
        public int retry;
        public string orderId;

    }
    #endregion
}
