/*
 * Chooses and runs the login entry for the current platform before server selection. Init shows it
 * on PANEL_LOAD_INIT_VIEW and hides it on PANEL_LOAD_COMPLETE, the reverse of Login, so the two
 * panels take turns. InitWidget activates one of three child panels, Texture, Tencent or RENLEVEL,
 * from PlatformManager.platform_type. Otherwise it hides all three and calls PlatformManager.login
 * directly, and in one authorized case it starts the game-server request at once. Button clicks
 * set a login type or a token in roleModel, then call PlatformManager.login, LoginCtrl.PtLogin or
 * LoginCtrl.GS_Request.
 */
using System.Collections;
using UnityEngine;

public class PlatformLogin : PanelUnit
{
    /// <summary>
    /// 角色名
    /// </summary>
    public UILabel roleName;

    /// <summary>
    /// 角色密码
    /// </summary>
    public UILabel passWord;

    /// <summary>
    /// 角色名输入框
    /// </summary>
    public UIInput roleNameInput;

    /// <summary>
    /// 角色密码名输入框
    /// </summary>
    public UIInput passWordInput;

    public override void Init()
    {
        Messenger.AddListener(UIEvent.PANEL_LOAD_INIT_VIEW.ToString(), Show);
        Messenger.AddListener(UIEvent.PANEL_LOAD_COMPLETE.ToString(), Hide);
    }

    public override void Release()
    {
        Messenger.RemoveListener(UIEvent.PANEL_LOAD_INIT_VIEW.ToString(), Show);
        Messenger.RemoveListener(UIEvent.PANEL_LOAD_COMPLETE.ToString(), Hide);
    }

    public override void InitWidget()
    {
        // The Texture panel is the default, active before any platform check.
        GameObject texturePanel = mRoot.transform.Find("Texture").gameObject;
        GameObject tecentPanel = mRoot.transform.Find("Tencent").gameObject;
        GameObject TenPanel = mRoot.transform.Find("RENLEVEL").gameObject;
        texturePanel.SetActive(true);
        tecentPanel.SetActive(false);
        TenPanel.gameObject.SetActive(false);

        // Account platforms keep the Texture panel, which holds the name and password fields.
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_NORMAL || PlatformManager.platform_type == PLATFORM_TYPE.PLATFORMIOS || PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_IOS_LAND)
        {
            texturePanel.SetActive(true);
            tecentPanel.SetActive(false);
            TenPanel.gameObject.SetActive(false);
        }else if(PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_TENCENT)
        {
            texturePanel.SetActive(false);
            tecentPanel.SetActive(true);
            TenPanel.gameObject.SetActive(false);
            // When already authorized, the token is built as platform, openid and access token
            // joined with commas, and the game-server request starts without a button press. This
            // cast assumes platform is a TencentPlatform.
            if ((PlatformManager.platform as TencentPlatform).isAuthorize)
            {
                LoginRecord lr = (PlatformManager.platform as TencentPlatform).getLoginRecord();
                Debug.Log("token : " + GameTools.GetArrStringToString(lr.platform, ",", lr.openid));
                GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(lr.platform, ",", lr.openid, ",", lr.accessToken);
                Singleton<LoginCtrl>.Instance.GS_Request();
            }
        }
        else if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
        {
            texturePanel.SetActive(false);
            tecentPanel.SetActive(false);
            TenPanel.gameObject.SetActive(true);
        }
        else
        {
            // Any other platform shows none of the three panels and goes straight to the platform
            // login.
            mRoot.transform.Find("Texture").gameObject.SetActive(false);
            mRoot.transform.Find("Tencent").gameObject.SetActive(false);
            mRoot.transform.Find("RENLEVEL").gameObject.SetActive(false);

            PlatformManager.login();
        }
        mRoot.transform.Find("registerPanel").gameObject.SetActive(false);
        // BtnClick is attached only on the platforms listed here; on the rest this panel attaches
        // no click handler.
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_NORMAL || PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_TENCENT||
            PlatformManager.platform_type==PLATFORM_TYPE.PLATFORM_XINMATAI|| PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG||
            PlatformManager.platform_type==PLATFORM_TYPE.PLT_RENLEVEL_IOS||PlatformManager.platform_type==PLATFORM_TYPE.PLATFORMIOS || PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_IOS_LAND)
        {
            foreach (var item in basePanel.btns)
            {
                UIEventListener.Get(item).onClick += BtnClick;
            }
        }

    }
    /// <summary>
    /// Asks the platform server for a flag keyed by the current version name. state stays 0 if the
    /// request fails, and int.Parse throws on a body that is not an integer, which ends the
    /// coroutine before either branch runs.
    /// </summary>
    private IEnumerator getStateUrl()
    {
        int state = 0;
        string getStateUrl = "http://" + AppConst.ptServerIp + ":" + AppConst.ptServerListPort +
                "/getauditflag?v=" + UnitySingleton<SDKConnect>.Instance.getVersionName();
        var www = new WWW(getStateUrl);

        yield return www;
        Debug.Log(getStateUrl);

        if (!string.IsNullOrEmpty(www.error))
        {
            // Clears NetworkManager.isWaiting when the request fails.
            UnitySingleton<NetworkManager>.Instance.isWaiting = false;
            Debug.Log("gsLogin fail to request..." + www.error);
        }
        else
        {
            Debug.Log("success to request..." + www.text);
            state = int.Parse(www.text);
        }
        // State 0 shows the RENLEVEL panel without the Google button; any other state logs in as a
        // guest with token "0,".
        if (state == 0)
        {
            mRoot.transform.Find("Texture").gameObject.SetActive(false);
            mRoot.transform.Find("Tencent").gameObject.SetActive(false);
            mRoot.transform.Find("RENLEVEL").gameObject.SetActive(true);
            mRoot.transform.Find("RENLEVEL").gameObject.transform.Find("BtnLoginGoogle").gameObject.SetActive(false);

        }
        else
        {
            // The guest path sets token "0," and assumes platform is a XinMaTaiPlatform.
            GameMain.Instance.dataPool.roleModel.token = "0,";
            (PlatformManager.platform as XinMaTaiPlatform).loginType = XinMaTaiPlatform.LoginType.Guest;
            PlatformManager.login();
        }

    }

    public GameObject registerPanel
    {
        get { return basePanel.view[0]; }
    }

    public override void OnEnable()
    {
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORMIOS || PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_NORMAL || PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_IOS_LAND)
        {
            // Only account platforms fetch the name and password widgets and prefill them.
            // BtnLogin reads roleName and passWordInput, which are assigned only here.
            roleNameInput = mRoot.transform.Find("Texture/RoleName").GetComponent<UIInput>();
            // roleName and passWord are the UILabel components on the same objects as the two
            // inputs.
            roleName = mRoot.transform.Find("Texture/RoleName").GetComponent<UILabel>();
            passWordInput = mRoot.transform.Find("Texture/Password").GetComponent<UIInput>();
            passWord = mRoot.transform.Find("Texture/Password").GetComponent<UILabel>();
            InitView();
        }

        // view[1] and view[3] show on all platforms except the R2 ones, and view[2] only on those,
        // matching the logo switch in Login.
        basePanel.view[1].SetActive(GameMain.Instance.platform_type != PLATFORM_TYPE.PLATFORM_R2 &&
                                    PlatformManager.platform_type != PLATFORM_TYPE.PLT_R2G_IOS);
        basePanel.view[2].SetActive(GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 ||
                                    PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS);
        basePanel.view[3].SetActive(GameMain.Instance.platform_type != PLATFORM_TYPE.PLATFORM_R2 &&
                                     PlatformManager.platform_type != PLATFORM_TYPE.PLT_R2G_IOS);

    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "BtnLogin":
                
                // An empty name is judged by the label text and an empty password by the input
                // value. Each empty field gets its own tip, 2138 or 2139, and PtLogin runs only
                // when both are filled.
                if (roleName.text == string.Empty)
                {
                    GameTools.CreateTip(2138);
                }
                else if (passWordInput.value == string.Empty)
                {
                    GameTools.CreateTip(2139);
                }
                else
                {
                    Singleton<LoginCtrl>.Instance.PtLogin(roleName.text, passWordInput.value);
                }
                break;
            case "BtnRegister":
                this.registerPanel.gameObject.SetActive(true);
                break;
            // BtnLoginQQ and BtnLoginWX set the TencentPlatform login type before calling
            // PlatformManager.login, and both casts assume that platform type.
            case "BtnLoginQQ":
                (PlatformManager.platform as TencentPlatform).loginType = TencentPlatform.platformType.QQ;
                PlatformManager.login();
                break;
            case "BtnLoginWX":
                (PlatformManager.platform as TencentPlatform).loginType = TencentPlatform.platformType.WX;
                PlatformManager.login();
                break;
            case "BtnLoginGoogle":
                Debug.Log("caole google");
                // The token prefix marks the login kind: "1," here, "2," for BtnLoginFB and "0,"
                // on the guest paths. Each XinMaTaiPlatform cast assumes that platform type.
                GameMain.Instance.dataPool.roleModel.token = "1,";
                (PlatformManager.platform as XinMaTaiPlatform).loginType = XinMaTaiPlatform.LoginType.Google;
                PlatformManager.login();
                break;
            case "BtnLoginFB":
                Debug.Log("caole fb");
                GameMain.Instance.dataPool.roleModel.token = "2,";
                (PlatformManager.platform as XinMaTaiPlatform).loginType = XinMaTaiPlatform.LoginType.FB;
                PlatformManager.login();
                break;
            case "BtnLoginGuest":
                // The guest token joins "0,", the device's unique identifier and ",0", giving
                // "0,<id>,0". It then requests the game server directly, without
                // PlatformManager.login.
                GameMain.Instance.dataPool.roleModel.token = GameTools.GetArrStringToString(
                    "0,", SystemInfo.deviceUniqueIdentifier, ",0");
                Singleton<LoginCtrl>.Instance.GS_Request();
                break;
        }
    }

    public void InitView()
    {
        // Hides the register view and prefills the inputs from the stored ptAccountModel
        // credentials.
        this.registerPanel.gameObject.SetActive(false);
        roleNameInput.value = GameMain.Instance.dataPool.ptAccountModel.loginName;
        passWordInput.value = GameMain.Instance.dataPool.ptAccountModel.loginPassword;
    }
}
