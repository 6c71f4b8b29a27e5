/*
 * Routes login, pay, role reporting, logout and exit through the QuickSDK singleton. pay builds an
 * OrderInfo and a GameRoleInfo from PlatformManager.pay_info, DataPool and the selected server,
 * then hands both to QuickSDK.pay. submitExtendData fills a fuller GameRoleInfo and maps the event
 * type to a single SDK call. exitSDK lets the channel show its own exit dialog when it has one;
 * otherwise it asks the player through the game's quit panel first.
 */
using UnityEngine;
using quicksdk;

public class QuickPlatform : AndroidPlatform
{

    static CallBackFunctionWithObject payCallBack;
	
	public override void initSdk() {  
	
	}

	public override void login() {
		QuickSDK.getInstance().login ();
		
	}

    public override void pay()
    {
        // Same cap as the other platforms: ids of 64 characters or more keep only their first 63.
        PlatformManager.pay_info.cpOrderId = GameTools.GetArrStringToString(GameMain.Instance.dataPool.acountInfo.rolerId.ToString(), GameMain.Instance.dataPool.GetServerTime().ToString());
        if (PlatformManager.pay_info.cpOrderId.Length >= 64)
        {
            PlatformManager.pay_info.cpOrderId = PlatformManager.pay_info.cpOrderId.Substring(0, 63);
        }

        OrderInfo _order = new OrderInfo();
        GameRoleInfo roleInfo = new GameRoleInfo();

        _order.goodsID = PlatformManager.pay_info.rechargeId.ToString();
        // Normal purchases other than rechargeId 1 are sold as diamonds. rechargeId 1, and every
        // other pay type, use productName.
        if (PlatformManager.pay_info.type == PAY_TYPE.PAY_NORMAL && PlatformManager.pay_info.rechargeId!=1)
            _order.goodsName = "钻石";    
        else
            _order.goodsName = PlatformManager.pay_info.productName;

        _order.amount = PlatformManager.pay_info.amount;
        // For those diamond purchases, count is ten per unit of amount, rounded by
        // Convert.ToInt32, so amount 6 gives count 60. All other purchases have a count of 1.
        if (PlatformManager.pay_info.type == PAY_TYPE.PAY_NORMAL && PlatformManager.pay_info.rechargeId != 1)
            _order.count = System.Convert.ToInt32(PlatformManager.pay_info.amount * 10);
        else
            _order.count = 1;
       
        _order.cpOrderID = PlatformManager.pay_info.cpOrderId;
        // extrasParams is "serverId,roleId,rechargeId,payTypeNumber", e.g. "3,1001,5,0". This is
        // the same field order SamSungPlatform and XinMaTaiPlatform send.
        _order.extrasParams = (Singleton<SelectServerData>.Instance.curSelectServer.sId).ToString() + "," + (PlatformManager.pay_info.roleId).ToString() + "," + (PlatformManager.pay_info.rechargeId).ToString() + "," + ((int)PlatformManager.pay_info.type).ToString();

        roleInfo.gameRoleBalance = Singleton<DataPool>.Instance.roleInfo.diamond.ToString();
        roleInfo.gameRoleID = GameMain.Instance.dataPool.acountInfo.rolerId.ToString();
        roleInfo.gameRoleLevel = GameMain.Instance.dataPool.roleInfo.level.ToString();
        roleInfo.gameRoleName = GameMain.Instance.dataPool.roleInfo.nickname;
        // A union_id of 0 means the role has no union, so the fixed 无帮派 label is sent instead of
        // union_name.
        roleInfo.partyName = (GameMain.Instance.dataPool.roleInfo.union_id != 0) ? Singleton<DataPool>.Instance.roleInfo.union_name : "无帮派";
        roleInfo.serverID = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        roleInfo.serverName = Singleton<SelectServerData>.Instance.curSelectServer.sName;
        roleInfo.vipLevel = GameMain.Instance.dataPool.roleInfo.vipLv.ToString();
        roleInfo.roleCreateTime = Singleton<DataPool>.Instance.roleCreateTime.ToString();

        QuickSDK.getInstance().pay (_order,roleInfo);
    }
    public override string getSid()
    {
        return string.Empty;
    }

    /// <summary>
    /// Returns the channel type reported by QuickSDK, unchanged.
    /// </summary>
    public int getChannelType()
    {
        return QuickSDK.getInstance().channelType();
    }
    /// <summary>
    /// Builds the full role snapshot on every call, including fields pay does not set. Gender,
    /// profession, party role and friend list are the fixed 无 text, and partyId is union_id, which
    /// is 0 when the role has no union.
    /// </summary>
    public override void submitExtendData(SubmitExtendDataType type)
    {
        GameRoleInfo roleInfo = new GameRoleInfo();
        roleInfo.gameRoleBalance = Singleton<DataPool>.Instance.roleInfo.diamond.ToString();
        roleInfo.gameRoleID = GameMain.Instance.dataPool.acountInfo.rolerId.ToString();
        roleInfo.gameRoleLevel = GameMain.Instance.dataPool.roleInfo.level.ToString();
        roleInfo.gameRoleName = GameMain.Instance.dataPool.roleInfo.nickname;
        roleInfo.partyName = (GameMain.Instance.dataPool.roleInfo.union_id != 0) ? Singleton<DataPool>.Instance.roleInfo.union_name : "无帮派";
        roleInfo.serverID = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        roleInfo.serverName = Singleton<SelectServerData>.Instance.curSelectServer.sName;
        roleInfo.vipLevel = GameMain.Instance.dataPool.roleInfo.vipLv.ToString();
        roleInfo.roleCreateTime = Singleton<DataPool>.Instance.roleCreateTime.ToString();
        roleInfo.gameRoleGender = "无";
        roleInfo.gameRolePower = Singleton<DataPool>.Instance.roleInfo.battle_power.ToString();
        roleInfo.partyId = GameMain.Instance.dataPool.roleInfo.union_id.ToString();
        roleInfo.professionId = "无";
        roleInfo.profession = "无";
        roleInfo.partyRoleId = "无";
        roleInfo.partyRoleName = "无";
        roleInfo.friendlist = "无";
        // Only CreateRole, StartGame and LevelUp reach the SDK. SelectServer and any other value
        // build roleInfo and then do nothing.
        switch (type)
        {
            case SubmitExtendDataType.CreateRole: QuickSDK.getInstance().createRole(roleInfo); break;
            case SubmitExtendDataType.SelectServer:break;


            case SubmitExtendDataType.StartGame:
                QuickSDK.getInstance().enterGame (roleInfo);
                break;
            case SubmitExtendDataType.LevelUp:
            QuickSDK.getInstance().updateRole(roleInfo);
            break;
        }
    }

    public override void logout()
    {
        QuickSDK.getInstance().logout();
    }

    public override void exitSDK()
    {
        // When the channel has its own exit dialog, exit is called at once so the player is not
        // asked twice. Otherwise the game's quit panel asks first, and exit runs only from its
        // confirm callback.
        if (QuickSDK.getInstance().isChannelHasExitDialog())
        {
            QuickSDK.getInstance().exit();
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateQuitConfirmPanel(
            (paramter) =>
            {
                QuickSDK.getInstance().exit();
            },
            null,
            null,
            null);
        }
    }

	
}
