/*
 * Builds the friend screen as a group panel whose tab buttons switch between the friend list,
 * application and add-friend sub-panels. FriendPanel routes those buttons to ShowSub and toggles a
 * red-dot view from the data pool. BaseFriendPanel gives each sub-panel the same flow. InitWidget
 * finds the Tip and friendNum labels, OnEnable requests that panel's data, and the server response
 * reaches OnFriend. OnFriend rebuilds paramters as FriendVo items and spawns rows into grid 0. The
 * rows send their own packets, and the sub-panels listen for the replies and for the private-chat
 * broadcast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using JNDebugger;


#region 好友列表
//好友界面交给子界面处理显示逻辑
public class FriendPanel : GroupListPanel {

    public override void Init()
    {
	// Chooses the sub-panel the group shows by default.
	default_panelId = PANEL_ID.FriendPanel_FriendListPanel;
    }

    public override void InitWidget()
    {
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item).onClick += BtnClick;
        }

    }
	
	public override void OnEnable ()
	{
		base.OnEnable ();
		// Subscribes here and unsubscribes in OnDisable, so the red dot follows updates only while
		// enabled. The direct call sets the dot right away instead of waiting for the next event.
		GameMain.Instance.dataPool.updataReddot += showRuby;
		showRuby(null);
	}
	
	public override void OnDisable ()
	{
		base.OnDisable ();
		GameMain.Instance.dataPool.updataReddot -= showRuby;
	}
	
	protected void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fanghuiB":
                // fanghuiB closes this panel by its id. The other three names switch sub-panels.
                GameTools.ClosePanelIDManage(panelId);

                break;
            case "haoyou":
                ShowSub(PANEL_ID.FriendPanel_FriendListPanel);

                break;
            case "shenqing":
                ShowSub(PANEL_ID.FriendPanel_ApplyFriendPanel);

                break;
            case "tianjia":
                ShowSub(PANEL_ID.FriendPanel_AddFriendPanel);

                break;
        }
    }

	
	/// <summary>
	/// view[1] is shown exactly when a FRIEND_NEW_APPLY red dot is pending. obj is ignored, which
	/// lets this method serve as the data-pool event handler.
	/// </summary>
	public void showRuby(object obj)
	{
		if(GameTools.GetRubyView(RubyType.FRIEND_NEW_APPLY)) 
		{
			basePanel.view[1].SetActive(true);
		}
		else
		{
			basePanel.view[1].SetActive(false);
		}
	}

}
#endregion

#region 好友公用显示界面
//共用父类
public abstract class BaseFriendPanel : PanelUnit {


    public UILabel listNumLabel;
    public UILabel tipLabel;

    /// <summary>
    /// Current rows as FriendVo items. It is rebuilt on each list response, edited in place by
    /// delete and accept replies, and passed whole to SpawnDragItems.
    /// </summary>
    public System.Collections.ArrayList paramters;

    /// <summary>
    /// Copied into every FriendVo. FriendBar uses value 1 to pick the list-row button layout.
    /// </summary>
    public abstract int type { get; }

    public override void InitWidget()
    {

        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item).onClick += BtnClick;
        }

        // Labels are found by GameObject name, so the prefab must contain a label named Tip before
        // the disable below.
        foreach (var item in basePanel.label)
        {
            if (item.name == "Tip")
            {
                tipLabel = item;
            }
            else if (item.name == "friendNum")
            {
                listNumLabel = item;
            }
        }
        tipLabel.enabled = false;

    }

    //更新该类型的数据
    public override void OnEnable()
    {
        // Requests fresh data each time the sub-panel becomes enabled.
        GetPanelInfo();
    }

    protected virtual  void GetPanelInfo()
    {

    }
    #region 事件侦听
    protected virtual void BtnClick(GameObject goObj)
    {

    }


    protected virtual void OnFriend(object obj)
    {

    }

    /// <summary>
    /// Stores the target in ChatModel before switching the chat type and opening the chat panel. It
    /// closes the whole FriendPanel, not just this sub-panel.
    /// </summary>
    protected virtual void OnToPrivateChat(ChatRole obj)
    {
        Singleton<ChatModel>.Instance.privateVo = obj;
        UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(com.torlebex.xxjn.proto.ChatType.CHAT_PRIVATE);
        GameTools.ClosePanelIDManage(PANEL_ID.FriendPanel);
        UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
    }
    #endregion



}
#endregion

#region 好友列表
public class FriendPanel_FriendListPanel : BaseFriendPanel
{

    public GameObject quitBtn;
    public GameObject deleteBtn;
    /// <summary>
    /// Written by a FriendBar just before it sends a delete request, and read by OnDelFriend for
    /// its tip. It holds one name at a time.
    /// </summary>
    public string strNameDeleteChildFriendBar = string.Empty;
    #region Init

    public override int type
    {
        get
        {
            return 1;
        }
    }

    public override void InitWidget()
    {
        // The quit and delete buttons on the panel itself are hidden. Deleting is done through
        // each FriendBar.
        base.InitWidget();
        foreach (var item in basePanel.btns)
        {
            if (item.name == "quit")
            {
                quitBtn = item;
            }
            else if (item.name == "delete")
            {
                deleteBtn = item;
            }
        }
        quitBtn.SetActive(false);
        deleteBtn.SetActive(false);

    }
    #endregion
    
    protected override void OnAddListener()
    {
        // Each listener added here is removed in OnRemoveListener with the same handler, so the
        // two methods must stay in step.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_GET_FRIEND_LIST, OnFriend);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_DEL_FRIEND, OnDelFriend);
        Messenger.AddListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, OnToPrivateChat);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_GET_FRIEND_LIST, OnFriend);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_DEL_FRIEND, OnDelFriend);
        Messenger.RemoveListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, OnToPrivateChat);
    }


    #region 事件侦听

    //发送获取该面板类型的数据的消息
    protected override void GetPanelInfo()
    {
        FriendGetFriendListPacket packet = new FriendGetFriendListPacket();
        GameMain.Instance.Send(packet);
    }
    protected override void BtnClick(GameObject goObj)
    {
    }

    //收到消息后显示
    protected override void OnFriend(object obj)
    {
        var action = (GetFriendListResponse)UnitySingleton<NetworkManager>.Instance.Parse<GetFriendListResponse>(obj);
        Debugger.Log("GetFriendListResponse-----------");

        var maxFriendNum = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.FRIEND_MAX_NUM);
        // Shows friendNum over the configured maximum inside NGUI colour markup; for example, 12
        // friends with a maximum of 50 reads 12/50.
        listNumLabel.text = "[00ff10]" + action.friendNum + "/" + maxFriendNum.value + "[-]";
        // The Tip label and view 0 appear only when the friend count is zero.
        tipLabel.enabled = action.friendNum == 0 ? true : false;


        basePanel.view[0].SetActive(action.friendNum == 0);

        var units = action.unit;
        // _units and units are used below for the same list.
        var _units = units;
        //列表排序
        for (int i = 0; i < _units.Count; i++)
        {
            for (int j = i + 1; j < _units.Count; j++)
            {
                if (_units[j].battlePower > _units[i].battlePower)
                {
                    FriendInfoUnit temp = _units[i];
                    _units[i] = _units[j];
                    _units[j] = temp;
                }
                else if (_units[j].battlePower == _units[i].battlePower)
                {
                    if (_units[j].level > _units[i].level)
                    {
                        FriendInfoUnit temp = _units[i];
                        _units[i] = _units[j];
                        _units[j] = temp;
                    }
                    else if (_units[j].level == _units[i].level)
                    {
                        //id 大的在前
                        if (_units[j].id > _units[i].id)
                        {
                            FriendInfoUnit temp = _units[i];
                            _units[i] = _units[j];
                            _units[j] = temp;
                        }
                    }
                }

            }
        }

        paramters = new System.Collections.ArrayList();
        //列表显示
        for (int i = 0; i < units.Count; i++)
        {
            // friendPanel = this lets each FriendBar write the deleted name back to this panel.
            paramters.Add(new FriendVo()
            {
                type = this.type,
                unit = _units[i],
				friendPanel = this,
            });
        }

        string path = UI.DragItem.prePath + "/" + UI.DragItem.friendListItem;

        // Resets the scroll before respawning. SpawnDragItems runs as a coroutine on GameMain, so
        // rows may finish appearing after this method returns.
        basePanel.scrollViews[0].ResetPosition();
        GameMain.Instance.StartCoroutine(basePanel.grid[0].SpawnDragItems(paramters, path));



    }
    /// <summary>
    /// Needs an earlier OnFriend to have filled paramters. Instead of requesting the list again, it
    /// removes the matching id locally and respawns the rest. The break stops iteration right after
    /// Remove. If no id matches, the list is unchanged and the count is recomputed from paramters,
    /// not from the server.
    /// </summary>
    protected void OnDelFriend(object obj)
    {
        var action = (DelFriendResponse)UnitySingleton<NetworkManager>.Instance.Parse<DelFriendResponse>(obj);
        foreach (FriendVo vo in paramters)
        {
            if (vo.unit.id == action.friendId)
            {
                paramters.Remove(vo);
                break;
            }
        }

        var maxFriendNum = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.FRIEND_MAX_NUM);
        listNumLabel.text = "[00ff10]" + paramters.Count + "/" + maxFriendNum.value + "[-]";


        var path = UI.DragItem.prePath + "/" + UI.DragItem.friendListItem;
        basePanel.scrollViews[0].ResetPosition();
        GameMain.Instance.StartCoroutine(basePanel.grid[0].SpawnDragItems(paramters, path));
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3077, strNameDeleteChildFriendBar));

    }
    #endregion
}
#endregion

#region 申请好友
public class FriendPanel_ApplyFriendPanel : BaseFriendPanel
{
    public override int type
    {
        get
        {
            return 2;
        }
    }

    protected override void OnAddListener()
    {
        // Clears any one-key run left from an earlier visit before the reply listeners go live.
        Singleton<FriendModel>.Instance.isOneKeyPass = false;
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_GET_APPLY_FOR_FRIEND_LIST, OnFriend);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_PASS_APPLY_FOR_FRIEND, OnPassFriend);
        Messenger.AddListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, OnToPrivateChat);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_GET_APPLY_FOR_FRIEND_LIST, OnFriend);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_PASS_APPLY_FOR_FRIEND, OnPassFriend);
        Messenger.RemoveListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, OnToPrivateChat);
    }


    #region 事件侦听
    //重写初始化后发送一个获取该面板消息的消息
    protected override void GetPanelInfo()
    {
        FriendGetApplyForFriendListPacket packet = new FriendGetApplyForFriendListPacket();
        GameMain.Instance.Send(packet);
    }

    protected override void OnFriend(object obj)
    {
        var action = (GetApplyForFriendListResponse)UnitySingleton<NetworkManager>.Instance.Parse<GetApplyForFriendListResponse>(obj);
        foreach (var item in action.unit)
        {
            Debugger.Log(" item.id  " + item.id + ", item.name " + item.name);
        }
        // An applyNum of -1 counts as empty: the label shows 0 and the tip shows. A value of 0
        // shows view 0 but leaves the tip hidden.
        if (action.applyNum != -1)
        {
            listNumLabel.text = "[00ff10]" + action.applyNum + "[-]";
        }
        else
        {
            listNumLabel.text = "[00ff10]" + 0 + "[-]";
        }

        tipLabel.enabled = action.applyNum == -1 ? true : false;

        basePanel.view[0].SetActive(action.applyNum == -1 || action.applyNum == 0);

        // Rows are built from action.unit whatever applyNum says. They get no friendPanel, so a
        // FriendBar delete here skips the name write.
        var units = action.unit;
        paramters = new System.Collections.ArrayList();

        for (int i = 0; i < units.Count; i++)
        {
            paramters.Add(new FriendVo()
            {
                type = this.type,
                unit = units[i]
            });
        }

        string path = UI.DragItem.prePath + "/" + UI.DragItem.applyFriendListItem;

        basePanel.scrollViews[0].ResetPosition();
        GameMain.Instance.StartCoroutine(basePanel.grid[0].SpawnDragItems(paramters, path));


    }

    /// <summary>
    /// friendState 2 clears every row locally and shows tip 4001. During a one-key run it also ends
    /// the run and shows 4001 again 0.5 seconds later. Any other state removes the replied id and
    /// shows 4002 with the applicant name (state 0) or 4003. If the run is still on, the next
    /// accept is sent 2 seconds later.
    /// </summary>
    protected void OnPassFriend(object obj)
    {
        //刷新界面
        var action = (PassApplyForFriendResponse)UnitySingleton<NetworkManager>.Instance.Parse<PassApplyForFriendResponse>(obj);

        if (action.friendState == 2)
        {
            paramters.Clear();
            tipLabel.enabled = true;

            listNumLabel.text = "[00ff10]" + 0 + "[-]";
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001));
            if (Singleton<FriendModel>.Instance.isOneKeyPass)
            {
                Singleton<FriendModel>.Instance.isOneKeyPass = false;
                UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(0.5f, () =>
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001));
                    });
            }
        }
        else
        {
            string nName = string.Empty;
            foreach (FriendVo vo in paramters)
            {
                if (vo.unit.id == action.friendId)
                {
                    nName = vo.unit.name;
                    paramters.Remove(vo);
                    break;
                }
            }
            listNumLabel.text = "[00ff10]" + paramters.Count + "[-]";

            if (action.friendState == 0)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4002, nName));
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4003));
            }
        }
        if (Singleton<FriendModel>.Instance.isOneKeyPass)
        {
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(2f, ToOneKeyPassFriend);
        }

        var path = UI.DragItem.prePath + "/" + UI.DragItem.applyFriendListItem;
        basePanel.scrollViews[0].ResetPosition();
        GameMain.Instance.StartCoroutine(basePanel.grid[0].SpawnDragItems(paramters, path));

    }

    protected override void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "passall":
                // Starts a run only when there is at least one row and no run is active. It sends
                // the first accept, and each reply then schedules the next.
                if (paramters.Count > 0 && !Singleton<FriendModel>.Instance.isOneKeyPass)
                {
                    Singleton<FriendModel>.Instance.isOneKeyPass = true;
                    ToOneKeyPassFriend();
                }

                break;

        }
    }

    /// <summary>
    /// Always takes paramters[0], relying on OnPassFriend having removed the previous applicant.
    /// When one row remains, it clears the flag first, so this send is the last. With 3 rows, A and
    /// B go out with the flag on; C goes out with it cleared, and its reply schedules nothing.
    /// </summary>
    protected void ToOneKeyPassFriend()
    {
        if (!Singleton<FriendModel>.Instance.isOneKeyPass)
        {
            return;
        }

        if (paramters.Count == 1)
        {
            Singleton<FriendModel>.Instance.isOneKeyPass = false;
        }
        var passItme = paramters[0] as FriendVo;
        FriendPassApplyForFriendPacket passFriend = new FriendPassApplyForFriendPacket();
        passFriend.data.id = passItme.unit.id;
        GameMain.Instance.Send(passFriend);
    }


    #endregion


}
#endregion
