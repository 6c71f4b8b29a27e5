/*
 * Hosts the guild screen's sub-panels and their tab buttons, picking the starting sub-panel by
 * whether the role belongs to a guild. Tab clicks switch sub-panels by button name, and some
 * clicks also store per-role PlayerPrefs flags that feed the red-dot checks. showRuby recomputes
 * two red-dot views from those checks. It runs when the panel is enabled, after each flag is
 * written, and on every updataReddot event while the panel is enabled.
 */
using System;
using UnityEngine;

public class GuildPanel : GroupListPanel
{
    /// <summary>
    /// True when the role's union_id is non-zero; set in InitWidget.
    /// </summary>
    public bool isJoin;

    public override void Init()
    {
        // No sub-panel is preselected until InitWidget picks one.
        default_panelId = PANEL_ID.PanelNull;
    }

    public override void InitWidget()
    {
        foreach (GameObject go in basePanel.btns)
        {
            UIEventListener.Get(go).onClick += BtnClick;
        }

        isJoin = GameMain.Instance.dataPool.roleInfo.union_id == 0 ? false : true;

        if (isJoin)
        {
            showMyGuild();
        }
        else
        {
            showGuildList();
        }

    }


    public override void OnEnable()
    {
        base.OnEnable();
        // Subscribed here and removed in OnDisable, so the red dots follow updataReddot only while
        // this panel is enabled.
        GameMain.Instance.dataPool.updataReddot += showRuby;
        
        showRuby();
        // Records the guild-add-success notice as seen for this role if it is showing.
        SetPlayerPrefsByGuildAddFinish();
    }

    public override void OnDisable()
    {
        base.OnDisable();
        GameMain.Instance.dataPool.updataReddot -= showRuby;    
    }

    public void showGuildList()
    {
        default_panelId = PANEL_ID.Guild_noJoin_Panel;
        ShowSub(default_panelId);
        // cell[0] is shown for members and cell[1] for non-members; showMyGuild swaps them.
        basePanel.cell[0].SetActive(false);
        basePanel.cell[1].SetActive(true);
    }

    public void showMyGuild()
    {
        default_panelId = PANEL_ID.Guild_mine_Panel;
        ShowSub(default_panelId);
        basePanel.cell[0].SetActive(true);
        basePanel.cell[1].SetActive(false);
    }

    protected void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "consortia": ShowSub(PANEL_ID.Guild_noJoin_Panel);
                break;
            case "guildList": ShowSub(PANEL_ID.Guild_Join_Panel);
                break;
            case "guildMessage":
                ShowSub(PANEL_ID.Guild_Message_Panel);
                // Opening through guildMessage records both dissolve flags, while myMessage
                // records only the finish flag.
                SetPlayerPrefsByGuildDissolve();
                SetPlayerPrefsByGuildDissolveFinish();
                break;
            case "guildResDef": ShowSub(PANEL_ID.Guild_Res_Def_Panel);
                break;
            case "myConsortia": ShowSub(PANEL_ID.Guild_mine_Panel);
                break;
            case "myMessage": ShowSub(PANEL_ID.Guild_Message_Panel);
                SetPlayerPrefsByGuildDissolveFinish();
                break;
            case "guildResWar": ShowSub(PANEL_ID.Guild_Res_War_Panel);
                break;
            case "lastWeekRank": ShowSub(PANEL_ID.Guild_Message_Panel);
                break;
            case "thisWeekRank": ShowSub(PANEL_ID.Guild_Message_Panel);
                break;
            default:
                break;
        }

    }

    private void SetPlayerPrefsByGuildDissolve()
    {
        if (GameTools.GetRubyView(RubyType.UNION_DISSOLVE))
        {
            // The key carries the role id so each role on the device keeps its own flag. The
            // stored value is the day of the month taken from server time.
            string playerPrefsKey = GameTools.GetArrStringToString("Key_PlayerPrefs_Guild_Dissolve_", GameMain.Instance.dataPool.acountInfo.rolerId.ToString());
            DateTime dt = GameTools.GetDateTimeFromServerTime();
            PlayerPrefs.SetInt(playerPrefsKey, dt.Day);
            showRuby();
        }
    }

    private void SetPlayerPrefsByGuildDissolveFinish()
    {
        if (GameTools.GetRubyByGuildDissolveFinish())
        {
            string playerPrefsKey = GameTools.GetArrStringToString("Key_playerPrefs_Guild_Dissolve_Finish_", GameMain.Instance.dataPool.acountInfo.rolerId.ToString());
            PlayerPrefs.SetInt(playerPrefsKey, 1);
            showRuby();
        }
    }

    private void SetPlayerPrefsByGuildAddFinish()
    {

        if (GameTools.GetRubyByGuildAddSuccess())
        {
            string playerPrefsKey = GameTools.GetArrStringToString("Key_playerPrefs_Guild_Add_Success_", GameMain.Instance.dataPool.acountInfo.rolerId.ToString());
            PlayerPrefs.SetInt(playerPrefsKey, 1);
            showRuby();
        }

    }

    /// <summary>
    /// 显示聊天红点
    /// </summary>
    public void showRuby(object obj = null) {
        // Any one of the four checks turns on both views 2 and 3; only when all are false are both
        // turned off.
        if ((GameTools.GetRubyView(RubyType.GUILD_NEW_MESSAGE) || GameTools.GetRubyView(RubyType.UNION_INVITE)) || GameTools.GetRubyByGuildDissolve() || GameTools.GetRubyByGuildDissolveFinish())
        {

	        basePanel.view[2].SetActive(true);
	        basePanel.view[3].SetActive(true);
	
        } else {
	
	        basePanel.view[2].SetActive(false);
	        basePanel.view[3].SetActive(false);
	
        }
    }
}
