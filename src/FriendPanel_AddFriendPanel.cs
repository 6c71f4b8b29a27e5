/*
 * Runs the suggested-friends tab: it requests candidates, sorts them, fills a scrolling grid and
 * sends friend requests one at a time or as an automatic chain. GetPanelInfo sends the list
 * request, and OnFriend answers it by rebuilding paramters, the FriendVo rows the grid is spawned
 * from. Each add response goes to OnAddFriend, which drops the matching row and updates the count
 * and tips. While the shared isOneKeyApply flag holds, it also schedules ToOneKeyAddFriend to
 * request the next head of the list. A countdown label replaces the apply-all button while its
 * cooldown runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using JNDebugger;

using com.torlebex.xxjn.proto;

public class FriendPanel_AddFriendPanel : BaseFriendPanel
{
    /// <summary>
    /// This is the current friend count shown against the configured maximum. It is raised locally
    /// on each successful request.
    /// </summary>
    private int friendNum;
    /// <summary>
    /// Set by the reload button so that the next list response shows a refresh-success tip; it is
    /// then cleared.
    /// </summary>
    private bool isRefreshFirend;

    public override int type
    {
        get { return (int)FriendType.ADD_FRIEND_PANEL; }
    }

    protected override void OnAddListener()
    {
        // Clears any chain left over from an earlier opening before the handlers are attached.
        Singleton<FriendModel>.Instance.isOneKeyApply=false;
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_GET_ADD_FRIEND_LIST, OnFriend);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_ADD_FRIEND, OnAddFriend);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_GET_ADD_FRIEND_LIST, OnFriend);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_ADD_FRIEND, OnAddFriend);
    }

    protected override void GetPanelInfo()
    {
        FriendGetAddFriendListPacket httpAction = new FriendGetAddFriendListPacket();
        GameMain.Instance.Send(httpAction);
    }

    protected override void OnFriend(System.Object obj)
    {
        if (isRefreshFirend)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_REFRESH_SUCCESS), 0f);
            isRefreshFirend = false;
        }
        initCDOneKeyApply();
        GetAddFriendListResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetAddFriendListResponse>(obj);
        List<FriendInfoUnit> list = response.unit;
        CfgConstVo configConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.FRIEND_MAX_NUM);
        // A friendNum of -1 marks a full friend list. In that case the count is pinned to the
        // configured maximum and the full tip is shown.
        if (response.friendNum != -1)
        {
            friendNum = response.friendNum;
            if (list.Count > 0)
            {
                tipLabel.enabled = false;
            }
            else
            {
                tipLabel.text = GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_REFUSE_ALL);
                tipLabel.enabled = true;
            }
        }
        else
        {
            friendNum = configConstVo.value;
            tipLabel.text = GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_NUMBER_ISFULL);
            tipLabel.enabled = true;
        }
        // Example: 12 friends with a maximum of 50 renders "12/50" in the green colour code.
        listNumLabel.text = "[00ff10]" + friendNum + "/" + configConstVo.value + "[-]";
        // Exchange sort in descending order: higher battlePower first, then higher level, then
        // higher id. Example: two rows at power 900 and level 30 with ids 5 and 8 end up with id 8
        // first.
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = i + 1; j < list.Count; ++j)
            {
                if (list[j].battlePower > list[i].battlePower)
                {
                    FriendInfoUnit num = list[i];
                    list[i] = list[j];
                    list[j] = num;
                }
                else if (list[j].battlePower == list[i].battlePower)
                {
                    if (list[j].level > list[i].level)
                    {
                        FriendInfoUnit level = list[i];
                        list[i] = list[j];
                        list[j] = level;
                    }
                    else if (list[j].level == list[i].level && list[j].id > list[i].id)
                    {
                        FriendInfoUnit id = list[i];
                        list[i] = list[j];
                        list[j] = id;
                    }
                }
            }
        }
        // Replaces the shared row list. OnAddFriend and the apply-all chain read from this same
        // list.
        paramters = new ArrayList();
        for (int k = 0; k < list.Count; k++)
        {
            paramters.Add(new FriendVo()
                              {
                                  type = type, 
                                  unit = list[k]
                              });
        }
        string str = UI.DragItem.prePath + "/" + UI.DragItem.addFriendListItem;
        basePanel.scrollViews[0].ResetPosition();
        // The grid is filled by a coroutine run on GameMain rather than on this panel.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], paramters, str));
    }

    protected void OnAddFriend(System.Object obj)
    {
        AddFriendResponse response = UnitySingleton<NetworkManager>.Instance.Parse<AddFriendResponse>(obj);
        string name = string.Empty;
        // Removing inside the foreach works only because the loop breaks straight after, before
        // the enumerator moves on.
        foreach (FriendVo paramter in paramters)
        {
            if (paramter.unit.id != response.friendId)
            {
                continue;
            }
            name = paramter.unit.name;
            paramters.Remove(paramter);
            break;
        }
        if (response.friendState == 0)
        {
            friendNum++;
            CfgConstVo configConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.FRIEND_MAX_NUM);
            listNumLabel.text = "[00ff10]" + friendNum + "/" + configConstVo.value + "[-]";
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_APPLY_SUCCESS, new string[] {name}), 0f);
            // When the chain fills the friend list it stops, and the full tip is delayed 0.5 s so
            // it follows the success tip.
            if (Singleton<FriendModel>.Instance.isOneKeyApply && friendNum == configConstVo.value)
            {
                Singleton<FriendModel>.Instance.isOneKeyApply = false;
                UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(0.5f, () =>
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_NUMBER_ISFULL), 0f);
                });
            }
        }
        else if (response.friendState == 1)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_ONESELF, new string[] { name }), 0f);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_OTHER_REQUEST), 0f);
        }

        // While the chain runs, the next request is sent 2 s after each response.
        if (Singleton<FriendModel>.Instance.isOneKeyApply)
        {
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(2f,ToOneKeyAddFriend);
        }

        string str = UI.DragItem.prePath + "/" + UI.DragItem.addFriendListItem;
        basePanel.scrollViews[0].ResetPosition();
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], paramters, str));
        // Once the list is emptied, a fresh list is requested.
        if (paramters.Count == 0)
        {
            GetPanelInfo();
        }
    }

    protected override void BtnClick(GameObject goObj)
    {
        string name = goObj.name;
        if (name == null)
        {
            return;
        }
        // Maps button object names to cases; any other name does nothing.
        Dictionary<string, int> strs = new Dictionary<string, int>(3)
        {
            { "find", 0 },
            { "reload", 1 },
            { "applyall", 2 }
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
                    Messenger.Broadcast(NotiConst.uiLogic_open_find_friend_panel);
                    return;
                }
            case 1:
                {
                    // isCanGetAddFriendList gates reloads. When it is false, a refresh-cooldown
                    // tip is shown instead.
                    if (Singleton<FriendModel>.Instance.isCanGetAddFriendList)
                    {
                         GetPanelInfo();
                        isRefreshFirend = true;
                    }
                    else
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_REFRESH_ADD_FRIEND_TIME), 0f);
                    }
                    return;
                }
            case 2:
                {
                    // The cooldown display below runs after every apply-all tap, whether or not a
                    // chain started.
                    if (paramters.Count > 0)
                    {
                        
                        if (Singleton<FriendModel>.Instance.isCanOneKeyApply)
                        {
                            Singleton<FriendModel>.Instance.isOneKeyApply = true;
                            ToOneKeyAddFriend();
                        }
                        else
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)KXSGErrorCode.ERROR_FRIEND_REQUEST_ADD_FRIEND_CD), 0f);
                        }
                    }
                    // Reads the full cooldown length before setLastCDOneKeyApply records this tap.
                    // The length goes to the TimeWarch on label[2], which calls endTimeInterval
                    // when it ends.
                    int cdOneKeyApplyTime = (int)Singleton<FriendModel>.Instance.cdOneKeyApplyTime;
                    Singleton<FriendModel>.Instance.setLastCDOneKeyApply();
                    basePanel.btns[0].gameObject.SetActive(false);
                    basePanel.label[2].gameObject.SetActive(true);
                    TimeWarch component = basePanel.label[2].GetComponent<TimeWarch>();
                    component.SetIntervalTime(cdOneKeyApplyTime, endTimeInterval, string.Empty, string.Empty, false, false);
                    return;
                }
            default:
                {
                    return;
                }
        }
    }

    /// <summary>
    /// Puts back the button that the countdown label replaced.
    /// </summary>
    private void endTimeInterval()
    {
        basePanel.label[2].gameObject.SetActive(false);
        basePanel.btns[0].gameObject.SetActive(true);
    }

    /// <summary>
    /// Called on each list response so that a cooldown still running when the panel opens keeps
    /// showing. cdLastOneKeyApplyTime is used as the remaining seconds and is shown only when it
    /// lies between 0 and the full cooldown.
    /// </summary>
    public void initCDOneKeyApply()
    {
        basePanel.label[2].gameObject.SetActive(false);
        int cdLastOneKeyApplyTime = (int)Singleton<FriendModel>.Instance.cdLastOneKeyApplyTime;
        Debugger.Log("-- silent -- time --->>> "+cdLastOneKeyApplyTime);
        if (cdLastOneKeyApplyTime >=0 && cdLastOneKeyApplyTime <= (int)Singleton<FriendModel>.Instance.cdOneKeyApplyTime)
        {
            basePanel.btns[0].gameObject.SetActive(false);
            basePanel.label[2].gameObject.SetActive(true);
            TimeWarch component = basePanel.label[2].GetComponent<TimeWarch>();
            component.SetIntervalTime(cdLastOneKeyApplyTime, endTimeInterval, string.Empty, string.Empty, false, false);
        }
    }

    protected void ToOneKeyAddFriend()
    {
        if (!Singleton<FriendModel>.Instance.isOneKeyApply)
        {
            return;
        }

        // With one row left this is the last request, so the flag is cleared now and OnAddFriend
        // schedules nothing more.
        if (paramters.Count == 1)
        {
            Singleton<FriendModel>.Instance.isOneKeyApply = false;
        }

        FriendAddFriendPacket httpAction = new FriendAddFriendPacket();
        // Requests the first row. OnAddFriend removes the row whose id matches the response, so
        // the next call sends the row that followed it.
        httpAction.data.id = (paramters[0] as FriendVo).unit.id;
        GameMain.Instance.Send(httpAction);
    }
}
