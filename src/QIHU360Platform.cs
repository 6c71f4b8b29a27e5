/*
 * Sends payment requests and role reports through the Java SDK class named by SDK_JAVA_CLASS.
 * pay() stores a generated order ID on PlatformManager.pay_info and passes 23 positional values to
 * the SDK, mixing pay_info fields, login data, server data and fixed constants. GetFriendList
 * registers a one-shot listener for the friend-list response before sending the request. The
 * response is decoded in DoSdkGetUserInfoByCP, which turns the role's currency balance and friends
 * into JSON strings. It then reports them with the "enterServer" tag through doSdkGetUserInfoByCP.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using SimpleJSON;

using Core;


using com.torlebex.xxjn.proto;
using ProtoBuf;

public class QIHU360Platform : AndroidPlatform
{
    protected override string SDK_JAVA_CLASS { get { return "com.cskzj.qihu.QhGameSdk"; } }
    /// <summary>
    /// These public fields are instance defaults. pay and DoSdkGetUserInfoByCP use them as the app
    /// name, the currency name, and placeholder text and zero for fields that have no data.
    /// </summary>
    public string appNameStr = "超时空战姬";
    public string gamemoneyNameStr = "钻石";
    public string strNoHaveDataWu = "无";
    public string strNoHaveDataZero = "0";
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

        // An order ID of 64 characters or more is cut to 63.
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63); 
        }

        // ========================================================================
        bool isLandscape = true;   //是否横屏
        int orientation = 1025;// SCREEN_LANDSCAPE   //横屏方向
        // Takes the second '_' segment of the login user, so "ab_12345" gives "12345". A user
        // string with no underscore throws IndexOutOfRangeException.
        string[] uidFormat = GameMain.Instance.dataPool.loginVo.player.user.Split('_');
        string userId = uidFormat[1];     //登录时获取的用户ID(360账号的ID，非渠道账号的ID)
        float price = PlatformManager.pay_info.amount * 100;
        // Convert.ToInt32 rounds, so 6 becomes 600. The value is passed to the SDK as a string.
        int money = Convert.ToInt32(price);    //money   //充值金额(单位是分)
        string productName = PlatformManager.pay_info.productName;   //productName   //商品名称
        string productId = PlatformManager.pay_info.rechargeId.ToString();     //充值的商品id
        string notiUrl = PlatformManager.pay_info.notifyUrl;     //游戏的充值回调地址
        string appName = appNameStr;  //appName   //应用名称
        string roleName = PlatformManager.pay_info.roleName;   //角色名称
        string roleId = PlatformManager.pay_info.roleId.ToString();     //角色id
        string extraInfo = PlatformManager.pay_info.roleId.ToString()+"," +PlatformManager.pay_info.rechargeId.ToString() + "," 
			+ ((int)PlatformManager.pay_info.type).ToString();  //extraInfo   //透传信息
        string orderId = PlatformManager.pay_info.cpOrderId;    //orderId   //cp的订单id
        int isTest = 1;     //当前是否是正式环境(正式为0，测试为1)
        string serverId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();     //serverId   //服务器id
        string serverName = Singleton<SelectServerData>.Instance.curSelectServer.sName;     //serverName   //服务器名称
        int exchangeRate = 10;  //充值额度比率(如魔钻与人民币的比率是10)[非必须，如果没有这种充值关系可以不填]
        string productUnit = gamemoneyNameStr;      //productUnit   //虚拟币的名称(人民币购买的虚拟货币是什么，可以随便写)[非必须，如果没有这种充值关系可以不填]
        string gameUserBalance = PlatformManager.pay_info.roleId.ToString();    //gameUserBalance   //用户余额(真实余额没有可以编一个)
        string roleGrade = PlatformManager.pay_info.roleName;   //roleGrade   //角色等级(如果没有可以为空或者自己伪造)
        int partyId = GameMain.Instance.dataPool.roleInfo.level;    //partyId   //帮派id(如果没有帮派可以用角色等级)
        int partyRoleId = 0;    //partyRoleId   //角色ID(角色等级下的职位，如果没有可以填“1”)
        string partyRoleName = GameMain.Instance.dataPool.roleInfo.vipLv.ToString();    //partyRoleName   //角色名称(角色职位名称，如果没有可以为空或者伪造)
        string vipLevel = GameMain.Instance.dataPool.roleInfo.union_name;
        // ========================================================================
        //TalkingData3.0支付[充值请求]统计埋点
        TalkingDataManager.OnChargeRequest(PlatformManager.pay_info.cpOrderId);
        // 调用充值接口
        callStaticMethod(
            "pay", new object[23] { 
                    isLandscape, 
                    orientation, 
                    userId, 
                    money.ToString(), 
                    productName, 
                    productId,
                    notiUrl,
                    appName,
                    roleName,
                    roleId,
                    extraInfo,
                    orderId,
                    isTest,
                    serverId,
                    serverName,
                    exchangeRate,
                    productUnit,
                    gameUserBalance,
                    roleGrade,
                    partyId,
                    partyRoleId,
                    partyRoleName,
                    vipLevel,
                });
    }

    public override void exitSDK()
    {
        // Unlike the other calls, exitSDK passes one boolean argument, true.
        callStaticMethod("exitSDK", new object[1] { true });
    }

	override public string getPayNotifyUrl()
	{
		// The parts are the selected server's IP, port 2015 and the recharge path with this
		// channel's suffix.
		return GameTools.GetArrStringToString(new string[5] { "http://", Singleton<SelectServerData>.Instance.curSelectServer.ip, ":2015", "/recharge/" , "pl360"});
	}

    public void GetFriendList()
    {
        Debug.Log("-- silent -- get Friend List proto --");
        // The listener is added before the request is sent, so the response cannot arrive while no
        // handler is registered.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_GET_FRIEND_LIST, OnFriendGetFriendList);

        FriendGetFriendListPacket getMailPacket = new FriendGetFriendListPacket();

        GameMain.Instance.Send(getMailPacket);
    }

    public void OnFriendGetFriendList( object obj )
    {
        Debug.Log("-- silent -- get friend list onResponse -- ");
        // The handler removes itself first, so each GetFriendList call produces one report.
        // Calling it again registers the listener again.
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_GET_FRIEND_LIST, OnFriendGetFriendList);

        //转入回调
        DoSdkGetUserInfoByCP(obj);
    }

    public void DoSdkGetUserInfoByCP( object obj )
    {
        // obj must be the raw response body as a byte array. Any other type throws
        // InvalidCastException.
        byte[] bu = ((byte[])obj); // Response Body Bytes

        //反序列化
        Stream ms = new MemoryStream(bu);
        // protobuf-net reads the whole stream into a GetFriendListResponse.
        GetFriendListResponse mResponse = Serializer.Deserialize<GetFriendListResponse>(ms);

        string serverId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        string serverName = Singleton<SelectServerData>.Instance.curSelectServer.sName;

        //设置参数
        string roleId;
        string roleName;
        string professionId;
        string profession;
        string gender;
        string partyId;
        string partyName;
        string roleLevel;
        string myPower;
        string vipLevel;
        string balance;
        string partyRoleId;
        string partyRoleName;
        string friendlist;

        #region setparams
        // Profession and gender have no source data, so they use the zero and placeholder fields.
        roleId = Singleton<DataPool>.Instance.acountInfo.rolerId.ToString();
        roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
        professionId = strNoHaveDataZero;
        profession = strNoHaveDataWu;
        gender = strNoHaveDataWu;
        roleLevel = Singleton<DataPool>.Instance.roleInfo.level.ToString();
        myPower = Singleton<DataPool>.Instance.roleInfo.battle_power.ToString();
        vipLevel = Singleton<DataPool>.Instance.roleInfo.vipLv.ToString();

        //"[{\"balanceId\":\"0\",\"balanceName\":\"元宝\",\"balanceNum\":\"12000\"}]"
        JSONClass b1 = new JSONClass();
        // The result is a one-element JSON array whose balancenum is the diamond count, for
        // example 120 gives balancenum "120" and balancename taken from gamemoneyNameStr.
        b1.Add("balanceid", strNoHaveDataZero);
        b1.Add("balancename", gamemoneyNameStr);
        b1.Add("balancenum", Singleton<DataPool>.Instance.roleInfo.diamond.ToString());
        JSONArray bc = new JSONArray();
        bc.Add(b1);
        balance = bc.ToString();

        partyId = Singleton<DataPool>.Instance.roleInfo.union_id.ToString();
        partyName = Singleton<DataPool>.Instance.roleInfo.union_name;
        partyRoleId = Singleton<DataPool>.Instance.roleInfo.union_job.ToString();
        // getGuildJobName gets union_job minus one, so job 1 maps to index 0.
        partyRoleName = Singleton<DataPool>.Instance.getGuildJobName(Singleton<DataPool>.Instance.roleInfo.union_job - 1);

        ////"[{\"roleId\":\"xxx\",\"intimacy\":\"xxx\",\"nexusId\":\"xxx\",\"nexusName\":\"xxx\"}]"

        JSONArray bfc = new JSONArray();
        // Only units with friendState 0 become entries. Each entry carries the friend's ID, with
        // zero and placeholder values for intimacy and relation.
        for (int i = 0; i < mResponse.unit.Count; i++)
        {
            if (mResponse.unit[i].friendState == 0)
            {
                JSONClass b1f = new JSONClass();
                b1f.Add("roleid", mResponse.unit[i].id.ToString());
                b1f.Add("intimacy", strNoHaveDataZero);
                b1f.Add("nexusid", strNoHaveDataZero);
                b1f.Add("nexusname", strNoHaveDataWu);
                bfc.Add(b1f);
            }
        }
        // An empty list is sent as the placeholder text, not as "[]".
        if (bfc.Count <= 0)
        {
            friendlist = strNoHaveDataWu;
        }
        else
        {
            friendlist = bfc.ToString();
        }

        #endregion
        Debug.Log("-- silent -- balance : " + balance);
        Debug.Log("-- silent -- friendlist : " + friendlist);

        // The first argument is the fixed event name "enterServer", followed by 16 positional
        // values in the SDK's order.
        callStaticMethod("doSdkGetUserInfoByCP", new object[17] { 
            "enterServer",
            serverId,
            serverName,
            roleId,
            roleName,
            professionId,
            profession,
            gender,
            roleLevel,
            myPower,
            vipLevel,
            balance,
            partyId,
            partyName,
            partyRoleId,
            partyRoleName,
            friendlist 
        });
    }
}
