/*
 * Channel bridge that routes login, payment, role-data reporting and exit through U8SDKInterface
 * instead of the base class's Java helpers. pay and submitExtendData read the current role from
 * GameMain.Instance.dataPool and the current server from Singleton<SelectServerData>. pay also
 * writes the generated order id back into PlatformManager.pay_info, so later code sees the same
 * value.
 */
using UnityEngine;

public class IOS_AppStroe : AndroidPlatform
{
    #region override method
    protected override string SDK_JAVA_CLASS
    {
        get
        {
            return ("com.u8.sdk.U8UnityContext");
        }
    }

    public IOS_AppStroe()
    {
    }

    public override void initSdk()
    {
    }

    public override void login()
    {
        U8SDKInterface.Instance.Login();
    }
    /// <summary>
    /// pay_info must be filled before this runs; the order id stored there is reused for the
    /// extension string and for the TalkingDataManager charge record.
    /// </summary>
    public override void pay()
    {
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString());
        // Ids of 64 characters or more are cut to their first 63, so a 70-character id keeps 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }
        U8PayParams u8Pay = new U8PayParams();
        u8Pay.productId = PlatformManager.pay_info.rechargeId.ToString();
        u8Pay.productName = PlatformManager.pay_info.productName;
        u8Pay.productDesc = PlatformManager.pay_info.productDesc;
        u8Pay.price = (int)PlatformManager.pay_info.amount;
        u8Pay.buyNum = 1;
        u8Pay.coinNum = GameMain.Instance.dataPool.roleInfo.diamond;
        // The SDK gets the server_id_fenrato looked up in config185ServerPool for the selected
        // server's sId, not the sId itself.
        u8Pay.serverId = GameMain.Instance.staticDataPool.config185ServerPool.GetStateDataVoById(Singleton<SelectServerData>.Instance.curSelectServer.sId).server_id_fenrato.ToString();
        u8Pay.serverName = Singleton<SelectServerData>.Instance.curSelectServer.sName;
        u8Pay.roleId = PlatformManager.pay_info.roleId.ToString();
        u8Pay.roleName = PlatformManager.pay_info.roleName;
        u8Pay.roleLevel = PlatformManager.pay_info.grade;
        u8Pay.payNotifyUrl = PlatformManager.pay_info.notifyUrl;
        // The extension carries the role id, the product id, the pay type as an integer and the
        // order id, with commas between them.
        u8Pay.extension = GameTools.GetArrStringToString(u8Pay.roleId.ToString(), ",", u8Pay.productId.ToString(), ","
            , ((int)PlatformManager.pay_info.type).ToString(), ",", PlatformManager.pay_info.cpOrderId);
        u8Pay.vip = GameMain.Instance.dataPool.roleInfo.vipLv.ToString();
        U8SDKInterface.Instance.Pay(u8Pay);

        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
    }
    public override void submitExtendData(SubmitExtendDataType type)
    {
        U8ExtraGameData u8GameData = new U8ExtraGameData();
        u8GameData.dataType = (int)type;
        u8GameData.moneyNum = GameMain.Instance.dataPool.roleInfo.diamond;
        u8GameData.roleCreateTime = Singleton<DataPool>.Instance.roleCreateTime.ToString();
        u8GameData.roleID = GameMain.Instance.dataPool.acountInfo.rolerId.ToString();
        u8GameData.roleName = GameMain.Instance.dataPool.roleInfo.nickname;
        u8GameData.roleLevel = GameMain.Instance.dataPool.roleInfo.level.ToString();
        // Only a LevelUp report carries a level-up time; every other type sends an empty string.
        u8GameData.roleLevelUpTime = type == SubmitExtendDataType.LevelUp ? GameTools.GetServerTimeToCliend().ToString() : string.Empty;
        u8GameData.serverID = GameMain.Instance.staticDataPool.config185ServerPool.GetStateDataVoById(Singleton<SelectServerData>.Instance.curSelectServer.sId).server_id_fenrato;
        u8GameData.serverName = Singleton<SelectServerData>.Instance.curSelectServer.sName;

        U8SDKInterface.Instance.SubmitGameData(u8GameData);
    }

    public override string getPayNotifyUrl()
    {
        return GameTools.GetArrStringToString("http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/fenrato");
    }

    /// <summary>
    /// When SDKExit returns false, the game shows its own quit dialog; confirming it reports
    /// ExitGame and then quits. When SDKExit returns true, nothing further happens here.
    /// </summary>
    public override void exitSDK()
    {
        bool SDKExitb = U8SDKInterface.Instance.SDKExit();
        if (!SDKExitb)
        {
            Singleton<SceneMgr>.Instance.CreateQuitConfirmPanel((obj1) =>
            {

                PlatformManager.submitExtendData(SubmitExtendDataType.ExitGame);
                Application.Quit();

            }, null, null, null);

        }
    }
    #endregion
    #region init
    #endregion
}
