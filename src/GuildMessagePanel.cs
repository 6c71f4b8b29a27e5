/*
 * Requests guild messages when enabled. initMessageList then sorts the cached model list newest
 * first and spawns one draggable row per message into grid[0].
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyraNia;
using CyraNia.Resource;
using Core;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;

public class GuildMessagePanel : BaseGuildPanel
{

    public override void InitWidget()
    {
        base.InitWidget();
    }

    public override void OnEnable()
    {
        getMessageInfo();
    }

    //获取公会留言信息
    public void getMessageInfo()
    {
        GGameMsgProcess.GetInstance().SendMessageGetMessageList();
    }

    public void initMessageList()
    {
        // Sorting acts in place on the model's list, so the model keeps this order.
        List<MessageUnit> messageList = GameMain.Instance.dataPool.mGuildManager.mGuildModel.messageList;
        string path = UI.DragItem.prePath + "/" + UI.DragItem.messageListItem;

        messageList.Sort(compare);

        // SpawnDragItems takes an ArrayList, so the sorted entries are copied into one.
        ArrayList arrmsg = new ArrayList();
        for (int i = 0; i < messageList.Count; i++)
        {
            arrmsg.Add(messageList[i]);
        }
        GameMain.Instance.StartCoroutine(
           NGUITools.SpawnDragItems(basePanel.grid[0], arrmsg, path, 1, null, null));
    }

    /// <summary>
    /// Sorts by message_create_time descending: times 100 and 200 put 200 first. Equal times return
    /// 0, and because List.Sort is unstable their relative order is not fixed.
    /// </summary>
    public int compare(MessageUnit unit1, MessageUnit unit2)
    {
        if (unit1.message_create_time < unit2.message_create_time)
        {
            return 1;
        }
        else if (unit1.message_create_time == unit2.message_create_time)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }


    public override void BtnClick(GameObject obj)
    {
        string name = obj.name;
        switch (name)
        {
            case "guanbi":
                GameTools.ClosePanelID(PANEL_ID.Guild_Member_Panel);
                break;
            case "randomGuild":
                break;
            case "search":
                break;
        }
    }
}
