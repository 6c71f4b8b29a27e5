/*
 * Two kinds of server-select list rows. CurServerGroupUnit shows one group tab and, when clicked,
 * asks its ServerListPanel to refill the list with that group's servers. CurServerUnit shows a
 * single server's index, name and state, and when clicked passes that server to the LoginCtrl
 * singleton for login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Core;


public class CurServerGroupUnit : DragItemPanel
{
    public UILabel serverIndexLabel;
    public ServerListPanel parent;
    public int index;
    public SelectServerData.WsServerUnit[] group;

    public override void InitModel(object curargs)
    {
        // curargs must be an object array of int index, WsServerUnit[] group and ServerListPanel
        // parent, in that order.
        object[] curArgs = (object[])curargs;
        index = (int)curArgs[0];
        group = (SelectServerData.WsServerUnit[])curArgs[1];
        parent = (ServerListPanel)curArgs[2];

        ShowServerInfo(index); 
    }

    public void ShowServerInfo(int idx)
    {
        // Index 0 gets its own text (2212). Every other index is formatted into 2211.
        serverIndexLabel.text = idx != 0 ? GameTools.GetErrCodeText(2211, idx.ToString()) : GameTools.GetErrCodeText(2212);
    }

    public void OnClick()
    {
        parent.RresthCurSeverList(index, group);
    }
}

public class CurServerUnit : DragItemPanel
{
    public UILabel serverIndexLabel;
    public UILabel serverNameLabel;
    public UILabel serverStateLabel;

    SelectServerData.WsServerUnit curServer;
    public override void InitModel(object curargs)
    {
        // curargs must be an object array of the display index (int) followed by the WsServerUnit.
        object[] curArgs = (object[])curargs;
        int tempIdx = (int)curArgs[0];
        curServer = (SelectServerData.WsServerUnit)curArgs[1];

        ShowServerInfo(tempIdx,curServer);
    }

    public string GetServeState(int serverIndex, SelectServerData.WsServerUnit curServer)
    {
        string temp = string.Empty;

        // ranking is a comma-separated list of codes. Sorting them as strings fixes the order of
        // the appended texts regardless of the order the server sent. For example, "3,1" becomes
        // "1","3" and gives text 3202 followed by 3203.
        string[] states = curServer.ranking.Split(',');
        List<string> stateList = states.ToList();
        stateList.Sort();

        for (int i = 0; i < stateList.Count; i++)
        {
            switch (stateList[i])
            {
                // Code "0", and any code outside "1" to "5", adds nothing, so an all-zero ranking
                // gives an empty string.
                case "0":
                    break;
                case "1":
                    temp += GameTools.GetErrCodeText(3202);
                    break;
                case "2":
                    temp += GameTools.GetErrCodeText(3201);
                    break;
                case "3":
                    temp += GameTools.GetErrCodeText(3203);
                    break;
                case "4":
                    temp += GameTools.GetErrCodeText(3204);
                    break;
                case "5":
                    temp += GameTools.GetErrCodeText(3205);
                    break;
                default:
                    break;
            }
        }

        return temp;
    }

    public void ShowServerInfo(int serverIndex, SelectServerData.WsServerUnit curServer)
    {
        serverIndexLabel.text = GameTools.GetErrCodeText(8178, serverIndex.ToString());

        // The label is cleared first because the default branch appends to it.
        serverStateLabel.text = string.Empty;

        switch (curServer.state)
        {
            case 1:
                serverStateLabel.text = GameTools.GetErrCodeText(1044);
                // The integer divisions each give 1, so this colour is white.
                serverStateLabel.color = new Color(255 / 255, 255 / 255, 255 / 255);
                break;

            case 2:
                serverStateLabel.text = GameTools.GetErrCodeText(1040);
                serverStateLabel.color = new Color(165f / 255, 165f / 255, 165f / 255);
                break;
            default:
                // Ranking texts are shown only when the state is neither 1 nor 2.
                serverStateLabel.text += GetServeState(serverIndex, curServer);
                break;

        }
        serverNameLabel.text = curServer.sName;
    }

    public void OnClick()
    {
        Singleton<LoginCtrl>.Instance.SelectLoginServer(curServer);
    }
}
