/*
 * Drives the server-selection and login screen. It appears when PANEL_LOAD_COMPLETE is broadcast
 * and shows the logo for the current platform. It also shows the current server with its state and
 * ranking tags, and opens the notice panel when notices are pending. Widgets come from the indexed
 * view, label and btns arrays of basePanel, so the properties below fix which index means what.
 * Clicks route through BtnClick by GameObject name: BtnLogin asks LoginCtrl to log in, and
 * BtnBackRegister hides this panel and broadcasts PANEL_LOAD_INIT_VIEW, on which PlatformLogin
 * shows itself. LOAD_CHOOSE_SERVE makes ShowSelectRole swap the server widgets for a role grid.
 */
using System;
using System.Collections;
using System.Linq;
using com.lorlatra.battlemodule;
using DG.Tweening;
using UnityEngine;

public class Login : PanelUnit
{
    /// <summary>
    ///     公告标题
    /// </summary>
    public UILabel noticeTitle;

    /// <summary>
    ///     公告内容
    /// </summary>
    public UILabel noticeText;

    /// <summary>
    ///     关闭按钮
    /// </summary>
    public UIButton closeNotice;

    /// <summary>
    /// Callback type for downLoadNotice, invoked only with a request that finished with an empty
    /// error.
    /// </summary>
    private delegate void HandleFinishDownload(WWW www);

    public override void Init()
    {

        // Each listener added here is removed with the same delegate in Release.
        // PANEL_LOAD_COMPLETE shows this panel, and it is the same event on which PlatformLogin
        // hides itself.
        Messenger.AddListener(UIEvent.PANEL_LOAD_COMPLETE.ToString(), Show);
        Messenger.AddListener(UIEvent.LOAD_CHOOSE_SERVE.ToString(), ShowSelectRole);
    }

    public override void Release()
    {
        Messenger.RemoveListener(UIEvent.PANEL_LOAD_COMPLETE.ToString(), Show);
        Messenger.RemoveListener(UIEvent.LOAD_CHOOSE_SERVE.ToString(), ShowSelectRole);
    }

    /// <summary>
    /// Index mapping into basePanel.view: 0 is the server list, 1 the role area that ShowSelectRole
    /// turns on, 2 the default logo and 3 the logo for the R2 platforms. view[4] is toggled in
    /// InitView.
    /// </summary>
    public GameObject goLogo
    {
        get { return basePanel.view[2]; }
    }

    public GameObject goLogoHK
    {
        get { return basePanel.view[3]; }
    }

    public GameObject ServerListUI
    {
        get { return basePanel.view[0]; }
    }

    /// <summary>
    /// label[0] to label[3] hold the server number, name, state text and version, and BtnLogin
    /// reads label[4].
    /// </summary>
    public UILabel select_server_index
    {
        get { return basePanel.label[0]; }
    }

    public UILabel select_server_name
    {
        get { return basePanel.label[1]; }
    }

    public UILabel select_server_State
    {
        get { return basePanel.label[2]; }
    }

    public UILabel versionLab
    {
        get { return basePanel.label[3]; }
    }

    public override void InitWidget()
    {
        // Every button in basePanel.btns shares BtnClick, which tells them apart by GameObject
        // name, so renaming a button object changes which case it hits.
        foreach (var button in basePanel.btns)
        {
            UIEventListener.Get(button).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        // Exactly one of the two logos is active: the HK logo on PLATFORM_R2 and PLT_R2G_IOS, the
        // other logo everywhere else.
        goLogo.SetActive(GameMain.Instance.platform_type != PLATFORM_TYPE.PLATFORM_R2 &&
                         GameMain.Instance.platform_type != PLATFORM_TYPE.PLT_R2G_IOS);
        goLogoHK.SetActive(GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 ||
                           GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS);
        // The role area starts hidden on every enable, and only ShowSelectRole turns it on.
        basePanel.view[1].SetActive(false);
        InitView();
    }


    protected override void OnAddListener()
    {
        // Re-renders the current server whenever a server is selected; ServerListPanel closes
        // itself on the same message.
        Messenger.AddListener(Protocal.GS_SELECT_SEVER, ShowCurSelectServer);
    }

    protected override void OnRemoveListener()
    {
        Messenger.RemoveListener(Protocal.GS_SELECT_SEVER, ShowCurSelectServer);
    }

    /// <summary>
    /// Fetches url with WWW and waits for it to finish. It hands the request to finishFun only when
    /// error is empty, and disposes it in both cases, so finishFun must read what it needs before
    /// returning.
    /// </summary>
    IEnumerator downLoadNotice(string url, HandleFinishDownload finishFun)
    {
        JNDebugger.Debugger.Log("downLoadCheckVersion ..." + url);

        var www = new WWW(url);

        yield return www;

        JNDebugger.Debugger.Log("downLoadCheckVersion finish ...");

        if (!string.IsNullOrEmpty(www.error))
        {
            JNDebugger.Debugger.Log(www.error);
        }
        else
        {
            if (finishFun != null)
            {
                finishFun(www);
            }
        }
        www.Dispose();
        www = null;
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "BtnLogin":
                // The debug server name is copied from label[4] on every login click, before any
                // branch decides whether the login goes ahead.
                GameMain.Instance.dataPool.roleModel.unameDebugServer = basePanel.label[4].text;
                if (GameMain.Instance.InternalServer)
                {
                    Singleton<LoginCtrl>.Instance.AskLogin();
                }
                else if (AppConst.isTestGM)
                {
                    Singleton<LoginCtrl>.Instance.AskLogin();
                }else 
                {
                    // On the normal path, login is silently refused while the current server is in
                    // state 1 or 2, the two states ShowCurSelectServer labels with texts 1044 and
                    // 1040. Internal-server and test-GM builds skip this check.
                    if (Singleton<SelectServerData>.Instance.curSelectServer.state == 1 ||
                        Singleton<SelectServerData>.Instance.curSelectServer.state == 2)
                    {
                        return;
                    }
                    Singleton<LoginCtrl>.Instance.AskLogin();
                }
                break;
            case "BtnBackRegister":
                Hide();
                Messenger.Broadcast(UIEvent.PANEL_LOAD_INIT_VIEW.ToString());
                break;
            case "curServer":
                // Shows view[0], the server list.
                ServerListUI.gameObject.SetActive(true);
                break;
            case "BtnCls":
                noticeTitle.gameObject.SetActive(false);
                noticeText.gameObject.SetActive(false);
                break;
            case "Notice":
                // The notice panel opens only when there is at least one notice, and otherwise a
                // tip with text 8181 is shown.
                if (Singleton<NoticeData>.Instance.notices.Count>0)
                {
                    InitNoticePanel();
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8181));
                }
                break;
        }
    }

    private void InitNoticePanel()
    {
        GameTools.OpenPanelID(PANEL_ID.NoticePanel);
    }

    public void InitView()
    {

        
        // view[4] appears only when GameMain reports isUnameDebugServer.
        basePanel.view[4].SetActive(GameMain.Instance.isUnameDebugServer);
        // Opens the notice panel on every enable while NoticeData reports a notice.
        if (Singleton<NoticeData>.Instance.hasNotice())
        {
            InitNoticePanel();
        }
        // The version label joins text 2196 with the version name from SDKConnect.
        versionLab.text = GameTools.GetArrStringToString(GameTools.GetErrCodeText(2196), UnitySingleton<SDKConnect>.Instance.getVersionName());
        ShowCurSelectServer();
    }

    /// <summary>
    /// Builds the tag text from the comma-separated ranking codes. The codes are sorted as strings;
    /// 0 and unknown codes add nothing, and 1 to 5 each append one text. Example: ranking "2,1"
    /// sorts to "1","2" and yields text 3202 followed by 3201, and a repeated code appends its text
    /// twice.
    /// </summary>
    public string GetServeState(int serverIndex, SelectServerData.WsServerUnit curServer)
    {
        string tag = string.Empty;
        string[] state = curServer.ranking.Split(',');
        var list = state.ToList();
        list.Sort();
        for (int i = 0; i < list.Count; i++)
        {
            string ss = list[i];
            switch (ss)
            {
                case "0":
                    continue;
                case "1":
                    tag += GameTools.GetErrCodeText(3202);
                    continue;
                case "2":
                    tag += GameTools.GetErrCodeText(3201);
                    continue;
                case "3":
                    tag += GameTools.GetErrCodeText(3203);
                    continue;
                case "4":
                    tag += GameTools.GetErrCodeText(3204);
                    continue;
                case "5":
                    tag += GameTools.GetErrCodeText(3205);
                    continue;
            }
        }
        return tag;
    }

    public void ShowCurSelectServer()
    {
        JNDebugger.Debugger.Log(" SelectServerData.Instance.gameSever.Count " +
                                Singleton<SelectServerData>.Instance.gameSever.Count);
        // Falls back to the first wsServers entry when nothing is selected yet, so wsServers must
        // not be empty here.
        if (Singleton<SelectServerData>.Instance.curSelectServer == null)
            Singleton<SelectServerData>.Instance.curSelectServer =
                Singleton<SelectServerData>.Instance.wsServers[0];
        // getGameIndex is zero-based, so 1 is added for the displayed number.
        int serverIndex = Singleton<SelectServerData>.Instance.getGameIndex(
                                Singleton<SelectServerData>.Instance.curSelectServer) + 1;
        select_server_index.text = GameTools.GetErrCodeText(8178,serverIndex.ToString());
        // Cleared first because the default case appends to it.
        select_server_State.text = string.Empty;
        // States 1 and 2 show a fixed text in white or grey, and any other state shows the ranking
        // tags from GetServeState.
        switch (Singleton<SelectServerData>.Instance.curSelectServer.state)
        {
            case 1:
                select_server_State.text = GameTools.GetErrCodeText(1044);
                select_server_State.color = new Color(1, 1, 1);
                break;
            case 2:
                select_server_State.text = GameTools.GetErrCodeText(1040);
                select_server_State.color = new Color(0.647058845f, 0.647058845f, 0.647058845f);
                break;
            default:
                select_server_State.text += GetServeState(serverIndex, Singleton<SelectServerData>.Instance.curSelectServer);
                break;
        }

        select_server_name.text = Singleton<SelectServerData>.Instance.curSelectServer.sName;
    }

    public void ShowSelectRole()
    {
        // Hides the server list, the first two buttons and the default logo, then shows the role
        // area in view[1].
        ServerListUI.SetActive(false);
        basePanel.btns[0].SetActive(false);
        basePanel.btns[1].SetActive(false);
        basePanel.view[2].SetActive(false);
        basePanel.view[1].SetActive(true);

        ArrayList list = new ArrayList();
        for (int i = 0; i < GameMain.Instance.dataPool.loginVo.player.roler_lst.Count; i++)
        {
            // Each role is wrapped in a one-element object[], the shape SelectRolerItem.InitModel
            // unpacks.
            list.Add(new object[] { GameMain.Instance.dataPool.loginVo.player.roler_lst[i] });
        }
        string res = UI.SelectRoleItem;
        // The coroutine is started on GameMain, so its lifetime follows GameMain rather than this
        // panel.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], list, res));
    }
}
