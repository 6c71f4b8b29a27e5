/*
 * Android platform whose init, login, data submission and logout do nothing. Only pay does work:
 * it writes an order id into the shared PlatformManager.pay_info, derives product and user
 * strings, logs userInfo and reports the charge request to TalkingDataManager.
 */
using UnityEngine;

public class GQJBPlatform : AndroidPlatform
{

    public override void initSdk()
    {
    
    }

    public override void login()
    {
        

    }
    public override void submitExtendData(SubmitExtendDataType type)
    {
        
    }

    
    public override void pay()
    {
        // The order id is built from the account's rolerId and the current server time. It is
        // stored in the shared pay_info, so the report below sees the same id.
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString());
        // Ids of 64 characters or more are cut to their first 63 characters, so a 70-character id
        // keeps 63. Shorter ids are left as they are.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        

        string productDesc = null;
        // The result is "type_rechargeId", with "_1" appended only for PAY_NORMAL with rechargeId 2.
        // With PAY_NORMAL (0) this gives "0_2_1", against "0_5" for rechargeId 5.
        if (PlatformManager.pay_info.type == PAY_TYPE.PAY_NORMAL && PlatformManager.pay_info.rechargeId == 2)
        {
            productDesc = GameTools.GetArrStringToString(((int)PlatformManager.pay_info.type).ToString(), "_", PlatformManager.pay_info.rechargeId.ToString(), "_1");
        }
        else
        {
            productDesc = GameTools.GetArrStringToString(((int)PlatformManager.pay_info.type).ToString(), "_", PlatformManager.pay_info.rechargeId.ToString());
        }

        string serverId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        string roleId = PlatformManager.pay_info.roleId.ToString();
        int pid = PlatformManager.pay_info.rechargeId;
        // userInfo is "roleId,rechargeId,payTypeNumber,cpOrderId", e.g. "1001,5,0,<orderId>". This
        // differs from the serverId-first layout in QuickPlatform, SamSungPlatform and
        // XinMaTaiPlatform.
        string userInfo = GameTools.GetArrStringToString(roleId, ",", pid.ToString(), ",", ((int)PlatformManager.pay_info.type).ToString(), ",", PlatformManager.pay_info.cpOrderId);
        double price = PlatformManager.pay_info.amount;
        Debug.Log("userInfo : " + userInfo);

        // Runs last, after cpOrderId has its final, truncated value.
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
    }
    public override string getSid()
    {
        return string.Empty;
    }

    public override void logout()
    {
        
    }
}
