/*
 * Shows system notification chat in a table. On enable it waits delay seconds on a vp_Timer, then
 * spawns all items through a Task coroutine that scrolls to the end once it finishes. Each
 * add-chat-unit signal for the notification channel appends one item and scrolls at once. On
 * disable it cancels the pending timer, stops an unfinished spawn and removes the listener.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using JNDebugger;
using CyraNia.Resource;
using static UI;

public class SubNotificationChatShowPanel : MonoBehaviour, ISubChatShowPanel {

    public UITable table;
    public UIScrollView scorView;

    ChatType chatType = ChatType.CHAT_NOTIFICATION;

    #region 时序
    [Header("加个延迟参数用来保证tween的执行")]
    public float delay=0.5f;

    /// <summary>
    /// Holds the spawn coroutine while it runs; the completion callback clears it, so OnDisable
    /// stops only a spawn that is still running.
    /// </summary>
    Task spawnUnits;

    /// <summary>
    /// Set to null inside the timer callback, so after the delay has fired OnDisable has nothing to
    /// cancel.
    /// </summary>
    vp_Timer.Handle vp;

    void OnEnable() {
        spawnUnits = null;
        vp = new vp_Timer.Handle();
        vp_Timer.In(this.delay, delegate {
            vp = null;
            LoadChatUnits();
        }, vp);
        Messenger.AddListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
    }

    void OnDisable() {
        if (vp != null && vp.Active) vp.Cancel();
        if (spawnUnits != null && spawnUnits.Running){
            spawnUnits.Stop();
            Debugger.Log("关闭协程");
        }
        Messenger.RemoveListener<ChatType>(NotiConst.gameModel_chatModle_addChatUnit_Signal.ToString(), OnAddMail);
    }
    #endregion

    #region 数据相关
    public void LoadChatUnits() {
        List<ChatUnit> list = Singleton<ChatModel>.Instance.GetSystemChatUnitsWithLimit();

        ArrayList dataList = new ArrayList();
        //组装data
        for (int i = 0; i < list.Count; i++) {
            dataList.Add(new object[] { list[i] });
        }
        string itemPath = DragItem.prePath + "/" + DragItem.chatItem;
        // The completion delegate clears the task reference and scrolls to the end, because this
        // panel never hooks table.onReposition.
        this.spawnUnits = new Task(NGUITools.SpawnDragItems(table, dataList, itemPath,1, null, 
            delegate {
                Debugger.Log(" 重置一下位置 ");
                spawnUnits = null;
                scorView.SetDragAmount(1, 1, false);
            }),true);
    }
    #endregion

    /// <summary>
    /// Pops one notification per matching signal, adds its ChatBar, then repositions and scrolls
    /// directly, since no reposition handler does it for this panel.
    /// </summary>
    public void OnAddMail(ChatType chatType) {

        if (chatType == this.chatType) {
            ChatUnit unit = Singleton<ChatModel>.Instance.PopOneNotification();
            Debugger.Log(" OnAddMail " + chatType.ToString() + " message " + unit.message);
            string itemPath = GameTools.GetArrStringToString(new string[] { DragItem.prePath, "/", DragItem.chatItem });
            GameObject obj = GameTools.AddChildInitialize(table.gameObject, itemPath, ".prefab", ResourceType.ASSET, false);
            obj.GetComponent<ChatBar>().InitModel(new object[] { unit });
            table.Reposition();
            scorView.SetDragAmount(1, 1, false);
        }
    }
}
