/*
 * Controls the chat window on top of PanelUnit. Init trims the world, guild and private message
 * lists to their configured maxima, InitWidget routes every button into BtnClick, and OnEnable
 * syncs the tabs and unread markers. Channel buttons ask ChatCtrl to switch, and the resulting
 * switch-tab signal moves both selectManagers to the new channel. Send buttons check the level,
 * blank input, a shared cooldown and, for private chat, a chosen partner, then mask words and send
 * a ChatMsg. A fresh-input signal clears all inputs, and disabling cancels the cooldown.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using JNDebugger;

public class mChatPanel : PanelUnit {

    /// <summary>
    /// Looked up from view[0] on every access; tabSelectMgr does the same on view[1].
    /// </summary>
    public selectManager selectMgr {
        get {
            return basePanel.view[0].GetComponent<selectManager>();
        }
    }

    public selectManager tabSelectMgr {
        get {
            return basePanel.view[1].GetComponent<selectManager>();
        }
    }

    /// <summary>
    /// A single cooldown handle is shared by world, guild and private sends, so sending on one
    /// channel blocks the others until it expires.
    /// </summary>
    vp_Timer.Handle chatCd = new vp_Timer.Handle();
    #region 初始化
    public override void Init() {
        //这里检查clear掉过多的数据
        if (Singleton<ChatModel>.Instance.worldMsg.Count > SystemDataContant.chat_WORLD_Max) {
            // RemoveRange from index 0 drops the front entries and keeps the last chat_WORLD_Max;
            // for example 130 entries with a max of 100 loses the first 30. Guild and private
            // follow the same rule.
            Singleton<ChatModel>.Instance.worldMsg.RemoveRange(0, Singleton<ChatModel>.Instance.worldMsg.Count - SystemDataContant.chat_WORLD_Max);
        }
        if (Singleton<ChatModel>.Instance.guildMsg.Count > SystemDataContant.chat_Guild_Max) {
            Singleton<ChatModel>.Instance.guildMsg.RemoveRange(0, Singleton<ChatModel>.Instance.guildMsg.Count - SystemDataContant.chat_Guild_Max);
        }
        if (Singleton<ChatModel>.Instance.privateMsg.Count > SystemDataContant.chat_private_Max) {
            Singleton<ChatModel>.Instance.privateMsg.RemoveRange(0, Singleton<ChatModel>.Instance.privateMsg.Count - SystemDataContant.chat_private_Max);
        }

    }

    public override void InitWidget() {

        foreach (var item in basePanel.btns) {
            UIEventListener.Get(item.gameObject).onClick += BtnClick;
        }
    }

    public override void OnEnable() {
        // Passes the current channel as both old and new value, so the tabs match the model on
        // every enable.
        OncurChatChanged(Singleton<ChatModel>.Instance.curChat, Singleton<ChatModel>.Instance.curChat);
        GuildChatRuby();
        PrivateChatRuby();
    }

    protected override void OnAddListener() {
        Messenger.AddListener(NotiConst.uiLogic_chatModle_freshinput_Signal, FreshView);

        Messenger.AddListener<ChatType, ChatType>(NotiConst.gameModel_chatModle_switchtab_Signal.ToString(), OncurChatChanged);
        Messenger.AddListener(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString(), PrivateChatRuby);
        Messenger.AddListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), GuildChatRuby);
    }

    protected override void OnRemoveListener() {
        Messenger.RemoveListener(NotiConst.uiLogic_chatModle_freshinput_Signal, FreshView); //关掉然后重新开的话，要重新新输入

        Messenger.RemoveListener<ChatType, ChatType>(NotiConst.gameModel_chatModle_switchtab_Signal.ToString(), OncurChatChanged);
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_private_notread_records_change_singal.ToString(), PrivateChatRuby);
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), GuildChatRuby);
    }
    #endregion
    #region 事件
    /// <summary>
    /// normal_sprite[1] marks unread guild messages and normal_sprite[0] unread private ones; each
    /// is shown only while its count is above 0.
    /// </summary>
    private void GuildChatRuby() {
        if (Singleton<ChatModel>.Instance.notReadGuildMsgCount > 0) {
            basePanel.normal_sprite[1].gameObject.SetActive(true);
        } else {
            basePanel.normal_sprite[1].gameObject.SetActive(false);
        }
    }

    private void PrivateChatRuby() {
        if (Singleton<ChatModel>.Instance.notReadPrivateMsgCount > 0) {
            basePanel.normal_sprite[0].gameObject.SetActive(true);
        } else {
            basePanel.normal_sprite[0].gameObject.SetActive(false);
        }

    }
    #endregion

    /// <summary>
    /// Cancelling here lets the first send after reopening go through without waiting.
    /// </summary>
    public override void OnDisable() {
        //这里是关闭聊天界面的时候 关闭 聊天cd的倒计时
        if (chatCd.Active) chatCd.Cancel();

    }

    #region 刷新页面的


    private void BtnClick(GameObject goObj) {
        // The cooldown length in seconds is read on every click, including clicks on non-send
        // buttons.
        CfgConstVo constVo = StaticDataPool.Instance.configConstPool.GetCfgConstVo(ConstForClient.CHAT_CD);
        string goName = goObj.name;
        switch (goName) {
            case "shijieB":
                UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_WORLD);
                break;
            case "siliaoB":
                UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_PRIVATE);
                break;
            case "gonghuiB":
                // The guild tab opens only with a nonzero union_id; otherwise a tip with error
                // code 170 is shown and the channel stays as it was.
                if (GameMain.Instance.dataPool.roleModel.union_id == 0) {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(170));
                } else {
                    UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_GUILD);
                }
                break;
            case "danmuB":
                UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_NOTIFICATION);
                break;
            case "BackBtn":
                GameTools.ClosePanelID(panelId);
                break;
            case "World_send":
               
                if (ChatStartLevel()) {
                    // Blank or whitespace-only input returns before the cooldown starts, so a
                    // rejected send costs no cooldown.
                    if (basePanel.inputs[0].value == string.Empty || basePanel.inputs[0].value.Trim() == string.Empty) {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1081));
                        return;
                    }
                    if (chatCd.Active) {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1082));
                        return;
                    } else {
                        // Starting the timer on chatCd makes it Active for constVo.value seconds;
                        // its callback only logs, and the Active check above is what blocks sends.
                        vp_Timer.In(constVo.value * 1.0f, () => Debugger.Log("聊天CD结束"), chatCd);
                    }
                   ChatMsg chatMsg = new ChatMsg();
                   chatMsg.data.type = ChatType.CHAT_WORLD;
                   // Masked words are replaced with "*" before the message leaves the client.
                   chatMsg.data.message = StaticDataPool.Instance.configMaskWordPool.GetInMaskWordStr(basePanel.inputs[0].value, "*");
                   GameMain.Instance.SendChat(chatMsg);             
                }
                break;
            case "GongHui_send":
                
                if (ChatStartLevel()) {
                    if (basePanel.inputs[1].value == string.Empty || basePanel.inputs[1].value.Trim() == string.Empty) {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1081));
                        return;
                    }
                    if (chatCd.Active) {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1082));
                        return;
                    } else {
                        vp_Timer.In(constVo.value * 1.0f, () => Debugger.Log("聊天CD结束"), chatCd);
                    }
                   ChatMsg chatMsg = new ChatMsg();
                   chatMsg.data.type = ChatType.CHAT_GUILD;
                   chatMsg.data.message = StaticDataPool.Instance.configMaskWordPool.GetInMaskWordStr(basePanel.inputs[1].value, "*");
                   GameMain.Instance.SendChat(chatMsg);
                }
                break;
            case "Private_send":
                
                if (ChatStartLevel()) {
                    if (basePanel.inputs[2].value == string.Empty || basePanel.inputs[2].value.Trim() == string.Empty) {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1081));
                        return;
                    }
                    // A private send needs a chosen partner; this check also runs before the
                    // cooldown starts.
                    if (Singleton<ChatModel>.Instance.privateVo == null) {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1083));
                        return;
                    }

                    if (chatCd.Active) {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1082));
                        return;
                    } else {
                        vp_Timer.In(constVo.value * 1.0f, () => Debugger.Log("聊天CD结束"), chatCd);    
                    }

                    ChatMsg chatMsg = new ChatMsg();
                    chatMsg.data.type = ChatType.CHAT_PRIVATE;
                    chatMsg.data.message =
                        StaticDataPool.Instance.configMaskWordPool.GetInMaskWordStr(basePanel.inputs[2].value, "*");
                    // The recipient is addressed by rid and region taken from the current
                    // privateVo.
                    chatMsg.data.toRole = new ChatRole();
                    chatMsg.data.toRole.rid = Singleton<ChatModel>.Instance.privateVo.rid;
                    chatMsg.data.toRole.region = Singleton<ChatModel>.Instance.privateVo.region;
                    GameMain.Instance.SendChat(chatMsg);
                }
                break;
            case "TanMu_send":
                    // The bullet-chat send never sends anything; it only shows the tip for error
                    // code 5000.
                    string errorMsg = GameTools.GetErrCodeText(5000);
                    SceneMgr.Instance.CreateTip(errorMsg);
                break;
        }
    }
    /// <summary>
    /// Returns false and shows a tip naming the required level when the role level is below
    /// chatStartLevel; an equal level passes.
    /// </summary>
    private bool ChatStartLevel() {
        if (GameMain.Instance.dataPool.roleInfo.level < GameMain.Instance.chatStartLevel) {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3038, new string[] { GameMain.Instance.chatStartLevel.ToString() }));
            return false;
        } else {
            return true;
        }
    }
    #endregion
    #region 切换聊天频道相关
    public void OncurChatChanged(ChatType oldValue, ChatType newValue) {

        Debugger.Log(" OncurChatChanged " + newValue);
        // The ChatType value is cast straight to a tab index for both managers, so the enum values
        // act as tab positions.
        tabSelectMgr.SetStar((int)newValue);
        selectMgr.SetStar((int)newValue);
    }


    #endregion

    #region 与细节相关
    //细节改变的时候 清空字体
    private void FreshView() {
        // Empties every input in basePanel.inputs, not only the one for the current channel.
        foreach (var item in basePanel.inputs) {
            item.value = string.Empty;
        }
    }
    #endregion
}
