/*
 * Shows guild chat in a table inside a scroll view. On enable it builds one chat item per unit
 * from the model's limited guild list and hooks onReposition, so every layout scrolls to the end.
 * While enabled, each add-chat-unit signal for the guild channel appends one more message. On
 * disable it closes every child item and removes both subscriptions.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;
using JNDebugger;
using CyraNia.Resource;
using static UI;

public class SubGuildChatShowPanel : MonoBehaviour, ISubChatShowPanel {
    public UITable table;
    public UIScrollView scorView;



    #region 时序
    /// <summary>
    /// OnAddMail compares each signal against this channel; signals for other channels are ignored.
    /// </summary>
    ChatType chatType = ChatType.CHAT_GUILD;
    void OnEnable() {
        table.onReposition += SetPosition;
        LoadChatUnits();

        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
    }

    void OnDisable() {
        // Each child must carry a DragItemPanel, or GetComponent returns null here.
        foreach (Transform item in table.transform) {
            item.GetComponent<DragItemPanel>().Close();
        }
        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
        if (table.onReposition != null) {
            table.onReposition -= SetPosition;
        }
    }
    #endregion

    #region 数据展现相关

    /// <summary>
    /// 加载聊天单元
    /// </summary>
    public void LoadChatUnits() {
        List<ChatUnit> list = Singleton<ChatModel>.Instance.GetGuildChatUnitsWithLimit();

        ArrayList dataList = new ArrayList();
        //组装data
        for (int i = 0; i < list.Count; i++) {
            // Each unit is wrapped in a one-element object array, the shape
            // DragItemPanel.InitModel is given.
            dataList.Add(new object[] { list[i] });
        }
        string itemPath = GameTools.GetArrStringToString(new string[] { DragItem.prePath, "/", DragItem.chatItem });

        for (int i = 0; (table != null) && (dataList != null) && (i < dataList.Count); ++i) {

            GameObject item = GameTools.AddChild(table.gameObject, itemPath);
            // Appends the loop index to the instance name so sibling items get distinct names.
            item.transform.name = item.transform.name + i;
            item.transform.localScale = item.transform.localScale * 1;
            item.GetComponent<DragItemPanel>().InitModel(dataList[i]);
            item.GetComponent<DragItemPanel>().TriggeriInitModelSignal();
        }
        if (table != null) {
            // Lays out the new children and raises onReposition, which reaches SetPosition and
            // scrolls to the end.
            table.Reposition();
        }

    }


    /// <summary>
    /// 设置table的位置
    /// </summary>
    public void SetPosition() {
        // A drag amount of (1, 1) moves the view to the far end on both axes.
        scorView.SetDragAmount(1, 1, false);
    }
    #endregion

    /// <summary>
    /// Each matching signal pops exactly one guild unit from the model and adds a ChatBar for it;
    /// non-matching signals leave the model untouched.
    /// </summary>
    public void OnAddMail(ChatType chatType) {
        if (chatType == this.chatType) {
            string itemPath = GameTools.GetArrStringToString(new string[] { DragItem.prePath, "/", DragItem.chatItem });
            GameObject obj = GameTools.AddChildInitialize(table.gameObject, itemPath, ".prefab", ResourceType.ASSET, false);
            obj.GetComponent<ChatBar>().InitModel(new object[] { Singleton<ChatModel>.Instance.PopOneGuild() });
            table.Reposition();
        }
    }
}
