/*
 * Holds two guild member screens. GuildMemberPanel requests the member list when enabled; in
 * initMemberList it gates btns[1] by the player's union job, sorts the cached member list, and
 * spawns one draggable row per member into grid[0]. GuildMemberInfoPanel fills its labels and
 * avatar from memberInfo, which must be assigned before the panel is enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JNDebugger;
using CyraNia.Resource;
using Core;
using System.Collections;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class GuildMemberPanel : BaseGuildPanel
{
    public override void InitWidget()
    {
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        // Only sends the request. The rows are drawn by initMemberList, which reads the cached
        // model rather than anything returned here.
        getGuildMemberList();
    }

    //获取公会成员列表
    public void getGuildMemberList()
    {
        GGameMsgProcess.GetInstance().SendMessageGetMemberList();
    }

    public void initMemberList()
    {
        // A job value of 2 or lower enables btns[1]. Higher values disable both its collider and
        // its UIButton, so it neither takes clicks nor looks active.
        if (GameMain.Instance.dataPool.roleInfo.union_job <= 2)
        {
            basePanel.btns[1].GetComponent<BoxCollider>().enabled = true;
            basePanel.btns[1].GetComponent<UIButton>().isEnabled = true;
        }
        else 
        {
            basePanel.btns[1].GetComponent<BoxCollider>().enabled = false;
            basePanel.btns[1].GetComponent<UIButton>().isEnabled = false;
        }

        List<UnionMemberUnit> memberUnits = GameMain.Instance.dataPool.mGuildManager.mGuildModel.memberList;
        // Sorts the model's own list in place, so anything else reading memberList also sees this
        // order.
        memberUnits.Sort(compare);

        string path = UI.DragItem.prePath + "/" + UI.DragItem.memberListItem;

        // The members are copied into an ArrayList because SpawnDragItems takes one.
        ArrayList arrmsg = new ArrayList();
        for (int i = 0; i < memberUnits.Count; i++)
        {
            arrmsg.Add(memberUnits[i]);
        }
        GameMain.Instance.StartCoroutine(
           NGUITools.SpawnDragItems(basePanel.grid[0], arrmsg, path, 1, (item) => 
           {
               // Each spawned row gets a UIDragScrollView tied to scrollViews[0], so dragging on a
               // row scrolls the list.
               item.gameObject.AddComponent<UIDragScrollView>();
               item.gameObject.GetComponent<UIDragScrollView>().scrollView = basePanel.scrollViews[0];
           }, null));
    }

    /// <summary>
    /// Orders by offline_time ascending, then job ascending, then battle_power, level and id
    /// descending. Example: two members with offline_time 0 and job 1 and powers 500 and 800 put
    /// the 800 member first. Equal ids reach the last branch and return 1, so this comparer never
    /// returns 0.
    /// </summary>
    public int compare(UnionMemberUnit unit1, UnionMemberUnit unit2)
    {
        if (unit1.offline_time < unit2.offline_time)
        {
            return -1;
        }
        else if(unit1.offline_time == unit2.offline_time)
        {
            if (unit1.job < unit2.job)
            {
                return -1;
            }
            else if (unit1.job == unit2.job)
            {
                if (unit1.battle_power > unit2.battle_power)
                {
                    return -1;
                }
                else if (unit1.battle_power == unit2.battle_power)
                {
                    if (unit1.level > unit2.level)
                    {
                        return -1;
                    }
                    else if (unit1.level == unit2.level)
                    {
                        if (unit1.id > unit2.id)
                        {
                            return -1;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }
        }
        else
        {
            return 1;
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
            case "search":
                break;
        }
    }
}

//公会成员详情界面
public class GuildMemberInfoPanel : PanelUnit
{
    public UILabel levelLab { get { return basePanel.label[0]; } }
    public UILabel battlePowerLab { get { return basePanel.label[1]; } }
    public UILabel guildJobLab { get { return basePanel.label[2]; } }
    public UILabel totleDonateLab { get { return basePanel.label[3]; } }
    public UILabel stateLab { get { return basePanel.label[4]; } }
    public UI2DSprite icon { get { return basePanel.sprite[0]; } }

    /// <summary>
    /// Must be set before the panel is enabled, because OnEnable calls initView, which reads this
    /// field without a null check.
    /// </summary>
    public UnionMemberUnit memberInfo;

    public override void InitWidget()
    {
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        initView();
    }

    public override void OnDisable()
    {
        // Drops the avatar sprite reference when the panel closes.
        icon.sprite2D = null;
    }

    //获取公会成员信息
    public void getGuildMemberList()
    {
        GGameMsgProcess.GetInstance().SendMessageGetMemberList();
    }

    public void initView()
    {
        levelLab.text = memberInfo.level.ToString();
        battlePowerLab.text = memberInfo.battle_power.ToString();
        guildJobLab.text = GameMain.Instance.dataPool.getGuildJobName(memberInfo.job);
        totleDonateLab.text = memberInfo.donate.ToString();
        // An offline_time of 0 selects text 8121; any other value selects text 8122.
        stateLab.text = memberInfo.offline_time != 0 ? GameTools.GetErrCodeText(8122) : GameTools.GetErrCodeText(8121);
        GameTools.ShowSoulQIcon(icon, memberInfo.avatarId);
    }

    public void BtnClick(GameObject obj)
    {
        string name = obj.name;
        switch (name)
        {
            case "sureBtn":
                GameTools.ClosePanelID(PANEL_ID.Guild_Member_Info_Panel);
                break;
        }
    }
}
