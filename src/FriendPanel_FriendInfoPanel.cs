/*
 * Shows another player's profile card and lets the user chat privately, send a friend request or
 * close it. Opening goes through a Messenger broadcast carrying a ChatRole: mShow stores it in
 * role before Show, and OnEnable then requests that role's info by rid, so role must be set before
 * the panel is enabled. InitWidget binds sprite and label fields by object name and hides them.
 * OnGetFriendInfo fills and reveals them, showing one relationship label or btns[0]. OnAddFriend
 * reports a request's result and closes the panel.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;

using com.torlebex.xxjn.proto;

public class FriendPanel_FriendInfoPanel : PanelUnit
{
    public UI2DSprite avatorSp;
    public UI2DSprite headFrameSp;
    public UILabel levelLabel;
    public UILabel nameLabel;
    public UILabel battlePowerLabel;
    public UILabel stateLabel;
    public UILabel labFriendFull;
    public UILabel labFriendTogether;
    public UILabel labFriendApply;
    /// <summary>
    /// This is the player whose card is open. It is read when sending requests, when starting a
    /// private chat and in tips.
    /// </summary>
    private ChatRole role;

    public override void Init()
    {
        Messenger.AddListener<ChatRole>(NotiConst.uiLogic_open_friend_info_panel, mShow);
    }

    public void mShow(ChatRole _role)
    {
        role = _role;
        Show();
    }

    public override void Release()
    {
        Messenger.RemoveListener<ChatRole>(NotiConst.uiLogic_open_friend_info_panel, mShow);
    }

    public override void InitWidget()
    {
        foreach (GameObject btn in basePanel.btns)
        {
            // Every button in basePanel.btns routes to BtnClick, which acts by object name.
            UIEventListener.Get(btn).onClick += new UIEventListener.VoidDelegate(BtnClick);
        }
        foreach (UI2DSprite gameSp in basePanel.sprite)
        {
            string name = gameSp.name;
            if (name != null)
            {
                // Widgets are matched by object name, and a child with any other name is skipped.
                // A field whose name never appears keeps whatever it held before the hide calls
                // below.
                Dictionary<string, int> strs = new Dictionary<string, int>(2)
                {
                    { "icon", 0 },
                    { "headFrame", 1 }
                };
                int num;
                if (!strs.TryGetValue(name, out num))
                {
                    continue;
                }
                switch (num)
                {
                    case 0:
                        {
                            avatorSp = gameSp;
                            continue;
                        }
                    case 1:
                        {
                            headFrameSp = gameSp;
                            continue;
                        }
                    default:
                        {
                            continue;
                        }
                }
            }
        }
        foreach (UILabel baseLabel in basePanel.label)
        {
            string name1 = baseLabel.name;
            if (name1 != null)
            {
                Dictionary<string, int> strs1 = new Dictionary<string, int>(6)
                {
                    { "level", 0 },
                    { "name", 1 },
                    { "powertext", 2 },
                    { "labFriendFull", 3 },
                    { "labFriendTogether", 4 },
                    { "labFriendApply", 5 }
                };
                int num1;
                if (!strs1.TryGetValue(name1, out num1))
                {
                    continue;
                }
                switch (num1)
                {
                    case 0:
                        {
                            levelLabel = baseLabel;
                            continue;
                        }
                    case 1:
                        {
                            nameLabel = baseLabel;
                            continue;
                        }
                    case 2:
                        {
                            battlePowerLabel = baseLabel;
                            continue;
                        }
                    case 3:
                        {
                            labFriendFull = baseLabel;
                            continue;
                        }
                    case 4:
                        {
                            labFriendTogether = baseLabel;
                            continue;
                        }
                    case 5:
                        {
                            labFriendApply = baseLabel;
                            continue;
                        }
                    default:
                        {
                            continue;
                        }
                }
            }
        }
        // Everything starts hidden so that nothing shows until the info response arrives.
        avatorSp.gameObject.SetActive(false);
        headFrameSp.gameObject.SetActive(false);
        levelLabel.gameObject.SetActive(false);
        nameLabel.gameObject.SetActive(false);
        battlePowerLabel.gameObject.SetActive(false);
        labFriendFull.gameObject.SetActive(false);
        labFriendTogether.gameObject.SetActive(false);
        labFriendApply.gameObject.SetActive(false);
        basePanel.btns[0].SetActive(false);
    }

    /// <summary>
    /// Runs each time the panel is enabled, so reopening it for another role fetches fresh data.
    /// </summary>
    public override void OnEnable()
    {
        FriendGetRoleInfoPacket httpAction = new FriendGetRoleInfoPacket();
        httpAction.data.id = role.rid;
        GameMain.Instance.Send(httpAction);
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_GET_ROLE_INFO, OnGetFriendInfo);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_ADD_FRIEND, OnAddFriend);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_GET_ROLE_INFO, OnGetFriendInfo);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_ADD_FRIEND, OnAddFriend);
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
            { "privatechat", 0 },
            { "apply", 1 },
            { "mask", 2 }
        };
        int num;
        if (!strs.TryGetValue(name, out num))
        {
            return;
        }
        switch (num)
        {
            case 0:
                {
                    // The role is handed to ChatModel before the switch so that the private chat
                    // knows whom to address.
                    Singleton<ChatModel>.Instance.privateVo=role;
                    Hide();
                    UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
                    return;
                }
            case 1:
                {
                    // Sends a request for the same rid; the reply arrives in OnAddFriend.
                    FriendAddFriendPacket httpAction = new FriendAddFriendPacket();
                    httpAction.data.id = role.rid;
                    GameMain.Instance.Send(httpAction);
                    return;
                }
            case 2:
                {
                    Hide();
                    return;
                }
            default:
                {
                    return;
                }
        }
    }

    protected void OnGetFriendInfo(System.Object obj)
    {
        GetRoleInfoResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetRoleInfoResponse>(obj);
        GameTools.ShowSoulQIcon(avatorSp, response.unit.avatarId);
        GameTools.ShowHeadFrame(headFrameSp, response.unit.headFrame);
        // Adding string.Empty turns the number into text.
        levelLabel.text = response.unit.level + string.Empty;
        
        nameLabel.text = response.unit.name + string.Empty;
        battlePowerLabel.text = response.unit.battlePower + string.Empty;
        avatorSp.gameObject.SetActive(true);
        headFrameSp.gameObject.SetActive(true);
        levelLabel.gameObject.SetActive(true);
        nameLabel.gameObject.SetActive(true);
        battlePowerLabel.gameObject.SetActive(true);
        labFriendFull.gameObject.SetActive(false);
        labFriendTogether.gameObject.SetActive(false);
        labFriendApply.gameObject.SetActive(false);
        basePanel.btns[0].SetActive(false);
        // friendState picks a single marker: 0 shows labFriendTogether, 1 shows labFriendApply and
        // 2 shows labFriendFull. Any other value shows btns[0] instead of a label. Example:
        // friendState 3 leaves all three labels hidden and btns[0] visible.
        if (response.unit.friendState == 0)
        {
            labFriendTogether.gameObject.SetActive(true);
        }
        else if (response.unit.friendState == 1)
        {
            labFriendApply.gameObject.SetActive(true);
        }
        else if (response.unit.friendState != 2)
        {
            basePanel.btns[0].SetActive(true);
        }
        else
        {
            labFriendFull.gameObject.SetActive(true);
        }
    }

    protected void OnAddFriend(System.Object obj)
    {
        AddFriendResponse response = UnitySingleton<NetworkManager>.Instance.Parse<AddFriendResponse>(obj);
        // A state of 0 means the request was sent and 1 gives the already-in-list tip. Any other
        // value gives the other-request tip. The panel closes in every case.
        if (response.friendState == 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_APPLY_SUCCESS, new string[] {role.name}), 0f);
        }
        else if (response.friendState == 1)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_IN_THE_LIST), 0f);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_OTHER_REQUEST), 0f);
        }
        Hide();
    }
}
