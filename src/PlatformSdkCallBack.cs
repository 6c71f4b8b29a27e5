/*
 * Receives platform SDK callbacks and routes them into the game's login, payment, account-switch
 * and exit flows. It is a QuickSDKListener, registered with QuickSDK only on the Quick platform.
 * It also holds many per-channel handlers that each take one string. A login success writes
 * GameMain.Instance.dataPool.roleModel.token first and then calls LoginCtrl.GS_Request, while most
 * login failures call PlatformManager.login() again. Account switches and logouts either call
 * GameReStart or move GameStateManager to readyLinkPt. Most pay successes funnel into OnPayFinish,
 * but some channels send receipt data to the server instead, and several handlers cast
 * PlatformManager.platform to a concrete platform class or share RoleModel and
 * PlatformManager.pay_info state.
 */
using UnityEngine;
using MiniJSON;
using System.Collections.Generic;
using SimpleJSON;
using quicksdk;
using DG.Tweening;
using Core;

/// <summary>
/// Handlers get either a typed QuickSDK argument (the override methods) or a single string compared
/// against literals. In the switch-based handlers, a value that matches no case passes through with
/// no effect. The if/else login handlers, by contrast, treat any unrecognized value as a token.
/// </summary>
public class PlatformSdkCallBack : QuickSDKListener
{
    #region PublicValue
    /// <summary>
    /// These status strings are compared against incoming messages. The login values are also
    /// reused by OnOPPOLoginResult, OnCoolPadLoginResult, OnCoolPadLoginNewResult and
    /// OnLenovoLoginResult, so changing a value changes what those handlers match.
    /// </summary>
    public const string MI_Login_success = "Login_success";
    public const string MI_Login_fail = "Login_fail";
    public const string MI_Login_cancle = "Login_cancle";
    public const string MI_Logining = "Logining";

    /// <summary>
    /// Pay status values matched by OnMIPayResult, where only MI_Pay_success leads to any action.
    /// </summary>
    public const string MI_Pay_success = "Pay_success";
    public const string MI_Pay_fail = "Pay_fail";
    public const string MI_Pay_cancle = "Pay_cancle";
    public const string MI_Paying = "Paying";
    public const string MI_ExitSDK = "ExitSDK";
    #endregion

    #region PublicFunc
    /// <summary>
    /// Refreshes purchase-related screens after a payment. For each listed panel of the current
    /// scene that is visible, it sends that panel's own state request to the server, so hidden
    /// panels get no request. Most pay-success paths in this class end here, so a new purchasable
    /// panel needs its own visibility check and request added to this method.
    /// </summary>
    public void OnPayFinish()
    {
        //经典商城增加礼包购买后刷新界面
        //1414
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift].isVisable)
        {
            GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();
        }
        //1419
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
        {
            GGameMsgProcess.GetInstance().SendGetGrowUpFundStatesPacket();
        }
        //1420
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
        {
            GGameMsgProcess.GetInstance().SendGetLuckPackageStatusPacket();
        }
        // Sent on every call, between the panel checks, so it goes out even when none of the
        // listed panels is open.
        GetVIPFirstPacket packet = new GetVIPFirstPacket();
        GameMain.Instance.Send(packet);
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel].isVisable)
        {
            GGameMsgProcess.GetInstance()
                .SendGetActSingleRecharge();
        }
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel].isVisable)
        {
            GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();
        }
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel].isVisable)
        {
            GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
        }
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable) {
            GGameMsgProcess.GetInstance().SendGetWeekMonthCardState();
        }
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable) {
            GGameMsgProcess.GetInstance().SendRechargeGiftMessage();
        }
    }
    #endregion

    #region QuickSDK
    // Use this for initialization
    void Start()
    {
        // The listener is set only when platform_type is PLATFORM_QUICK, so on other platforms
        // this component is not registered with QuickSDK.
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_QUICK)
        {
            QuickSDK.getInstance().setListener(this);
        }
    }

    public void onInitSucc()
    {
    }

    public void onInitFailed(string msg)
    {
    }

    /// <summary>
    /// Uses the raw sid as the whole token, unlike the override onLoginSuccess, which builds a
    /// comma-separated token.
    /// </summary>
    public void onLoginSucc(string sid)
    {
        JNDebugger.Debugger.Log("login succeeded");
        GameMain.Instance.dataPool.roleModel.token = sid;
        Singleton<LoginCtrl>.Instance.GS_Request();
    }

    /// <summary>
    /// Failure only reopens the platform login, so each failed attempt prompts again.
    /// </summary>
    public void onLoginFailed(string msg)
    {
        PlatformManager.login();
    }

    public void onLogoutSucc()
    {
    }

    public void onLogoutFailed(string msg)
    {
    }

    /// <summary>
    /// Quits the Unity application directly, whereas the override onExitSuccess hands exit to
    /// QuickSDK.exitGame instead.
    /// </summary>
    public void onExitSucc()
    {
        Application.Quit();
    }

    public void onExitCanceled(string msg)
    {
    }

    /// <summary>
    /// Order creation, not a payment result, is what triggers the panel refresh in this callback.
    /// </summary>
    public void onCreateOrderSucc(string orderInfo)
    {
        OnPayFinish();
    }

    public void onPayUserExit(string orderInfo)
    {
    }

    public override void onInitSuccess()
    {
    }

    public override void onInitFailed(ErrorMsg errMsg)
    {
    }

    public override void onLoginSuccess(UserInfo userInfo)
    {
        // The as-cast requires PlatformManager.platform to be a QuickPlatform; otherwise it yields
        // null and calling getChannelType throws.
        int channelType = (PlatformManager.platform as QuickPlatform).getChannelType();
        Debug.Log("login success : " + userInfo.uid + "   " + userInfo.userName + "    " + channelType);
        // The array lists the QuickSDK token, the uid and the channel type, with "," between them.
        // For example, uid "42" and channel type 7 give {token, ",", "42", ",", "7"}.
        GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(new string[] { userInfo.token, ",", userInfo.uid, ",", channelType.ToString() });
        Singleton<LoginCtrl>.Instance.GS_Request();
    }

    public override void onLoginFailed(ErrorMsg errMsg)
    {
        PlatformManager.login();
    }

    /// <summary>
    /// Account switch and logout both call GameReStart rather than re-requesting the server login
    /// with a new token.
    /// </summary>
    public override void onSwitchAccountSuccess(UserInfo userInfo)
    {
        GameMain.Instance.GameReStart();
    }

    public override void onLogoutSuccess()
    {
        GameMain.Instance.GameReStart();
    }
    //SDK回调支付成功
    //支付完成
    public override void onPaySuccess(PayResult payResult)
    {
        OnPayFinish();
    }

    public override void onPayCancel(PayResult payResult)
    {
    }

    public override void onPayFailed(PayResult payResult)
    {
    }

    /// <summary>
    /// Unlike onExitSucc, the exit is delegated to QuickSDK.exitGame rather than calling
    /// Application.Quit.
    /// </summary>
    public override void onExitSuccess()
    {
        QuickSDK.getInstance().exitGame();
    }
    #endregion
    #region platform SDK
    #region GQJB
    /// <summary>
    /// The token comes from PlatformManager.getSid(); msg is not read.
    /// </summary>
    private void OnGQJBLoginSuccess(string msg)
    {
        GameMain.Instance.dataPool.roleModel.token = PlatformManager.getSid();
        Singleton<LoginCtrl>.Instance.GS_Request();
    }

    private void OnGQJBlogout(string msg)
    {

    }

    private void OnGQJBPaySuccess(string msg)
    {
        OnPayFinish();
    }
    #endregion
    #region SamSung
    private void OnSamSungLoginSuccess(string msg)
    {
        // For msg "abc", the array passed is {"abc", ",0"}.
        msg = GameTools.GetArrStringToString(new string[] { msg, ",0"});
        // PlatformManager.platform must be a XinMaTaiPlatform, or the as-cast yields null and
        // reading loginType throws. BindingFB sends the result with code 2 and BindingGoogle with
        // code 1. Any other login type appends it to the token already in roleModel, so that
        // earlier part must already be stored before this runs.
        if ((PlatformManager.platform as XinMaTaiPlatform).loginType == XinMaTaiPlatform.LoginType.BindingFB)
        {
            GGameMsgProcess.GetInstance().SendBindingGoogleOrFBPacket(2, msg);
        }
        else if ((PlatformManager.platform as XinMaTaiPlatform).loginType == XinMaTaiPlatform.LoginType.BindingGoogle)
        {
            GGameMsgProcess.GetInstance().SendBindingGoogleOrFBPacket(1, msg);
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = GameMain.Instance.dataPool.roleModel.token + msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    /// <summary>
    /// Only shows a tip; unlike most channels, it does not call PlatformManager.login() again.
    /// </summary>
    private void OnSamSungLoginFail(string msg)
    {
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetGameStartText(77), 0, false);
    }

    private void OnSamSungPurchased(string msg)
    {
        // Forwards the raw purchase payload to the server rather than calling OnPayFinish. The
        // panel refresh for this channel is driven separately by OnSamSungPayResult's pay_success
        // case.
        GGameMsgProcess.GetInstance().SendSamSungRechargeEntry(msg);
    }

    private void OnSumSungConsumePurchasedItemsResult(string msg)
    {
        // Both results are matched, but neither triggers any action.
        switch (msg)
        {
            case "ConsumePurchasedItems_success":
                {
                    break;
                }
            case "ConsumePurchasedItems_fail":
                {
                    break;
                }
        }
    }

    private void OnSamSungPayResult(string msg)
    {
        // Only pay_success refreshes panels. The cases compare exact strings, so the sender's
        // spelling must match these literals.
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
            case "pay_no_konw_result":
                {
                    break;
                }
        }
    }
    #endregion
    #region MI
    private void OnMILoginResult(string msg)
    {
        // On success, the token is the uid, then ",", then the sid, both taken from
        // PlatformManager rather than from msg. Failure retries login, while cancel and
        // in-progress states do nothing.
        switch (msg)
        {
            case MI_Login_success:
                {
                    GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(new string[] { PlatformManager.getUid().ToString(), ",", PlatformManager.getSid() });
                    Singleton<LoginCtrl>.Instance.GS_Request();
                    break;
                }
            case MI_Login_fail:
                {
                    PlatformManager.login();
                    break;
                }
            case MI_Login_cancle:
                {
                    break;
                }
            case MI_Logining:
                {
                    break;
                }
        }
    }

    private void OnMIPayResult(string msg)
    {
        switch (msg)
        {
            case MI_Pay_success:
                {
                    OnPayFinish();
                    break;
                }
            case MI_Pay_fail:
                {
                    break;
                }
            case MI_Pay_cancle:
                {
                    break;
                }
            case MI_Paying:
                {
                    break;
                }
        }
    }

    private void OnMIExitSDK(string msg)
    {
        // Any message quits; its content is not inspected.
        Application.Quit();
    }
    #endregion
    #region U8
    public void OnInitSuc()
    {
    }

    public void OnLoginSuc(string jsonData)
    {
        // Takes one of three paths. Unparseable input is logged and dropped, a failed result
        // retries the platform login, and a success builds the token from userID and token.
        Debug.Log("The data parse login." + jsonData);
        U8LoginResult loginResult = parseLoginResult(jsonData);
        if (loginResult == null)
        {
            Debug.LogError("The data parse error." + jsonData);
            return;
        }
        if (loginResult.isSuc)
        {
            // A switch-account success adds a trailing ",0", sets PlatformManager.isSwitchLogin
            // and moves GameStateManager to readyLinkPt instead of calling GS_Request. For userID
            // "7" and token "t", the array is {"7", ",", "t", ",0"} here and {"7", ",", "t"} in
            // the branch below.
            if (loginResult.isSwitchAccount)
            {
                GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(new string[] { loginResult.userID, ",", loginResult.token, ",0" });
                PlatformManager.isSwitchLogin = true;

                Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkPt);
            }
            else
            {
                GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(new string[] { loginResult.userID, ",", loginResult.token });
                Singleton<LoginCtrl>.Instance.GS_Request();


            }
        }
        else
        {
            PlatformManager.login();
        }
    }

    public void OnLoginSucIos(string str)
    {
        // The argument is used as the token unchanged. With no failure branch, any string reaching
        // here starts a server login.
        Debug.Log("The data parse login.");

        //操作1，获取到token，上报服务器验证
        GameMain.Instance.dataPool.roleModel.token = str;
        Singleton<LoginCtrl>.Instance.GS_Request();
    }

    public void CallGetUserID(string str)
    {
        // Only stores the id on PlatformManager.platfom_fenrato_userId; no login step is started.
        PlatformManager.platfom_fenrato_userId = str;
    }

    public void OnSwitchLogin()
    {
        // Switch-login and logout both hand control to GameStateManager's readyLinkPt state,
        // rather than calling GameReStart as the QuickSDK overrides do.
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkPt);
    }

    public void OnLogout()
    {
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkPt);
    }

    public void OnPaySuc(string jsonData)
    {
        // jsonData is not parsed, so any call counts as a completed payment.
        OnPayFinish();
    }

    private U8LoginResult parseLoginResult(string str)
    {
        // Deserializes with MiniJSON and copies each known key into a new U8LoginResult. A key
        // that is absent leaves that field as U8LoginResult initializes it. The method returns
        // null only when Json.Deserialize returns null, and OnLoginSuc treats that as a parse
        // error.
        object temp = Json.Deserialize(str);
        if (temp != null)
        {
            Dictionary<string, object> TmpData = temp as Dictionary<string, object>;

            U8LoginResult result = new U8LoginResult();
            if (TmpData.ContainsKey("isSuc"))
            {
                // The value goes through ToString and bool.Parse, which accepts "True" or "true"
                // in any case. A value such as "1" makes bool.Parse throw a FormatException.
                result.isSuc = bool.Parse(TmpData["isSuc"].ToString());
            }
            if (TmpData.ContainsKey("isSwitchAccount"))
            {
                result.isSwitchAccount = bool.Parse(TmpData["isSwitchAccount"].ToString());
            }
            if (TmpData.ContainsKey("userID"))
            {
                result.userID = TmpData["userID"].ToString();
            }
            if (TmpData.ContainsKey("sdkUserID"))
            {
                result.sdkUserID = TmpData["sdkUserID"].ToString();
            }
            if (TmpData.ContainsKey("username"))
            {
                result.username = TmpData["username"].ToString();
            }
            if (TmpData.ContainsKey("sdkUsername"))
            {
                result.sdkUsername = TmpData["sdkUsername"].ToString();
            }
            if (TmpData.ContainsKey("token"))
            {
                result.token = TmpData["token"].ToString();
            }
            return result;
        }
        return null;
    }
    #endregion
    #region YiJie
    /// <summary>
    /// 初始化异界回调
    /// </summary>
    /// <param name="result">回调参数</param>
    public void OnYijieInitResult(string result)
    {
    }

    /// <summary>
    /// 登录异界回调
    /// </summary>
    /// <param name="result">回调参数</param>
    public void OnYijieLoginResult(string result)
    {
        // Reads the "result" field: "0" restarts the game, "1" is success, "2" retries the
        // platform login, and any other value is ignored.
        Debug.Log("------------loginResult=" + result);
        SFJSONObject loginResult = new SFJSONObject(result);

        //获得返回值
        string res = (string)loginResult.get("result");

        if ("0" == res)
        {//重启游戏
            GameMain.Instance.GameReStart();
        }
        else if ("1" == res)
        {//成功
            SFJSONObject userInfo = (SFJSONObject)loginResult.get("userinfo");
            // A missing userinfo object leaves the success case with no action.
            if (userInfo != null)
            {
                // A stored r2Uid that is non-empty and differs from channeluserid counts as a
                // different account, so the new id is stored and the game restarts. Otherwise the
                // id is stored and the token is built from channelid, productcode, channeluserid
                // and token, in that order. For example, stored "A" with incoming "B" restarts,
                // while stored null or empty logs in.
                if (Singleton<RoleModel>.Instance.r2Uid != null && Singleton<RoleModel>.Instance.r2Uid != string.Empty && Singleton<RoleModel>.Instance.r2Uid != (string)userInfo.get("channeluserid"))
                {
                    Singleton<RoleModel>.Instance.r2Uid = (string)userInfo.get("channeluserid");
                    GameMain.Instance.GameReStart();
                }
                else
                {
                    Singleton<RoleModel>.Instance.r2Uid = (string)userInfo.get("channeluserid");
                    string channelid = (string)userInfo.get("channelid");
                    string r2Uid = (string)userInfo.get("channeluserid");
                    string sign = (string)userInfo.get("token");
                    string codeid = (string)userInfo.get("productcode");
                    GameMain.Instance.dataPool.roleModel.token =
                        GameTools.GetArrStringToString(new string[] { channelid, ",", codeid, ",", r2Uid, ",", sign, });
                    Singleton<LoginCtrl>.Instance.GS_Request();
                }
            }
        }
        else if ("2" == res)
        {//失败
            PlatformManager.login();
        }
    }

    /// <summary>
    /// 支付异界回调
    /// </summary>
    /// <param name="result">回调参数</param>
    public void OnYijiePayResult(string result)
    {
        Debug.Log("------------PayResult=" + result);
        SFJSONObject payResult = new SFJSONObject(result);
        //获得返回值
        string res = (string)payResult.get("result");

        // Here "0" is the success code, whereas OnYijieLoginResult uses "1" for success; only "0"
        // leads to OnPayFinish.
        if ("0" == res)
        {//支付成功
            OnPayFinish();
        }
        else if ("1" == res)
        {//支付失败

        }
        else if ("2" == res)
        {//取消支付

        }
    }

    /// <summary>
    /// 退出异界回调
    /// </summary>
    /// <param name="result">回调参数</param>
    private void OnYijieExitResult(string result)
    {
        Debug.Log("------------ExitResult=" + result);
        // "0" quits only when data is "true", and "false" does nothing. data is fetched for every
        // result, but Equals is called on it only under "0", so it must be present in that case.
        SFJSONObject exitResult = new SFJSONObject(result);
        //获得返回值
        string res = (string)exitResult.get("result");
        //如果游戏已经接入SDK内的退出界面返回值为0
        //首先判断返回结果是否为0 
        string data = (string)exitResult.get("data");
        if ("0" == res)
        {
            if (data.Equals("true"))
            {
                Application.Quit();
            }
            else if (data.Equals("false"))
            {
            }
        }//如果游戏尚未接入异界SDK的退出界面，则返回值为1
        else if ("1" == res)
        {//此处弹窗显示是否退出
            // The game's own quit confirmation is shown. Its confirm delegate submits ExitGame
            // extend data first and then quits.
            Singleton<SceneMgr>.Instance.CreateQuitConfirmPanel(
                delegate(object o)
                {
                    PlatformManager.submitExtendData(SubmitExtendDataType.ExitGame);
                    Application.Quit();
                },
                null,
                null,
                null);
        }
    }
    #endregion
    #region TX
    public void OnTencentLoginResult(string result)
    {
            // Only Login_Success starts a server login, using the login record's platform, openid
            // and access token with "," between them, and sets isAuthorize. Login_Fail and
            // Login_TokenInvalid clear isAuthorize, and WX_NotInstall shows tip 2205. Every other
            // listed status does nothing.
            switch (result)
            {
            case "Login_Success":
                    {
                        LoginRecord record = (PlatformManager.platform as TencentPlatform).getLoginRecord();
                        // The debug line logs only the platform and openid pieces, not the access
                        // token that goes into the stored token.
                        Debug.Log("token : " + GameTools.GetArrStringToString(new string[] { record.platform, ",", record.openid }));
                        GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(new string[] { record.platform, ",", record.openid, ",", record.accessToken });
                        (PlatformManager.platform as TencentPlatform).isAuthorize = true;
                        Singleton<LoginCtrl>.Instance.GS_Request();
                        break;
                    }
            case "Login_Cancel":
                {
                        break;
                    }
            case "Login_Fail":
                {
                        (PlatformManager.platform as TencentPlatform).isAuthorize = false;
                        break;
                    }
            case "Net_Work_Error":
                {
                        break;
                    }
            case "QQ_NotInstall":
                {
                        break;
                    }
            case "QQ_NotSupportApi":
                {
                        break;
                    }
            case "WX_NotInstall":
                {
                    GameTools.CreateTip(2205);
                        break;
                    }
            case "WX_NotSupportApi":
                {
                        break;
                    }
            case "WX_UserCancel":
                {
                        break;
                    }
            case "WX_UserDeny":
                {
                        break;
                    }
            case "WX_LoginFail":
                {
                        break;
                    }
            case "Login_TokenInvalid":
                {
                        (PlatformManager.platform as TencentPlatform).isAuthorize = false;
                        break;
                    }
            case "Login_NotRegisterRealName":
                {
                        break;
                    }
            }
        }

    public void OnTencentPayResoult(string result)
    {
        // Only PAYSTATE_PAYSUCC acts. Instead of calling OnPayFinish, it sends a recharge packet
        // built from the login record's credentials to the server. The other states do nothing.
        Debug.Log("------------PayResult=" + result);
        JSONNode json = JSON.Parse(result);
        string nishu = json["resoult"];

        if ("PAYSTATE_PAYSUCC" == nishu)
        {//支付成功
            LoginRecord record = (PlatformManager.platform as TencentPlatform).getLoginRecord();
            string midasParameter = json["ysdkExtInfo"];
            // ysdkExtInfo must hold at least two comma-separated integers, read as entry_id and
            // then payment_act_id. For "12,3", entry_id is 12 and payment_act_id is 3. A
            // non-numeric part makes int.Parse throw.
            string[] array = midasParameter.Split(',');
            string platform = record.platform;
            int entry_id = int.Parse(array[0]);
            int payment_act_id = int.Parse(array[1]);
            string openId = record.openid;
            // record.platform must parse as an int. A value of 0 selects payToken as openKey and
            // any other value selects accessToken, so "0" gives payToken and "1" gives
            // accessToken.
            string openKey = int.Parse(record.platform) == 0 ? record.payToken : record.accessToken;
            string pf = record.pf;
            string pfKey = record.pf_key;
            Debug.Log("platform : " + platform +"   openId : " + openId +"   pf : " + pf+"  entry_id : " + entry_id+"   payment_act_id : " + payment_act_id);
            GGameMsgProcess.GetInstance().SendQQRechargePacket(platform, entry_id, payment_act_id, openId, openKey, pf, pfKey);
        }
        else if ("PAYSTATE_PAYCANCEL" == nishu)
        {//用取消支付
        }
        else if ("PAYSTATE_PAYUNKOWN" == nishu)
        {//支付结果未知（有可能已支付成功，请查询余额确认）
        }
    }
    #endregion
    #region R2
    public void R2IOSLoginSuccess(string msg)
    {
        // msg is split on "," and needs at least four fields. Field 0 becomes r2Uid, and field 3
        // equal to "1" sets bindFacebook, while any other value clears it. The unsplit msg becomes
        // the token, so "a,b,c,1" sets r2Uid "a", bindFacebook true, and token "a,b,c,1".
        string[] array = msg.Split(',');
        long roleId = GameMain.Instance.dataPool.acountInfo.rolerId;
        Singleton<RoleModel>.Instance.r2Uid = array[0];
        Singleton<RoleModel>.Instance.bindFacebook = array[3] == "1" ? true : false;
        Debug.Log("token : " + GameTools.GetArrStringToString(new string[] { array[0], ",", array[1] }));
        GameMain.Instance.dataPool.roleModel.token = msg;
        Singleton<LoginCtrl>.Instance.GS_Request();
    }

    public void OnR2LoginResoult(string result)
    {
        // Only a login_resoult of SUCCESS is handled; other states are dropped without retrying
        // login. The token lists r2Uid, timestamp and sign with "," between them, and fb is read
        // as a bool.
        JSONNode json = JSON.Parse(result);
        string state = json["login_resoult"];
        if (state == "SUCCESS")
        {
            Singleton<RoleModel>.Instance.r2Uid = json["r2Uid"];
            Singleton<RoleModel>.Instance.bindFacebook = json["fb"].AsBool;
            Debug.Log("token : " + GameTools.GetArrStringToString(new string[] { json["r2Uid"], ",", json["timestamp"] }));
            GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(new string[] { json["r2Uid"], ",", json["timestamp"], ",", json["sign"], });
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    public void OnGooglePaySuccess(string result)
    {
        OnPayFinish();
    }

    public void OnR2SwitchAccount(string result)
    {
        // SwitchAccountNoBind shows tip 3197 and leaves the session as it is; any other result
        // restarts the game.
        if ("SwitchAccountNoBind" == result){
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3197), 0, false);
        }else{
            GameMain.Instance.GameReStart();
        }
    }

    public void OnR2BindFacebook(string result)
    {
        // Only the exact, case-sensitive string "Success" sets bindFacebook; any other result
        // leaves it unchanged.
        if ("Success".Equals(result))
        {
            Singleton<RoleModel>.Instance.bindFacebook = true;
        }
    }

    public void OnR2UnBindFacebook(string result)
    {
        switch (result)
        {
            case "Success":
                {
                    Singleton<RoleModel>.Instance.bindFacebook = false;
                    break;
                }
            case "Error":
                {
                    break;
                }
            case "Cancel":
                {
                    break;
                }
        }
    }

    public void OnR2CopyTextToClipboard(string result)
    {
        // Shows the same tip whatever the result value is.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3232), 0, false);
    }
    #endregion
    #region OPPO
    private void OnOPPOLoginResult(string msg)
    {
        // On success, no server login is started in this method. OnOPPOGetSid is the handler in
        // this region that sets the token from its argument and calls GS_Request.
        switch (msg)
        {
            case MI_Login_success:
                {
                    string strContent = PlatformManager.getSid();
                    break;
                }
            case MI_Login_fail:
                {
                    PlatformManager.login();
                    break;
                }
        }
    }

    private void OnOPPOGetSid(string strContent)
    {
        GameMain.Instance.dataPool.roleModel.token = strContent;
        Singleton<LoginCtrl>.Instance.GS_Request();
    }

    private void OnOPPOPayResult(string msg)
    {
        // Only pay_success refreshes panels; pay_fail and pay_canel are matched and ignored.
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }

    private void OnOPPOExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion
    #region VIVO
    private void OnVIVOLoginResult(string msg)
    {
        // Success uses getSid() as the token. LOGIN_CANCLE retries login, so a cancel reopens the
        // login prompt, and LOGIN_LOGOUT is ignored.
        switch (msg)
        {
            case "LOGIN_SUCCESS":
                {
                    GameMain.Instance.dataPool.roleModel.token = PlatformManager.getSid();
                    Singleton<LoginCtrl>.Instance.GS_Request();
                    break;
                }
            case "LOGIN_CANCLE":
                {
                    PlatformManager.login();
                    break;
                }
            case "LOGIN_LOGOUT":
                {
                    break;
                }
        }
    }

    private void OnVIVOPayResult(string msg)
    {
        // Only PAY_SUCCESS refreshes panels. INIT_FAIL and TIME_OUT arrive through this same
        // handler and are ignored.
        switch (msg)
        {
            case "PAY_SUCCESS":
                {
                    OnPayFinish();
                    break;
                }
            case "PAY_CANCLE":
                {
                    break;
                }
            case "INIT_FAIL":
                {
                    break;
                }
            case "TIME_OUT":
                {
                    break;
                }
        }
    }

    private void OnVIVOExitResult(string msg)
    {
        // EXIT_SUCCESS quits; EXIT_FAIL only logs, and the game keeps running.
        switch (msg)
        {
            case "EXIT_SUCCESS":
                {
                    Debug.Log("quit");
                    Application.Quit();
                    break;
                }
            case "EXIT_FAIL":
                {
                    Debug.Log("cancle");
                    break;
                }
        }
    }
    #endregion
    #region COOLPAD
    private void OnCoolPadLoginResult(string msg)
    {
        // Login_fail and Login_cancle both retry login. Any other string, not only a success
        // marker, is taken as the token and sent with GS_Request.
        if (msg.Equals(PlatformSdkCallBack.MI_Login_fail))
        {
            PlatformManager.login();
        }
        else if (msg.Equals(PlatformSdkCallBack.MI_Login_cancle))
        {
            PlatformManager.login();
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void OnCoolPadLoginNewResult(string msg)
    {
        // Any value other than Login_fail or Login_cancle restarts the game; the value itself is
        // not stored.
        if (msg.Equals(PlatformSdkCallBack.MI_Login_fail))
        {

        }
        else if (msg.Equals(PlatformSdkCallBack.MI_Login_cancle))
        {
            
        }
        else
        {

        GameMain.Instance.GameReStart();
        }
    }

    private void OnCoolPadPayResult(string msg)
    {
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }

    private void OnCoolPadExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion
    #region Lenovo
    private void OnLenovoLoginResult(string msg)
    {
        // Only Login_fail is checked, so Login_cancle or any other value becomes the token.
        if (msg.Equals(MI_Login_fail))
        {
            PlatformManager.login();
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void OnLenovoPayResult(string msg)
    {
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }

    private void OnLenovoExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion
    #region HUAWEI
    /// <summary>
    /// Both init results are only logged.
    /// </summary>
    public void onHuaweiInitSucc(string msg)
    {
        Debug.Log("-- silent -- huawei init -- " + msg);
    }

    public void onHuaweiInitFailed(string msg)
    {
        Debug.Log("-- silent -- huawei init -- " + msg);
    }

    private void OnHuaweiLoginResult(string msg)
    {
        // Login_SwitchAccount calls PlatformManager.login() and then GameReStart, in that order.
        // Any value other than the two markers becomes the token.
        if (msg.Equals("Login_Fail"))
        {
            PlatformManager.login();
        }
        else if (msg.Equals("Login_SwitchAccount"))
        {
            PlatformManager.login();
            GameMain.Instance.GameReStart();
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void OnHuaweiPayResult(string msg)
    {
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }
    private void OnHuaweiCheckUpdateResult(string msg)
    {
        // Both update results are matched, but neither triggers any action.
        switch (msg)
        {
            case "checkUpdate_success":
                {
                    break;
                }
            case "checkUpdate_fail":
                {
                    break;
                }
        }
    }
    private void OnHuaweiAddPlayerInfoResult(string msg)
    {
        // Both player-info results are matched, but neither triggers any action.
        switch (msg)
        {
            case "addPlayerInfo_success":
                {
                    break;
                }
            case "addPlayerInfo_fail":
                {
                    break;
                }
        }
    }

    private void OnHuaweiExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion
    #region 360
    public void On360Init(string msg)
    {
        Debug.Log("-- silent -- 360 init -- " + msg);
        // After logging, both init results are matched with no further action.
        switch (msg)
        {
            case "init_success":
                {
                    break;
                }
            case "init_fail":
                {
                    break;
                }
        }
    }

    private void On360LoginResult(string msg)
    {
        // Follows the token-as-message pattern: only Login_Fail retries, and any other string is
        // the token.
        if (msg.Equals("Login_Fail"))
        {
            PlatformManager.login();
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void On360SwitchAccount(string msg)
    {
        // The account switch restarts the game whatever msg contains.
        GameMain.Instance.GameReStart();
    }

    private void On360PayResult(string msg)
    {
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }

    private void On360ExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion
    #region JInli
    public void OnJinliInit(string msg)
    {

    }

    private void OnJinliLoginResult(string msg)
    {
        if (msg.Equals("Login_Fail"))
        {
            PlatformManager.login();
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void OnJinliGetUserId(string msg)
    {
        // UserId_Fail retries the whole login. Otherwise, the id is kept in
        // PlatformManager.pay_info.userId alongside the other payment data.
        if (msg.Equals("UserId_Fail"))
        {
            PlatformManager.login();
        }
        else
        {
            PlatformManager.pay_info.userId = msg;
        }
    }

    private void OnJinliPayResult(string msg)
    {
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }

    private void OnJinliExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion
    #region Meizu
    public void OnMeizuInit(string msg)
    {

    }

    private void OnMeizuLoginResult(string msg)
    {
        if (msg.Equals("Login_Fail"))
        {
            PlatformManager.login();
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void OnMeizuGetUserId(string msg)
    {
        // Same handling as OnJinliGetUserId: a failure retries login, and any other value is
        // stored in pay_info.userId.
        if (msg.Equals("UserId_Fail"))
        {
            PlatformManager.login();
        }
        else
        {
            PlatformManager.pay_info.userId = msg;
        }
    }

    private void OnMeizuPayResult(string msg)
    {
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }

    private void OnMeizuExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion
    #region Baidu
    public void OnBaiduInit(string msg)
    {

    }

    private void OnBaiduLoginResult(string msg)
    {
        if (msg.Equals("Login_Fail"))
        {
            PlatformManager.login();
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void OnBaiduSwitchAccount(string msg)
    {
        GameMain.Instance.GameReStart();
    }

    /// <summary>
    /// Same handling as OnJinliGetUserId.
    /// </summary>
    private void OnBaiduGetUserId(string msg)
    {
        if (msg.Equals("UserId_Fail"))
        {
            PlatformManager.login();
        }
        else
        {
            PlatformManager.pay_info.userId = msg;
        }
    }

    private void OnBaiduPayResult(string msg)
    {
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
        }
    }

    private void OnBaiduExitSDK(string msg)
    {
        Application.Quit();
    }
    #endregion 
    #region RENLEVEL
    /// <summary>
    /// Same steps as OnSamSungLoginSuccess. It requires the XinMaTaiPlatform cast, uses code 2 for
    /// BindingFB and 1 for BindingGoogle, and appends to the existing token on a plain login.
    /// </summary>
    private void OnRENLEVELLoginSuccess(string msg)
    {
        msg = GameTools.GetArrStringToString(new string[] { msg, ",0" });
        if ((PlatformManager.platform as XinMaTaiPlatform).loginType == XinMaTaiPlatform.LoginType.BindingFB)
        {
            GGameMsgProcess.GetInstance().SendBindingGoogleOrFBPacket(2, msg);
        }
        else if ((PlatformManager.platform as XinMaTaiPlatform).loginType == XinMaTaiPlatform.LoginType.BindingGoogle)
        {
            GGameMsgProcess.GetInstance().SendBindingGoogleOrFBPacket(1, msg);
        }
        else
        {
            GameMain.Instance.dataPool.roleModel.token = GameMain.Instance.dataPool.roleModel.token + msg;
            Singleton<LoginCtrl>.Instance.GS_Request();
        }
    }

    private void OnRENLEVELLoginFail(string msg)
    {
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetGameStartText(77), 0, false);
    }

    private void OnRENLEVELPayResult(string msg)
    {
        // Split on "_z_" with empty pieces removed. Field 0 is the pay type and field 1 the
        // result, so at least two pieces are required. Because empty pieces are removed, an empty
        // field shifts every later index.
        string[] array = msg.Split(new string[] { "_z_" }, System.StringSplitOptions.RemoveEmptyEntries); ;
        string payType = array[0];
        string result = array[1];
        Debug.Log(msg);
        Debug.Log(array[0]);
        Debug.Log(array[1]);
        if (result == "Result_Success")
        {
            //支付成功
            if (payType == "mol_pay")
            {
                OnPayFinish();
            }
            else if (payType == "google_pay")
            {
                // google_pay success needs four pieces. For
                // "google_pay_z_Result_Success_z_O1_z_{}", the array is {"google_pay",
                // "Result_Success", "O1", "{}"}, and "O1" and "{}" are sent with pay_info.amount.
                // mol_pay success calls OnPayFinish directly instead.
                string orderId = array[2];
                string jsonpurchase = array[3];
                GGameMsgProcess.GetInstance().SendRENLEVELGooglePlayPayInfoRequestPacket(orderId, jsonpurchase, PlatformManager.pay_info.amount.ToString());
            }
            // The AppsFlyer purchase event is tracked for any successful pay type when the
            // platform's payType is Dollar. It reports pay_info.amount as USD revenue with
            // quantity 1.
            if ((PlatformManager.platform as XinMaTaiPlatform).payType == XinMaTaiPlatform.PayType.Dollar)
            {
                Dictionary<string, string> eventValue = new Dictionary<string, string>();
                eventValue.Add("af_currency", "USD");
                eventValue.Add("af_revenue", PlatformManager.pay_info.amount.ToString());
                eventValue.Add("af_quantity", "1");
                AppsFlyer.trackRichEvent("af_purchase", eventValue);
            }
        }
        else
        {
            // Any failure that is neither Result_TimeOut nor Result_Fail is shown as a user
            // cancel.
            if (result == "Result_TimeOut")
            {
                Singleton<SceneMgr>.Instance.CreateTip("time out", 0, false);
            }
            else if (result == "Result_Fail")
            {
                Singleton<SceneMgr>.Instance.CreateTip("pay fail", 0, false);
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip("user cancel", 0, false);
            }
        }
    }
    #endregion
    #region MHR
    private void OnManHuaRenLoginResult(string msg)
    {
        // Unlike the other channels, the token is kept on the ManHuaRenPlatform instance rather
        // than in roleModel, and no GS_Request is made here. Failure calls RefreshInitAndLogin
        // rather than PlatformManager.login().
        if (msg.Equals("Login_Fail"))
        {
            (PlatformManager.platform as ManHuaRenPlatform).RefreshInitAndLogin();
        }
        else
        {
            (PlatformManager.platform as ManHuaRenPlatform).token = msg;
        }
    }

    private void OnManHuaRenPayResultCallBack(string msg)
    {
        //这个数据需要发到服务器验证然后返回支付结果
        int act_id = (int)PlatformManager.pay_info.type;
        // The activity id comes from pay_info.type cast to int and the entry id from
        // pay_info.rechargeId, so pay_info must already describe the current purchase when this
        // arrives. channel, buyerId and proxyType from the JSON are stored on the platform object,
        // and channel and buyerId are sent to the server with both ids.
        int entry_id = PlatformManager.pay_info.rechargeId;
        JSONNode json = JSON.Parse(msg);
        (PlatformManager.platform as ManHuaRenPlatform).channel = json["channel"];
        (PlatformManager.platform as ManHuaRenPlatform).buyer_id = json["buyerId"];
        (PlatformManager.platform as ManHuaRenPlatform).proxyType = json["proxyType"].AsInt;
        Debug.Log("-- silent -- OnManHuaRenPayResultCallBack -- act_id = " + act_id + " -- entry_id = " + entry_id + " -- msg = " + msg);
        GGameMsgProcess.GetInstance().SendMHRRechargeEntry(act_id, entry_id, json["channel"], json["buyerId"]);
    }

    private void OnManHuaRenPayResult(string msg)
    {
        Debug.Log("-- silent -- OnManHuaRenPayResult -- msg = " + msg);
        // After logging, only pay_success counts as completion; the other results are matched and
        // ignored.
        switch (msg)
        {
            case "pay_success":
                {
                    OnPayFinish();
                    break;
                }
            case "pay_fail":
                {
                    break;
                }
            case "pay_canel":
                {
                    break;
                }
            case "pay_no_konw_result":
                {
                    break;
                }
        }
    }

    private void OnManHuaRenExitSDK(string msg)
    {
        // Only the exact string "Success" quits; any other value keeps the game running.
        if (msg.Equals("Success"))
        {
            Application.Quit();
        }
    }
    #endregion
    #region NotifyFC
    public void OnNotifyInitResult(string msg)
    {
        // Success is matched with no action, and any other result is ignored.
        switch (msg)
        {
            case "Success":
                {
                    break;
                }
        }
    }

    public void OnNotifySendNotifyResult(string msg)
    {
        // As in OnNotifyInitResult, Success is matched with no action.
        switch (msg)
        {
            case "Success":
                {
                    break;
                }
        }
    }
    #endregion
    #endregion
}
