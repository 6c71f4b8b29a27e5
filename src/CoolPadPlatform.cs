/*
 * Sends payment requests through the Java SDK class named by SDK_JAVA_CLASS. pay() stores a
 * generated order ID on PlatformManager.pay_info and reads the login token and user segment from
 * the data pool. It resolves a numeric product ID from the recharge-code config, or from googleId
 * when no entry exists. Then it passes seven positional values, including a comma-joined
 * description, to the SDK pay call.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Core;
using com.torlebex.xxjn.proto;
using ProtoBuf;

public class CoolPadPlatform : AndroidPlatform
{
    protected override string SDK_JAVA_CLASS { get { return "com.cskzj.coolpad.CoolPadGameSdk"; } }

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

        // IDs of 64 characters or more are cut to 63 characters.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }
        string token = GameMain.Instance.dataPool.loginVo.token;
        // Takes the second '_' segment of the login user string, so "ab_42" gives "42". A user
        // string with no underscore throws IndexOutOfRangeException here.
        string user = GameMain.Instance.dataPool.loginVo.player.user.Split('_')[1];
        float price = PlatformManager.pay_info.amount*100;
        // A cast truncates toward zero, unlike the Convert calls used by other channels: 6 becomes
        // 600, but a float result of 98.99999 becomes 98.
        int totalPrice = (int)price;
        string roleId = PlatformManager.pay_info.roleId.ToString();
        string rechargeId = PlatformManager.pay_info.rechargeId.ToString();
        string productName = PlatformManager.pay_info.productName;

        CfgRechargeCodeVo rechargeCode = GameMain.Instance.staticDataPool.configRechargeCodePool.GetCfgRechargeCodeVo(PlatformManager.pay_info.rechargeId, (int)PlatformManager.pay_info.type);


        // The coolPad_code from the config entry is used when one exists. Otherwise googleId must
        // parse as an int, or int.Parse throws FormatException.
        int productId = rechargeCode != null? rechargeCode.coolPad_code : int.Parse(PlatformManager.pay_info.googleId);
		// The "," entries are passed as their own array items, giving
		// server,role,recharge,type,orderId, for example "3,10001,5,1,<orderId>".
		string productDesc = GameTools.GetArrStringToString(new string[9] { Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString(), ",", roleId.ToString(), ",", rechargeId.ToString(), ",", ((int)PlatformManager.pay_info.type).ToString(), ",", PlatformManager.pay_info.cpOrderId.ToString() });

        // 调用充值接口(必须调用)
        callStaticMethod("pay", new object[7] { token, user, totalPrice, productName, productId, productDesc, PlatformManager.pay_info.cpOrderId });
    }

    public override void exitSDK()
    {
        callStaticMethod("exitSdk");
    }
}
