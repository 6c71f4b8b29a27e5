/*
 * Shows one guild member's details with friend, private-chat, promote, demote and kick buttons,
 * and sends the matching requests. On enable it reads the member from the guild model, registers
 * handlers for the two friend replies and the private-chat notice, asks the server for the
 * member's friend state, and draws the panel with its content hidden. The friend-state reply fills
 * friendInfo and friendState and reveals the content. Button clicks are routed by GameObject name,
 * and job changes and kicks go through a confirm panel whose OK callback sends the request and
 * closes this panel. Disabling removes every handler that enabling added.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class GuildMemberOperatePanel : MonoBehaviour {

    public GameObject btnAddFriend, btnPrivateTalk, btnShengZhi, btnJiangZhi, btnKick, btnMark;
    public UILabel labBtnFriendCN, labBtnFriendEN, labVip, labName, labMemberJob;
    public UI2DSprite sprIcon, sprFrame;
    /// <summary>
    /// Member being shown, read from the guild model in InitData; every request and label uses its
    /// id, name or job.
    /// </summary>
    UnionMemberUnit member;
    /// <summary>
    /// Set only by the friend-state reply; the private-chat button reads its id, region and name.
    /// </summary>
    FriendInfoUnit friendInfo;
    /// <summary>
    /// Last friend state from either reply; AddFriendCallBack decides from it whether to send an
    /// add request.
    /// </summary>
    FriendState friendState;
    /// <summary>
    /// InitData must run first, since the request and every view step read member. Handlers are
    /// registered before the request goes out, and InitView hides the content until the reply
    /// arrives.
    /// </summary>
    private void OnEnable()
    {
        InitData();
        OnAddListener();
        SendFriendState();
        InitView();
        
    }
    private void OnDisable()
    {
        // Pairs with OnAddListener, so a disabled panel no longer reacts to friend replies or chat
        // notices.
        OnRemoveListener();
    }
    void OnAddListener(){
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_GET_ROLE_INFO, GetFriendStateResponse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FRIEND_ADD_FRIEND, GetAddFriendResponse);
        Messenger.AddListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, OnToPrivateChat);
    }
    void OnRemoveListener(){
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_GET_ROLE_INFO, GetFriendStateResponse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FRIEND_ADD_FRIEND, GetAddFriendResponse);
        Messenger.RemoveListener<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, OnToPrivateChat);
    }
    /// <summary>
    /// Handles the reply to SendFriendState: stores the role info, sets the friend button's labels
    /// and enabled state, then reveals the content that InitView hid.
    /// </summary>
    void GetFriendStateResponse(object param){
        var newBody = NetworkManager.Instance.Parse<GetRoleInfoResponse>(param);
        friendInfo = newBody.unit;
        friendState = (FriendState)newBody.unit.friendState;
        SetBtnNameFriendState(friendState);
        ShowOrHideView(true);
    }
    /// <summary>
    /// Handles the reply to SendAddFriend; unlike the state reply it also pops a tip for the new
    /// state.
    /// </summary>
    void GetAddFriendResponse(object param){
        var newBody = NetworkManager.Instance.Parse<AddFriendResponse>(param);
        friendState = (FriendState)newBody.friendState;
        SetBtnNameFriendState(friendState);
        SetBtnAddFriendTips(friendState);
    }
    /// <summary>
    /// Friend_Is_Online, and any state not listed, shows no tip.
    /// </summary>
    void SetBtnAddFriendTips(FriendState state){
        switch(state){
        case FriendState.Friend_Has: Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4002, member.name), 0, false);
            break;
        case FriendState.Apply_Has: Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4004), 0, false);
            break;
        case FriendState.Apply_No: Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3090), 0, false);
            break;
        case FriendState.Friend_List_Full_MySelf: Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001), 0, false);
            break;
        case FriendState.Friend_list_Full_Player: Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4003), 0, false);
            break;
        case FriendState.Friend_Is_Online:
            break;
        }
    }
    /// <summary>
    /// Friend_Has and Apply_Has disable the add button, the other four listed states enable it, and
    /// any other value leaves labels and button unchanged.
    /// </summary>
    void SetBtnNameFriendState(FriendState stateFriend){
        switch(stateFriend){
        case FriendState.Friend_Has:
            labBtnFriendCN.text = GameTools.GetErrCodeText(4006);
            labBtnFriendEN.text = GameTools.GetErrCodeText(3087);
            SetBtnFriendStateAndColor(false);
            break;
        case FriendState.Apply_Has: 
            labBtnFriendCN.text = GameTools.GetErrCodeText(3085);
            labBtnFriendEN.text = GameTools.GetErrCodeText(3088);
            SetBtnFriendStateAndColor(false);
            break;
        case FriendState.Apply_No:
        case FriendState.Friend_List_Full_MySelf:
        case FriendState.Friend_list_Full_Player:
        case FriendState.Friend_Is_Online:
            labBtnFriendCN.text = GameTools.GetErrCodeText(3086);
            labBtnFriendEN.text = GameTools.GetErrCodeText(3089);
            SetBtnFriendStateAndColor(true);
            break;
        default:
            break;
        }
    }
    /// <summary>
    /// Turning off the BoxCollider stops NGUI clicks reaching the button, so gray here also means
    /// unclickable. A missing button, collider or sprite makes this a no-op.
    /// </summary>
    void SetBtnFriendStateAndColor(bool stateBtn){
        if(!btnAddFriend)
            return;
        BoxCollider box = btnAddFriend.GetComponent<BoxCollider>();
        UISprite sprite = btnAddFriend.GetComponent<UISprite>();
        if(!box || !sprite)
            return;
        if(stateBtn){
            box.enabled = true;
            sprite.color = Color.white;
        } else {
            box.enabled = false;
            sprite.color = Color.gray;
        }
    }
    /// <summary>
    /// Asks for the member's role info by id; the reply arrives through
    /// RESPONSE_FRIEND_GET_ROLE_INFO.
    /// </summary>
    void SendFriendState(){
        FriendGetRoleInfoPacket packet = new FriendGetRoleInfoPacket();
        packet.data.id = member.id;
        GameMain.Instance.Send(packet);
    }
    void InitData(){
        // Reads whichever member the guild model holds at enable time, so the model must hold the
        // chosen member before the panel opens.
        member = GameMain.Instance.dataPool.mGuildManager.mGuildModel.memberUnit;
    }
    /// <summary>
    /// Hides the content first, then fills sprites and labels, hooks clicks and tints the job
    /// buttons.
    /// </summary>
    void InitView(){
        ShowOrHideView(false);
        InitSprite();
        InitLabel();
        InitBtnOnClick();
        InitBtnColorState();
    }
    void InitSprite(){ //to init soulq icon and head frame
        GameTools.ShowSoulQIcon(sprIcon, member.avatarId);
        GameTools.ShowHeadFrame(sprFrame, member.headFrame);
    }
    void InitLabel(){
        labVip.text = GameTools.GetErrCodeText(3091, member.vip_lv.ToString());
        labName.text = member.name;
        labMemberJob.text = GameMain.Instance.dataPool.getGuildJobName(member.job);
    }
    /// <summary>
    /// Runs on every OnEnable; each button drops its earlier BtnOnClick delegate before adding
    /// it again, so every button holds it once.
    /// </summary>
    void InitBtnOnClick(){
        UIEventListener.Get(btnAddFriend).onClick -= BtnOnClick;
        UIEventListener.Get(btnAddFriend).onClick += BtnOnClick;
        UIEventListener.Get(btnPrivateTalk).onClick -= BtnOnClick;
        UIEventListener.Get(btnPrivateTalk).onClick += BtnOnClick;
        UIEventListener.Get(btnShengZhi).onClick -= BtnOnClick;
        UIEventListener.Get(btnShengZhi).onClick += BtnOnClick;
        UIEventListener.Get(btnJiangZhi).onClick -= BtnOnClick;
        UIEventListener.Get(btnJiangZhi).onClick += BtnOnClick;
        UIEventListener.Get(btnKick).onClick -= BtnOnClick;
        UIEventListener.Get(btnKick).onClick += BtnOnClick;
        UIEventListener.Get(btnMark).onClick -= BtnOnClick;
        UIEventListener.Get(btnMark).onClick += BtnOnClick;
    }
    void InitBtnColorState(){
        // A smaller job number ranks higher, so the local role may act only on members whose
        // number is larger. Example: own job 2 and member job 3 reach the last inner branch,
        // tinting both white. Only colour changes here; BtnOnClick repeats the check on click.
        if(GameMain.Instance.dataPool.roleInfo.union_job < member.job){ //to judge permission
           // A member at job 1 or 2 has promote grayed; a member at job 4 has demote grayed.
           if(member.job <= 2){
                SetBtnColor(btnShengZhi, false);
                SetBtnColor(btnJiangZhi, true);
           }
           else if(member.job == 4) {
                SetBtnColor(btnShengZhi, true);
                SetBtnColor(btnJiangZhi, false);
            }
            else {
                SetBtnColor(btnShengZhi, true);
                SetBtnColor(btnJiangZhi, true);
        }
            SetBtnColor(btnKick, true);
        } else {
            SetBtnColor(btnShengZhi, false);
            SetBtnColor(btnJiangZhi, false);
            SetBtnColor(btnKick, false);
        }
    }
    /// <summary>
    /// Changes tint only. Unlike SetBtnFriendStateAndColor it leaves the collider alone, so a gray
    /// button still sends clicks.
    /// </summary>
    void SetBtnColor(GameObject btn, bool state){
        if(!btn)
            return;
        UISprite sprite = btn.GetComponent<UISprite>() as UISprite;
        if(!sprite)
            return;
        if(state)
            sprite.color = Color.white;
        else
            sprite.color = Color.gray;
    }
    /// <summary>
    /// btnMark is not toggled, so it keeps its state while the rest is hidden.
    /// </summary>
    void ShowOrHideView(bool state){
        btnPrivateTalk.SetActive(state);
        btnShengZhi.SetActive(state);
        btnJiangZhi.SetActive(state);
        btnKick.SetActive(state);
        btnAddFriend.SetActive(state);
        labVip.gameObject.SetActive(state);
        labName.gameObject.SetActive(state);
        labMemberJob.gameObject.SetActive(state);
        sprIcon.gameObject.SetActive(state);
        sprFrame.gameObject.SetActive(state);
    }
    void BtnOnClick(GameObject go){
        // Cases match GameObject names in the scene, so renaming a button object drops its action
        // without error.
        switch(go.name){
        case "addFriend": AddFriendCallBack();
            break;
        // friendInfo exists only after the friend-state reply; until then this button is hidden by
        // ShowOrHideView(false).
        case "privateTalk": ChatRole cr = new ChatRole();
            cr.rid = friendInfo.id;
            cr.region = friendInfo.region;
            cr.name = friendInfo.name;
            // This panel's own OnToPrivateChat also hears the broadcast.
            Messenger.Broadcast<ChatRole>(NotiConst.uiLogic_to_private_chat_panel, cr);
            break;
        case "shengzhi":
            if(member.job == 1){ //is chief
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3093, member.name), 0, false);            
            } else {
                if(GameMain.Instance.dataPool.roleInfo.union_job < member.job){
                    // The confirm text names the job one step up: a member at job 3 shows the name
                    // of job 2.
                    string confirmText = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2114), member.name, GameMain.Instance.dataPool.getGuildJobName(member.job - 1));
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(confirmText, SendUpJobMessage, null, CloseThePanel, null);
                } else {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3084), 0, false);
                }
            }
            break;
        case "jiangzhi":
            if(member.job == 4){ //is normal
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3092, member.name), 0, false);            
            } else {
                if(GameMain.Instance.dataPool.roleInfo.union_job < member.job){
                    // The confirm text names the job one step down: a member at job 2 shows the
                    // name of job 3.
                    string confirmText = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2114), member.name, GameMain.Instance.dataPool.getGuildJobName(member.job + 1));
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(confirmText, SendDownJobMessage, null, CloseThePanel, null);
                } else {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3084), 0, false);
                }
            }
            break;
        case "kick":
            // Uses the same rank test as promote and demote, with no check on which job the member
            // holds.
            if(GameMain.Instance.dataPool.roleInfo.union_job < member.job){
                string confirmText = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2115), member.name);
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(confirmText, SendExitMessage, null, CloseThePanel, null);
            } else {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3084), 0, false);
            }
            break;
        // A click on the object named mask closes the panel.
        case "mask": CloseThePanel(null);
            break;
        default:
            break;
        }
    }
    /// <summary>
    /// Stores the chat target, closes all open panels, then switches the chat view to private and
    /// shows it.
    /// </summary>
    void OnToPrivateChat(ChatRole obj) {
        Singleton<ChatModel>.Instance.privateVo = obj;
        GameTools.CloseAllPanel();
        UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
        UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
    }
    void AddFriendCallBack() {
        switch(friendState){ //to judge add friend oder not
        case FriendState.Friend_Has:
        case FriendState.Apply_Has: //if friend already or has apply, it couldn't add and don't respose! so it couldn't pop tips!
            break;
        case FriendState.Apply_No:
            SendAddFriend();
            break;
        // A full list on either side is reported locally without sending a request.
        case FriendState.Friend_List_Full_MySelf:
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4001), 0, false);
            break;
        case FriendState.Friend_list_Full_Player:
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4003), 0, false);
            break;
        case FriendState.Friend_Is_Online:
            break;
        }
    }
    /// <summary>
    /// The reply arrives through RESPONSE_FRIEND_ADD_FRIEND and updates friendState.
    /// </summary>
    void SendAddFriend(){
        FriendAddFriendPacket packet = new FriendAddFriendPacket();
        packet.data.id = member.id;
        GameMain.Instance.Send(packet);
    }
    /// <summary>
    /// The confirm-panel OK callbacks pass 1 for promote, 2 for demote and 0 for kick, and each
    /// then closes this panel. The object argument is ignored.
    /// </summary>
    public void SendUpJobMessage(object obj){
        GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(member.id, 1);
        CloseThePanel(null);
    }
    public void SendDownJobMessage(object obj){
        GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(member.id, 2);
        CloseThePanel(null);
    }
    public void SendExitMessage(object obj){
        GGameMsgProcess.GetInstance().sendChangeMemberJobMessage(member.id, 0);
        CloseThePanel(null);
    }
    /// <summary>
    /// Takes an object so it can serve as the confirm panel's cancel callback as well as being
    /// called directly.
    /// </summary>
    void CloseThePanel(object obj){
        GameTools.ClosePanelID(PANEL_ID.Guild_Member_Operate_panel);
    }
}
