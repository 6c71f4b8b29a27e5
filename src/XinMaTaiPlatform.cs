/*
 * Talks to an Android Java activity for Google or Facebook login, Facebook sharing, and purchases
 * through Google Pay or MolPay. login works like SamSungPlatform's and is driven by loginType. pay
 * picks a Java call from the payType and payPlatform fields: diamond purchases go to Google Pay or
 * MolPay, and other items go only through the MolPay PIN call. exitSDK asks for confirmation
 * before quitting.
 */
using UnityEngine;
using DG.Tweening;
using System.Xml.Serialization;
using System;
using System.Security.Cryptography;

public class XinMaTaiPlatform : AndroidPlatform
{
	public enum LoginType
	{
		Guest = 0,//游客
		Google 	  = 1,//Google登陆
		FB        = 2,//FB登陆
        BindingFB = 3,//绑定FB
        BindingGoogle = 4,//绑定Google
    }

    public LoginType loginType = LoginType.Google;

    public enum PayPlatform
    {
        GooglePay = 0,
        MolPay = 1,
        MycardPay = 2,
        AppStore = 3,
    }

    public enum PayType
    {
        wallet = 0,
        card = 1,
        /// <summary>The store's in-app purchase (RENLEVELPay shows Google Pay for it).</summary>
        iapPay = 2,
        /// <summary>A purchase priced in dollars (reported to AppsFlyer in USD).</summary>
        Dollar = 3,
    }
    /// <summary>
    /// If left unset, both fields default to their zero members, GooglePay and wallet.
    /// </summary>
    public PayPlatform payPlatform;
    public PayType payType;

    protected override string SDK_JAVA_CLASS
    {
        get
        {
            return "com.evtato.google.colle.UnityPlayerNativeActivity";
        }
    }

    public override void initSdk()
    {
        
    }

    public override void login()
    {
        // Guest has no case and makes no Java call. The binding types reuse the plain login calls.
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
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(),GameMain.Instance.dataPool.GetServerTime().ToString());
        // This platform uses a lower cap than the others: ids of 50 characters or more are cut to
        // their first 49.
        if (PlatformManager.pay_info.cpOrderId.Length >= 50)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 49);
        }

        string currency = "USD";
        long roleId = PlatformManager.pay_info.roleId;
        string serverId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        int rechargeId = PlatformManager.pay_info.rechargeId;
        // Base userInfo is "serverId,roleId,rechargeId,payTypeNumber", e.g. "3,1001,5,0".
        string userInfo = GameTools.GetArrStringToString(serverId, ",", roleId.ToString(), ",", rechargeId.ToString(), ",", ((int)PlatformManager.pay_info.type).ToString());
        string productDesc = PlatformManager.pay_info.productDesc;
        string googleId = PlatformManager.pay_info.googleId;
        string iosId = PlatformManager.pay_info.ios_id;
        Debug.Log("userInfo : " + userInfo);
        
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);

        // price stays 0 except on the MolPay wallet path, where it is filled.
        int price = 0;
        if (payType == PayType.wallet) //买钻
        {
            if (payPlatform == PayPlatform.GooglePay)//谷歌支付
            {
                Debug.Log("googleId : " + googleId);
                // Only the Google Pay path appends cpOrderId, giving five fields, e.g.
                // "3,1001,5,0,<orderId>". googleId names the store item.
                userInfo = GameTools.GetArrStringToString(userInfo , "," , PlatformManager.pay_info.cpOrderId);
                callStaticMethod("googlePay", googleId, userInfo);
            }
            else if (payPlatform == PayPlatform.MolPay)
            {
                // MolPay takes the amount in hundredths, rounded by Convert.ToInt32, so amount
                // 4.99 gives 499. cpOrderId goes as a separate argument with the fixed USD
                // currency, and userInfo keeps four fields.
                price = System.Convert.ToInt32( PlatformManager.pay_info.amount * ( 100 ) );
                callStaticMethod("molPay", PlatformManager.pay_info.cpOrderId,price,currency,userInfo,productDesc);
            }
        }
        else //购买其他，月卡，周卡，礼包等
        {
            // Non-wallet purchases go only through molPinPay, with no price or currency. For any
            // other payPlatform, and for wallet purchases with MycardPay or AppStore, no Java call
            // follows the TalkingData report.
            if (payPlatform == PayPlatform.MolPay)
            {
                callStaticMethod("molPinPay", PlatformManager.pay_info.cpOrderId, userInfo, productDesc);
            }
        }
    }
    public override void exitSDK()
    {
        // Application.Quit runs only from the confirm callback.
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
