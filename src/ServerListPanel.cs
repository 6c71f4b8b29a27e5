/*
 * Builds the server picker. Start sorts SelectServerData.gameSever by ranking and splits it into
 * groups of SystemDataContant.server_show_fragment. It then spawns one tab item per group and
 * fills the server grid with the first group. Each tab item is given its number, its servers and
 * this panel. The panel hides itself when GS_SELECT_SEVER is broadcast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using com.lorlatra.battlemodule;
using UnityEngine;

public class ServerListPanel : MonoBehaviour
{
    /// <summary>
    /// 当前选择服务器片区列表
    /// </summary>
    public UIGrid group_grid;

    /// <summary>
    /// 当前区服务器列表
    /// </summary>
    public UIGrid server_unit_grid;

    // Use this for initialization
    private void Start()
    {
        RestCurSeverGroups();
        // Added in Start and removed in OnDestroy, so the listener stays registered while the
        // object is only hidden.
        Messenger.AddListener(Protocal.GS_SELECT_SEVER, Close);
    }

    void OnDestroy()
    {
        Messenger.RemoveListener(Protocal.GS_SELECT_SEVER, Close);
    }
    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 按推荐程度排序
    /// </summary>
    /// <param name="wl"></param>
    /// <param name="wr"></param>
    /// <returns></returns>
    public int SortGameServeList(SelectServerData.WsServerUnit wl, SelectServerData.WsServerUnit wr)
    {
        // Comparison for List.Sort that puts the higher GetRankNum first and, on equal rank, the
        // higher sId first. Example: rank 200 against rank 20 returns -1, so the server with 200
        // comes first.
        string[] l = wl.ranking.Split(',');
        string[] r = wr.ranking.Split(',');
        if (GetRankNum(l) < GetRankNum(r))
        {
            return 1;
        }
        else if (GetRankNum(l) == GetRankNum(r)) //相当
        {
            
            if (wl.sId < wr.sId)
            {
                return 1;
            }
            else if (wl.sId == wr.sId)
            {
                if (wl.sId < wr.sId)
                {
                    return 1;
                }
                else if(wl.sId == wr.sId)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }
    }

    public int GetRankNum(string[] strServe)
    {
        // Product of factors from the ranking codes, starting at 1. Each "1" multiplies by 10 and
        // each "2" by 20, and other codes leave it unchanged. Example: "1,2" gives 200 and "0"
        // gives 1.
        int state = 1;
        for (int i = 0; i < strServe.Length; i++)
        {
            string ss = strServe[i];
            switch (ss)
            {
                //按照新服
                case "0":
                    continue;
                case "1":
                    state = state * 10;
                    continue;
                case "2":
                    state = state * 20;
                    continue;
            }
        }
        return state;
    }

    public void RestCurSeverGroups()
    {
        List<SelectServerData.WsServerUnit> wsServerList = Singleton<SelectServerData>.Instance.gameSever;

        // Sorts the shared gameSever list in place, so other readers of SelectServerData see the
        // new order.
        wsServerList.Sort(SortGameServeList);
        SelectServerData.WsServerUnit[][] serverList =
        com.lorlatra.battlemodule.Util.SpliteToArrays_CertainCols(wsServerList.ToArray(),  SystemDataContant.server_show_fragment);
        ArrayList list = new ArrayList();
        for (int i = 0; i < serverList.Length; i++)
        {
            //第0组为推荐，页签显示区另行排列
            list.Add(new object[] { i==0?0: serverList.Length-i, serverList[i], this });
        }
        string res = UI.DragItem.CurServerGroupUnit;
        // serverList[0] is read next, so at least one group is required.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(group_grid, list, res));
        //第0组为推荐，突出显示
        RresthCurSeverList(0,serverList[0]);
    }

    /// <summary>
    /// 刷新显示当前服务器列表
    /// </summary>
    /// <param name="index">当前组</param>
    /// <param name="groups">当前组的服务器列表</param>
    public void RresthCurSeverList(int index, SelectServerData.WsServerUnit[] groups)
    {
        ArrayList list = new ArrayList();
        for (int i = 0; i < groups.Length; i++)
        {
            // The display number is index * 20 + i + 1, so group 0 starts at 1 and group 1 at 21.
            list.Add(new object[] { index * 20 + i + 1, groups[i] });
        }

        string res = UI.DragItem.CurServerUnit;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(server_unit_grid, list, res));
    }
}
