/*
 * Wraps TalkingData game analytics so that each call does nothing unless GameMain enables
 * TalkingData. onStart picks the app ID by platform, and setAccount creates the shared account
 * object that the other account setters need. The charge methods report a payment request with its
 * product and currency amounts, then its success by order ID. OnCostDiamond records diamond
 * spending as an item purchase.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;
using JNDebugger;

public class TalkingDataManager
{
    /// <summary>
    /// Null until setAccount runs; setAccountName, setAccountLevel and setGameSever log and return
    /// while it is null.
    /// </summary>
    public static TDGAAccount account;
    public static string orderId = null;
    private static readonly string appId = "YOUR_TALKINGDATA_APP_ID";
    // R2 香港
    private static readonly string appIdHK = "YOUR_TALKINGDATA_APP_ID_HK";
    // 新马台
    private static readonly string appIdRENLEVEL = "YOUR_TALKINGDATA_APP_ID_RENLEVEL";

    public static void onStart()
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            // Both R2 platform types use the Hong Kong ID and both XINMATAI/RENLEVEL types the
            // Singapore, Malaysia and Taiwan ID; any other platform falls back to the default ID,
            // with the platform name as the second argument.
            if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
            {
                //香港
                TalkingDataGA.OnStart(TalkingDataManager.appIdHK, PlatformManager.platform_type.ToString());
            }
            else if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
            {
                //新马台
                TalkingDataGA.OnStart(TalkingDataManager.appIdRENLEVEL, PlatformManager.platform_type.ToString());
            }
            else
            {
                TalkingDataGA.OnStart(TalkingDataManager.appId, PlatformManager.platform_type.ToString());
            }
        }
    }

    public static void onEnd()
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            TalkingDataGA.OnEnd();
        }
    }

    public static void setAccount(string accountId)
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            // The returned account is stored first, so setAccountType, which runs next, sees a
            // non-null account.
            account = TDGAAccount.SetAccount(accountId);

            setAccountType();
        }
    }

    public static void setAccountType()
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            if (account == null)
            {
                Debugger.Log("account == null");
                return;
            }

            PLATFORM_TYPE typeSDK = PlatformManager.platform_type;
        }
    }

    public static void setAccountName(string accountName)
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            if (account == null)
            {
                Debugger.Log("account == null");
                return;
            }

            account.SetAccountName(accountName);
        }
    }

    public static void setAccountLevel(int accountLevel)
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            if (account == null)
            {
                Debugger.Log("account == null");
                return;
            }

            account.SetLevel(accountLevel);
        }
    }

    public static void setGameSever(string gameSever)
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            if (account == null)
            {
                Debugger.Log("account == null");
                return;
            }

            account.SetGameServer(gameSever);
        }
    }

    public static void OnChargeRequest(string pOrderId)
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            // An empty order ID is replaced by one built from the role ID and the current server
            // time; the ID is then cut to its first 63 characters when it is 64 or longer, so a
            // 70-character ID becomes 63.
            if (pOrderId == string.Empty)
            {
                pOrderId = GameTools.GetArrStringToString(new string[]{ GameMain.Instance.dataPool.acountInfo.rolerId.ToString(),
                GameMain.Instance.dataPool.GetServerTime().ToString()});
            }

            if (pOrderId.Length >= 64)
            {
                pOrderId = pOrderId.Substring(0, 63);
            }

            string productName = string.Empty;
            // The payment amount is taken from the pay info unchanged and reported as CNY whatever
            // the platform.
            double paymentAmount = PlatformManager.pay_info.amount; //16.原币金额
            //17.虚拟币数量为 0
            double virtualCurrencyAmount = 0;
            // Pay types not listed here keep an empty product name and zero virtual currency.
            switch (PlatformManager.pay_info.type)
            {
                case PAY_TYPE.PAY_NORMAL: //钻石充值
                    {
                        CfgRechargeStoreVo va_vo = Singleton<StaticDataPool>.Instance.configRechargeStorePool.GetCfgRechargeStoreVo(PlatformManager.pay_info.rechargeId);
                        productName = va_vo.name;
                        virtualCurrencyAmount = va_vo.diamond;
                        // Only the first VIP unit whose id matches the store entry counts: if it
                        // is flagged first-purchase the bonus is added, so 60 diamonds plus 60
                        // extra reports 120.
                        foreach (VIPFirstUnit temp in GameMain.Instance.dataPool.mActiveManager.listVIPFirstUnit)
                        {
                            if (temp.id == va_vo.id)
                            {
                                if (temp.is_First)
                                {
                                    virtualCurrencyAmount += va_vo.extra_diamond;
                                }
                                break;
                            }
                        }
                    } break;
                // Gift packs report the pay type's enum name as the product and no virtual
                // currency.
                case PAY_TYPE.PAY_ACT_DAILY: //每日礼包
                    {
                        productName = PAY_TYPE.PAY_ACT_DAILY.ToString();
                        virtualCurrencyAmount = 0;
                    }
                    break;
                case PAY_TYPE.PAY_ACT_GROWJJ: //成长基金
                    {
                        productName = PAY_TYPE.PAY_ACT_GROWJJ.ToString();
                        virtualCurrencyAmount = 0;
                    }
                    break;
                case PAY_TYPE.PAY_ACT_LUCKYGIFT: //幸运赏金
                    {
                        productName = PAY_TYPE.PAY_ACT_LUCKYGIFT.ToString();
                        virtualCurrencyAmount = 0;
                    }
                    break;
            }

            TDGAVirtualCurrency.OnChargeRequest(
          pOrderId, //16.订单号
          productName, //17.充值物品名称
          paymentAmount, //18.原币金额
          "CNY", //19.原始货币类型
          virtualCurrencyAmount, //20.虚拟币数量
          PlatformManager.pay_info.paymentType.ToString()); //21.支付方式
        }
    }

    /// <summary>
    /// Passes the ID through unchanged, unlike OnChargeRequest, which fills an empty ID and
    /// shortens long ones.
    /// </summary>
    public static void OnChargeSuccess(string pOrderId)
    {
        if (GameMain.Instance.isUseTalkingData)
        {
            TDGAVirtualCurrency.OnChargeSuccess(pOrderId);
        }
    }

    public static void OnCostDiamond(int num)
    {
        if(GameMain.Instance.isUseTalkingData)
        {
            // Logs spending as num units of the item costDiamond priced at 1 each.
            TDGAItem.OnPurchase("costDiamond",num, 1d);
        }
    }
}
