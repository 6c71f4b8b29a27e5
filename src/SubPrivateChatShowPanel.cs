/*
 * Shows private chat with the current partner. Enabling shows the partner name, builds items from
 * the model's limited private list, and hooks onReposition so every layout scrolls to the end.
 * While enabled it handles two signals: a new chat unit, and a change of partner that refreshes
 * the name. New private units become chat items only when toRoleOnline is 0; otherwise a tip is
 * shown. Disabling unhooks the reposition handler, closes every child item and removes both
 * listeners.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using static UI;
using UnityEngine;
using JNDebugger;
using CyraNia.Resource;

public class SubPrivateChatShowPanel : MonoBehaviour, ISubChatShowPanel {

    public UILabel roleName;
    public UITable table;
    public UIScrollView scorView;
    Task spawnUnits;
    ChatType chatType = ChatType.CHAT_PRIVATE;

    #region 通用数据相关
    void OnEnable() {
        // Hooked before LoadChatUnits, so the Reposition at the end of loading already scrolls to
        // the end.
        table.onReposition += SetPosition;
        SetPrivateRole();
        spawnUnits = null;
        LoadChatUnits();
        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
        Messenger.AddListener(NotiConst.gameModel_chatModle_setPrivateRole_Signal.ToString(), SetPrivateRole);
    }

    void OnDisable() {
        if (table.onReposition != null)
            table.onReposition -= SetPosition;
        if (spawnUnits != null && spawnUnits.Running) {
            spawnUnits.Stop();
        }
        foreach (Transform item in table.transform) {
            item.GetComponent<DragItemPanel>().Close();
        }
        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_setPrivateRole_Signal.ToString(), SetPrivateRole);
    }
    /// <summary>
    /// 设置私聊中的角色信息
    /// </summary>
    public void SetPrivateRole() {
        // Shows an empty name when no partner is chosen, instead of reading a null privateVo.
        roleName.text = Singleton<ChatModel>.Instance.privateVo == null ? string.Empty : Singleton<ChatModel>.Instance.privateVo.name;
    }

    public void LoadChatUnits() {
        List<ChatUnit> list = Singleton<ChatModel>.Instance.getPrivateChatUnitsWithLimit();

        ArrayList dataList = new ArrayList();
        //组装data
        for (int i = 0; i < list.Count; i++) {
            dataList.Add(new object[] { list[i] });
        } 

        string itemPath = GameTools.GetArrStringToString(new string[] { DragItem.prePath, "/", DragItem.chatItem });

        // The loop condition re-checks table and dataList on each pass, so a missing table adds no
        // items.
        for (int i = 0; (table != null) && (dataList != null) && (i < dataList.Count); ++i) {

            GameObject item = GameTools.AddChild(table.gameObject, itemPath);
            item.transform.name = item.transform.name + i;
            item.transform.localScale = item.transform.localScale * 1;
            item.GetComponent<DragItemPanel>().InitModel(dataList[i]);
            item.GetComponent<DragItemPanel>().TriggeriInitModelSignal();
        }
        // 这是表用来设置上下左右的 对齐
        if (table != null) {
            table.Reposition();
        }
    }
    #endregion

    #region 信息相关
    public void OnAddMail(ChatType chatType) {
        if (chatType == this.chatType) {
            // The unit is popped before the online check, so it leaves the model even when only a
            // tip is shown.
            ChatUnit temp = Singleton<ChatModel>.Instance.PopOnePrivate();
            // A toRoleOnline of 0 adds the message as a ChatBar; any other value shows the tip for
            // error code 8147 instead.
            if (temp.toRoleOnline == 0){
                string itemPath = GameTools.GetArrStringToString(new string[] { DragItem.prePath, "/", DragItem.chatItem });
                GameObject obj = GameTools.AddChildInitialize(table.gameObject, itemPath, ".prefab", ResourceType.ASSET, false);
                obj.GetComponent<ChatBar>().InitModel(new object[] { temp });
                table.Reposition();
            }else {
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8147));
            }
        }
    }

    /// <summary>
    /// A drag amount of (1, 1) puts the view at the far end on both axes after each layout.
    /// </summary>
    public void SetPosition() {
        scorView.SetDragAmount(1, 1, false);
    }
    #endregion
}
