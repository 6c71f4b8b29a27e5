/*
 * Sends payment requests through the Java SDK class named by SDK_JAVA_CLASS. pay() stores a
 * generated order ID on PlatformManager.pay_info and converts the amount to cents. It picks a pay
 * code by pay type: daily-activity purchases use googleId and everything else uses the
 * recharge-code config. It records the analytics charge request and then passes four positional
 * values to the SDK.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Core;
using com.torlebex.xxjn.proto;
using ProtoBuf;




public class LenovoPlatform : AndroidPlatform
{
    protected override string SDK_JAVA_CLASS { get { return "com.cskzj.lenovo.LenovoGameSdk"; } }

    public override void initSdk()
    {
    }

    public override void login()
    {
        callStaticMethod("login");
    }
    public override void pay()
    {
        // 游戏方自定义的订单号，不超过64字符，强烈建议每个订单不重复，防止重复发货
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(new string[2] 
        { 
            GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString() 
        });

        // An order ID of 64 or more characters is cut to 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        long roleId = PlatformManager.pay_info.roleId;
        int rechargeId = PlatformManager.pay_info.rechargeId;
        string severId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();

        // 透传参数
        string extrasParams = severId + ","
                        + roleId.ToString() + ","
                        + rechargeId.ToString() + ","
                        + ((int)PlatformManager.pay_info.type).ToString();
        
        
		
        float price = PlatformManager.pay_info.amount*100;
        // Convert.ToInt32 rounds to the nearest integer, so a float result of 98.99999 becomes 99
        // and an amount of 6 becomes 600.
        int totalPrice = Convert.ToInt32(price);

        string payCode = string.Empty;
        // Only PAY_ACT_DAILY takes the code from googleId, and every other type looks it up in the
        // config.
        if (PlatformManager.pay_info.type == PAY_TYPE.PAY_ACT_DAILY)
        {
            payCode = PlatformManager.pay_info.googleId;
        }
        else
        {
            // This branch needs a config entry for this recharge ID and type. A null lookup result
            // throws NullReferenceException when commodity_code is read.
            payCode = GameMain.Instance.staticDataPool.configRechargeCodePool.GetCfgRechargeCodeVo(PlatformManager.pay_info.rechargeId, (int)PlatformManager.pay_info.type).commodity_code.ToString();
        }

        //TalkingData3.0支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
        // The order is pay code, order ID, cents, extras, with extras in the form
        // server,role,recharge,type.
        callStaticMethod("pay", new object[4] { payCode, PlatformManager.pay_info.cpOrderId, totalPrice, extrasParams });
    }

    public override void exitSDK()
    {
        callStaticMethod("exitSDK");
    }
}
