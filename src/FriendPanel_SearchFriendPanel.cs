/*
 * Handles a search-for-player dialog. The first label in basePanel holds the typed query and
 * starts out showing a prompt text. Confirm sends that text as a name-or-role-id search, while
 * mask and cancel close the dialog. OnSearchFriend maps the response state to a tip. The dialog
 * opens through a Messenger broadcast subscribed in Init.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;

using com.torlebex.xxjn.proto;

public class FriendPanel_SearchFriendPanel : PanelUnit
{
    public UILabel contentLabel;

    public override void Init()
    {
        Messenger.AddListener(NotiConst.uiLogic_open_find_friend_panel, mShow);
    }

    public void mShow()
    {
        Show();
    }

    public override void Release()
    {
        Messenger.RemoveListener(NotiConst.uiLogic_open_find_friend_panel, mShow);
    }

    public override void InitWidget()
    {
        // The prompt doubles as a placeholder. BtnClick compares against this same text to tell an
        // untouched field from a real query.
        contentLabel = basePanel.label[0];
        contentLabel.text = GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_PLEASE_INPUT);
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += new UIEventListener.VoidDelegate(BtnClick);
        }
    }

    /// <summary>
    /// Left empty, so nothing is requested until confirm is tapped.
    /// </summary>
    public override void OnEnable()
    {
    }



    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_SEARCH_FRIEND, OnSearchFriend);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_SEARCH_FRIEND, OnSearchFriend);
    }

    private void BtnClick(GameObject goObj)
    {
        string name = goObj.name;
        if (name == null)
        {
            return;
        }
        Dictionary<string, int> strs = new Dictionary<string, int>(3)
        {
            { "mask", 0 },
            { "cancel", 1 },
            { "confirm", 2 }
        };
        int num;
        if (!strs.TryGetValue(name, out num))
        {
            return;
        }
        switch (num)
        {
            // Mask and cancel share the same close path.
            case 0:
            case 1:
                {
                    Hide();
                    break;
                }
            case 2:
                {
                    Debugger.Log(contentLabel.text);
                    // Only a non-empty query that differs from the prompt is sent; otherwise the
                    // tap does nothing.
                    if (contentLabel.text != string.Empty&&contentLabel.text != GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_PLEASE_INPUT))
                    {
                        FriendSearchFriendPacket httpAction = new FriendSearchFriendPacket();
                        httpAction.data.nameOrRoleId = contentLabel.text;
                        GameMain.Instance.Send(httpAction);
                    }
                    break;
                }
        }
    }

    protected void OnSearchFriend(System.Object obj)
    {
        SearchFriendResponse response = UnitySingleton<NetworkManager>.Instance.Parse<SearchFriendResponse>(obj);
        // State 0 means no such user, 1 already in the list and 2 list full. -1 gives the
        // blacklist tip and -2 the request-add tip. Any other value shows nothing.
        switch (response.friendState)
        {
            case 0:
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_SEARCH_NO_USER), 0f);
                    break;
                }
            case 1:
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_IN_THE_LIST), 0f);
                    break;
                }
            case 2:
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_NUMBER_ISFULL), 0f);
                    break;
                }
            default:
                {
                    switch (response.friendState)
                    {
                        case -1:
                            {
                                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_BLACKLIST), 0f);
                                break;
                            }
                        case -2:
                            {
                                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_REQUEST_ADD_FRIEND), 0f);
                                break;
                            }
                    }
                    break;
                }
        }
    }
}
