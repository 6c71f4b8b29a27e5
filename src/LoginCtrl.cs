/*
 * Runs the account flow as a chain of HTTP coroutines started on GameMain: registration with an
 * activation code, then platform login, then fetching the game-server list, after which the player
 * picks a server and AskLogin hands off to the game-server connection state. Each stage's entry
 * method sets NetworkManager.isWaiting, and the handler that ends the stage clears it. Failures
 * become tips through SceneMgr, and progress past the server list is signalled by Messenger
 * broadcasts. Name, password, token and last chosen server id are kept in GameMain's data pool
 * between stages.
 */
using System;
using com.torlebex.xxjn.proto;

using System.Collections;
using SimpleJSON;
using JNDebugger;
using UnityEngine;

public class LoginCtrl : Singleton<LoginCtrl>
{
    /// <summary>
    /// Result of checkRight: right lets the request start, and the other two choose which error
    /// text Register shows through RegisterFail, which also clears the waiting flag set just before
    /// validation.
    /// </summary>
    public enum State
    {
        right,
        passWordNotSame,
        intpurerror,
    };



    public LoginCtrl()
    {




    }

    //==================注册流程
    public void Register(string loginName, string pass1, string pass2, string jhm)
    {
        UnitySingleton<NetworkManager>.Instance.isWaiting = true;
        LoginCtrl.State state = checkRight(loginName, pass1, pass2, jhm);
        switch (state)
        {
            case State.right:
                GameMain.Instance.StartCoroutine(pt_register(loginName, pass1, jhm));
                break;
            case State.passWordNotSame:
                {
                    RegisterFail(GameTools.GetErrCodeText(8026));
                }
                break;
            case State.intpurerror:
                {
                    RegisterFail(GameTools.GetErrCodeText(8027));
                }
                break;
            default:

                break;
        }

    }

    /// <summary>
    /// The password comparison runs first, so mismatched passwords are reported even when other
    /// fields are empty; e.g. pass1 "a" and pass2 "" give passWordNotSame. pass2 needs no emptiness
    /// check of its own because it must equal a non-empty pass1 to pass.
    /// </summary>
    LoginCtrl.State checkRight(string loginName, string pass1, string pass2, string jhm)
    {
        if (pass1 != pass2)
        {
            return LoginCtrl.State.passWordNotSame;
        }
        // Besides null or "", a field equal to one of the fixed literals below is rejected too.
        if (string.IsNullOrEmpty(loginName)
            || string.IsNullOrEmpty(pass1)
            || string.IsNullOrEmpty(jhm)
            || loginName == "请输入用户名"
            || pass1 == "请输入密码"
            )
        {
            return LoginCtrl.State.intpurerror;
        }
        return State.right;
    }



    /// <summary>
    /// 向平台服发消息 pt->gs
    /// </summary>
    /// <returns></returns>
    private IEnumerator pt_register(string userName, string passWord, string jhm)
    {
        string ptLoginUrl = "http://" + AppConst.ptIp + ":" + AppConst.ptPort + "/ptregist?user=" + WWW.EscapeURL(userName) + "&pwd=" + WWW.EscapeURL(passWord) + "&actcode=" + WWW.EscapeURL(jhm);

        // The escaped "&pwd=" segment is replaced before logging, so the logged URL shows *** in
        // place of the password.
        Debugger.Log(" pt register LoginUrl  " + ptLoginUrl.Replace("&pwd=" + WWW.EscapeURL(passWord), "&pwd=***"));

        WWW www = new WWW(ptLoginUrl);
        yield return www;

        // A transport error skips JSON parsing; the error text is shown to the player through
        // RegisterFail.
        if (!string.IsNullOrEmpty(www.error))
        {
            RegisterFail("fail to request..." + www.error);
        }
        else
        {
            Debugger.Log("success to request..." + www.text);
            JSONNode node = JSONNode.Parse(www.text);
            // The integer result is cast straight to LandResult, so a value with no named member
            // reaches the default case and is shown as its number by ToString.
            LandResult result = (LandResult)node["result"].AsInt;

            switch (result)
            {
                case LandResult.LAND_SUCCESS:
                    //创建角色成功
                    RegisterSucess(userName, passWord);
                    break;
                case LandResult.LAND_ACTCODE_INVALID:
                    RegisterFail(GameTools.GetErrCodeText(8028));//激活码不存在
                    break;
                case LandResult.LAND_USER_EXIST:
                    RegisterFail(GameTools.GetErrCodeText(8029));//用户名以及存在
                    break;
                default:
                    RegisterFail(result.ToString());
                    break;
            }

        }
    }


    /// <summary>
    /// Success chains straight into platform login with the same name and password; the flag
    /// cleared here is set again at once by PtLogin.
    /// </summary>
    public void RegisterSucess(string userName, string passWord)
    {
        //关闭等待菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = false;
        PtLogin(userName, passWord);

    }

    public void RegisterFail(string error)
    {
        //关闭等待菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = false;
        Singleton<SceneMgr>.Instance.CreateTip(error);
    }
    //===============平台登陆流程==================
    /// <summary>
    /// gs游戏服
    /// 跳转到平台登陆
    /// </summary>
    public void PtLogin(string loginName, string passWord)
    {
        //开启等待菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = true;
        // Stored before the request, so these values stay in ptAccountModel even if the login then
        // fails.
        GameMain.Instance.dataPool.ptAccountModel.loginName = loginName;
        GameMain.Instance.dataPool.ptAccountModel.loginPassword = passWord;
        GameMain.Instance.StartCoroutine(ptLogin(loginName, passWord));
    }




    /// <summary>
    /// 向平台服发消息 pt->gs
    /// </summary>
    /// <returns></returns>
    private IEnumerator ptLogin(string userName, string passWord)
    {
        string ptLoginUrl = "http://" + AppConst.ptIp + ":" + AppConst.ptPort + "/ptlogin?user=" + WWW.EscapeURL(userName) + "&pwd=" + WWW.EscapeURL(passWord);

        Debugger.Log(" ptLoginUrl  " + ptLoginUrl.Replace("&pwd=" + WWW.EscapeURL(passWord), "&pwd=***"));

        WWW www = new WWW(ptLoginUrl);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            PtLoginFail("fail to request..." + www.error);
        }
        else
        {
            Debugger.Log("success to request..." + www.text);
            JSONNode node = JSONNode.Parse(www.text);
            // The token is stored before the result code is examined, so failed logins overwrite
            // it as well.
            string token = (string)node["token"];
            GameMain.Instance.dataPool.roleModel.token = token;
            LandResult result = (LandResult)node["result"].AsInt;
            switch (result)
            {
                case LandResult.LAND_SUCCESS:
                    PtLoginSucess();
                    break;
                case LandResult.LAND_USER_NOT_EXIST:
                    PtLoginFail(GameTools.GetErrCodeText(8030));
                    break;
                case LandResult.LAND_PWD_INVALID:
                    PtLoginFail(GameTools.GetErrCodeText(8031));
                    break;
                // Every other result, including codes that pt_register handles itself, gets one
                // generic error text here.
                default:
                    PtLoginFail(GameTools.GetErrCodeText(8032));
                    break;
            }

        }
    }

    /// <summary>
    /// 平台服务器取得token成功
    /// </summary>
    public void PtLoginSucess()
    {
        //关闭菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = false;
        GS_Request();
    }

    /// <summary>
    /// 平台服务器登陆失败
    /// </summary>
    public void PtLoginFail(string error)
    {
        //关闭菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = false;
        Singleton<SceneMgr>.Instance.CreateTip(error);
    }
    //==============向平台请求服务器信息流程=============
    /// <summary>
    /// 平台登陆取得token成功
    /// </summary>
    public void GS_Request()
    {
        //开启等待菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = true;
        GameMain.Instance.StartCoroutine(gs_request());
    }

    /// <summary>
    /// 向游戏服务器发消息
    /// </summary>
    /// <returns></returns>
    private IEnumerator gs_request()
    {
        string gsLogintUrl = string.Empty;

        // InternalServer selects the getservers2 path instead of getservers; both send the SDK
        // version name and the numeric platform type.
        if (!GameMain.Instance.InternalServer)
        {
            gsLogintUrl = "http://" + AppConst.ptServerIp + ":" + AppConst.ptServerListPort + "/getservers?v=" + UnitySingleton<SDKConnect>.Instance.getVersionName() + "&p=" + (int)GameMain.Instance.platform_type;
        }
        else
        {
            gsLogintUrl = "http://" + AppConst.ptServerIp + ":" + AppConst.ptServerListPort + "/getservers2?v=" + UnitySingleton<SDKConnect>.Instance.getVersionName() + "&p=" + (int)GameMain.Instance.platform_type;
        }
        Debugger.Log("gsLogintUrl : " + gsLogintUrl);
        WWW www = new WWW(gsLogintUrl);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            RecvGateServerInfoFail("gsLogin fail to request..." + www.error);
        }
        else
        {
            Debugger.Log("success to request..." + www.text);
            // The raw text is passed on unparsed, and RecvGateServerInfo feeds it to both
            // SelectServerData and NoticeData.
            RecvGateServerInfo(www.text);
        }
    }

    public void RecvGateServerInfo(string serverContent)
    {
        //关闭菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = false;
        // Each holder gets the parameterless Init first, then Init with the response, before the
        // server list is read.
        Singleton<SelectServerData>.Instance.Init();
        Singleton<SelectServerData>.Instance.Init(serverContent);

        Singleton<NoticeData>.Instance.Init();
        Singleton<NoticeData>.Instance.Init(serverContent);

        int serverCount = Singleton<SelectServerData>.Instance.wsServers.Count;

        // An empty list ends the flow with a tip and no broadcast; isWaiting was already cleared
        // above.
        if (serverCount <= 0)
        {
            ShowRecvGateServerFail(GameTools.GetErrCodeText(8033));
        }
        else
        {

            string loginServerId = GameMain.Instance.dataPool.ptAccountModel.loginServerId;

            // loginServerId is the sId string saved by AskLogin on an earlier login; when it is
            // empty the first listed server is preselected.
            bool isNotLoginRecord = string.IsNullOrEmpty(loginServerId);

            Debugger.Log(" isNotLoginRecord  " + isNotLoginRecord);


            if (isNotLoginRecord)
            {
                Singleton<SelectServerData>.Instance.curSelectServer = Singleton<SelectServerData>.Instance.wsServers[0];
            }
            else
            {

                // int.Parse throws on a non-numeric id, and List.Find returns null when no server
                // has that sId, so curSelectServer can be null when the broadcast below is sent.
                Singleton<SelectServerData>.Instance.curSelectServer = Singleton<SelectServerData>.Instance.wsServers.Find(t => t.sId == int.Parse(loginServerId)); 
                Debugger.Log(" SelectServerData.Instance.curSelectServer == null " + (Singleton<SelectServerData>.Instance.curSelectServer == null));
            }

            ShowRecvGateServer();
        }
    }


    public void ShowRecvGateServer()
    {
        Messenger.Broadcast(NotiConst.gameState_start_loginGame);
    }


    /// <summary>
    /// Leaves isWaiting alone; its only caller here has already cleared it.
    /// </summary>
    public void ShowRecvGateServerFail(string error)
    {
        Singleton<SceneMgr>.Instance.CreateTip(error);
    }

    /// <summary>
    /// 正常进入游戏URL不应为空
    /// </summary>
    /// <param name="error"></param>
    public void RecvGateServerInfoFail(string error)
    {
        //关闭菊花
        UnitySingleton<NetworkManager>.Instance.isWaiting = false;
        Singleton<SceneMgr>.Instance.CreateTip(error);
    }

    /// <summary>
    /// 选择游戏服务器
    /// </summary>
    /// <param name="curServer"></param>
    public void SelectLoginServer(SelectServerData.WsServerUnit curServer)
    {

        // Only changes the selection and notifies listeners; nothing is saved until AskLogin.
        Singleton<SelectServerData>.Instance.curSelectServer = curServer;
        Messenger.Broadcast(NotiConst.gameState_select_loginServer);
    }


    /// <summary>
    /// 请求登陆
    /// </summary>
    public void AskLogin()
    {
        // Needs a non-null curSelectServer. Saving sId as a string with SaveItSelf is what lets
        // RecvGateServerInfo parse it back and preselect this server next time.
        GameMain.Instance.dataPool.ptAccountModel.loginServerId = Singleton<SelectServerData>.Instance.curSelectServer.sId.ToString();
        GameMain.Instance.dataPool.ptAccountModel.SaveItSelf();
        
        // The chosen server's ip and port are written into the login channel unit before the state
        // switch below moves to readyLinkGameServer.
        NetworkManager.NetChanelUnit tempChanelUnit = UnitySingleton<NetworkManager>.Instance.login_channel_unit;
        tempChanelUnit.ip = Singleton<SelectServerData>.Instance.curSelectServer.ip;
        tempChanelUnit.port = Singleton<SelectServerData>.Instance.curSelectServer.port;
        // The pay notify URL is refreshed on every platform except PLATFORM_NORMAL; this test
        // reads PlatformManager.platform_type, not the GameMain value sent with the server-list
        // request.
        if (PlatformManager.platform_type != PLATFORM_TYPE.PLATFORM_NORMAL)
        {
            PlatformManager.pay_info.notifyUrl = PlatformManager.getPayNotifyUrl();
        }
        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.readyLinkGameServer);
    }

}
