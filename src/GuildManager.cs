/*
 * Routes guild server responses to the matching UI panels of the current scene and keeps the
 * shared guild model in step with them. Most methods fetch one panel from the current scene's
 * panel table by id and ask it to rebuild; several act only while that panel is visible. Callbacks
 * such as apply results, member changes and message removal first edit the lists held in the
 * model, then refresh the panel that shows them. The resource-war part manages the ready team
 * list, the attacker and defender views, hero cooldowns and fight-panel effects.
 */
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using CyraNia;
using UnityEngine;

public class GuildManager : Singleton<GuildManager> {

	/// <summary>
	/// Taken from the GuildModel singleton when this manager is built; the list edits below go
	/// through this reference.
	/// </summary>
	public GuildModel mGuildModel = Singleton<GuildModel>.Instance;

	public void refreshGuildCreatePanel()
	{
        // Panels here are fetched by indexer with an as-cast and no ContainsKey or null check,
        // unlike the resource-war helpers further down that check first.
        CreateGuildPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Create_Panel] as CreateGuildPanel;
		panel.ResetUnionEmblem();
	}

    //工会主界面
	public void showMyGuildPanel()
	{
        GuildPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildPanel] as GuildPanel;
		panel.showMyGuild();
	}

	public void showGuildListdPanel()
	{
		GuildPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildPanel] as GuildPanel;
		panel.showGuildList();
	}

	public void refreshGuildInfoPanel()
	{
		GuildMinePanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_mine_Panel] as GuildMinePanel;
        panel.initView();
	}

	public void refreshGuildList()
	{
		// A non-zero union_id means the player already belongs to a guild, so the list panel for
		// guild members is rebuilt; otherwise the panel for players without a guild is rebuilt.
		if(GameMain.Instance.dataPool.roleInfo.union_id != 0)
		{
			GuildListPanelForHadGuild panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Join_Panel] as GuildListPanelForHadGuild;
			panel.initView();
		}
		else
		{
			GuildListPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_noJoin_Panel] as GuildListPanel;
			panel.initView();
		}
	}

	/// <summary>
	/// Result 1 opens the own-guild view, 2 marks the applied guild with state 2 in whichever list
	/// panels are open, 3 sets message_type 3 on the matching messages, and 4 removes the message;
	/// any other result is ignored.
	/// </summary>
	public void onApplyCallback(ApplyUnionResponse res)
	{
		switch (res.result)
		{
			case 1:  //直接加入工会，成功 1
				showMyGuildPanel();
				break;
			case 2:   //2.成功提交申请
				{
					GuildListPanel panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_noJoin_Panel] as GuildListPanel;
					// Each of the three list panels is updated only if visible, so a closed panel
					// keeps its old data until it is next built.
					if(panel1.isVisable) {
						panel1.updataItem(res.union_id);
					}
					GuildSearchResultPanel panel3 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Search_Result_Panel] as GuildSearchResultPanel;
					if(panel3.isVisable) {
						// State 2 is written into the model before initView so the rebuilt search
						// result picks up the new state.
						mGuildModel.searchedGuild.state = 2;
						panel3.initView();
					}
					GuildRandomListPanel panel5 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_RandomList_Panel] as GuildRandomListPanel;
					if(panel5.isVisable) {
						// Random list entries are edited in place, and the loop stops at the first
						// id match.
						foreach(SimpleUnionUnit simpleUnionUnit in this.mGuildModel.guildRandomList) {
							if(simpleUnionUnit.id == res.union_id) {
								simpleUnionUnit.state = 2;
								break;
							}
						}
						panel5.initRandomGuildList();
					}
				}
				break;
			case 3:  //3.同意成功
			{
					// Every message with the id is updated, not just the first, and the message
					// panel is then rebuilt once.
					foreach(MessageUnit messageUnit in this.mGuildModel.messageList) {
						if(messageUnit.id == res.message_id) {
							messageUnit.message_type = 3;
						}
					}
					refreshMessageList();
				}
				break;
			case 4:
				deleteGuildMessageItem(res.message_id);
				break;
			default:
				break;
		}
	}

	public void refreshMessageList()
	{
		GuildMessagePanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Message_Panel] as GuildMessagePanel;
		panel.initMessageList();
	}

	public void refreshRandomGuildList()
	{
		GuildRandomListPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_RandomList_Panel] as GuildRandomListPanel;
		panel.initRandomGuildList();
	}

	public void refreshGuildMemberList()
	{
		GuildMemberPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Member_Panel] as GuildMemberPanel;
		panel.initMemberList();
	}

	public void refreshGuildGuanliPanel()
	{
		GuildGuanliPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_guanli_Panel] as GuildGuanliPanel;
		panel.initView();
	}

	/// <summary>
	/// For a kick, the first match is removed and the method returns at once, which also ends the
	/// foreach over memberList before it would resume on the changed list; any later members in the
	/// argument are not handled, and guild info is requested again from the server. Without a kick,
	/// the job of each matching member is copied over.
	/// </summary>
	public void changeGuildMemnerInfo(List<UnionMemberUnit> members,  bool isKickOut)
	{
		foreach(UnionMemberUnit item in members)
		{
			foreach(UnionMemberUnit minfo in this.mGuildModel.memberList)
			{
				if(item.id == minfo.id)
				{
					if(isKickOut)
					{
						this.mGuildModel.memberList.Remove(minfo);
						this.refreshGuildMemberList();
						Core.GGameMsgProcess.GetInstance().SendMessageGetGuildInfo();
						return;
					}
					minfo.job = item.job;
				}
            }
		}
		// More than one changed member sets the own mem_job to 2 and refreshes the info panel;
		// with a single member only the member list is redrawn.
		if(members.Count > 1)
		{
			Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.mem_job = 2;
			this.refreshGuildInfoPanel();
		}
		this.refreshGuildMemberList();
	}

	public void deleteGuildMessageItem(long messageId)
	{
		// Returning right after Remove keeps the foreach from continuing over the changed list;
		// only the first message with the id is removed, and nothing happens if none matches.
		foreach(MessageUnit messageUnit in this.mGuildModel.messageList)
		{
			if(messageUnit.id == messageId)
			{
				this.mGuildModel.messageList.Remove(messageUnit);
				this.refreshMessageList();
				return;
			}
		}
	}

	public void refreshGuildMemberDonate()
	{
		GuildDonatePanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Donate_Panel] as GuildDonatePanel;
		panel.initView();
	}

    /// <summary>
    /// When the own defence panel is visible, the model's defence list is replaced and every soul
    /// owned by the current role, from defence_soul and then self_end_soul, is written to
    /// consecutive hero slots; for example, two own entries in the first list and one in the second
    /// land in slots 0, 1 and 2. When the war info panel is visible, its defender view gets the
    /// same defence_soul list and redraws.
    /// </summary>
    public void RefreshGuildResWarDefPanel(com.torlebex.xxjn.proto.GetGuildDefenceSoulsResponse res)
    {
        //如果自己打开的面板 . 共通防守的！
        GuildResDefPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_Def_Panel] as GuildResDefPanel;
        if (panel.isVisable)
        {
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.resDefInfo = res.defence_soul;
            int setIndex = 0;

            foreach (DefenceSoul other in res.defence_soul)
            {
                if (other.role_id == GameMain.Instance.dataPool.acountInfo.rolerId) //如果是我自己
                {
                    Singleton<GuildModel>.Instance.setResDefHeroList(setIndex, other);
                    setIndex++;
                }
            }
            foreach (DefenceSoul self in res.self_end_soul)
            {
                if (self.role_id == GameMain.Instance.dataPool.acountInfo.rolerId) //如果是我自己
                {
                    Singleton<GuildModel>.Instance.setResDefHeroList(setIndex, self);
                    setIndex++;
                }
            }

            panel.initView(res);
        }

        //防守预备区域
        GuildResWarInfoPanel res_panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel] as GuildResWarInfoPanel;
        if (res_panel.isVisable)
        {
            res_panel.defenderView.GetComponent<GuildResWarDefPanel>().defSouls = res.defence_soul;
            res_panel.defenderView.GetComponent<GuildResWarDefPanel>().initView();
        }
    }

    public void RefreshGuildResDefPanel()
    {
        GuildResDefPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_Def_Panel] as GuildResDefPanel;
        panel.refreshDefSoul();
    }

    public void showGuildResWarPanel()
    {
        GuildResWarPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Panel] as GuildResWarPanel;
        panel.initView();
    }

    /// <summary>
    /// Checks that the panel is registered and of the right type before use; it opens the panel if
    /// hidden and then switches it to the attacker view.
    /// </summary>
    public void showGuildResWarAttakerPanel()
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Guild_Res_War_Info_Panel))
        {
            GuildResWarInfoPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel] as GuildResWarInfoPanel;
            if (panel != null)
            {
                //没有打开，则打开
                if (!panel.isVisable)
                {
                    GameTools.OpenPanelID(PANEL_ID.Guild_Res_War_Info_Panel, null);
                }
                panel.showAttakPanel();
            }
        }
    }

    public void closeResWarDefPanel()
    {
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Guild_Res_War_Info_Panel))
        {
            GuildResWarInfoPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel] as GuildResWarInfoPanel;
            panel.defenderView.SetActive(false);
            // The whole info panel is closed only when the attacker view is not also showing.
            if (!panel.attakerView.activeSelf)
            {
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Info_Panel);
            }
        }
    }

    /// <summary>
    /// An entry with the same role_id is overwritten in place rather than added twice; otherwise
    /// the role is appended. Either way the attacker view is shown again.
    /// </summary>
    public void insertTeam(AttackRole role)
    {
        for (int i = 0; i < mGuildModel.readyBattleInfo.attack_roles.Count; i++)
        {
            if (mGuildModel.readyBattleInfo.attack_roles[i].role_id == role.role_id)
            {
                mGuildModel.readyBattleInfo.attack_roles[i] = role;
                showGuildResWarAttakerPanel();
                return;
            }
        }
        mGuildModel.readyBattleInfo.attack_roles.Add(role);
        showGuildResWarAttakerPanel();
    }

    public void LeaveTeam(AttackRole role)
    {
        // Nothing happens when the war info panel is not registered in the current scene.
        if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.Guild_Res_War_Info_Panel))
        {
            // When the leaving role_id equals the ready battle's war_id, the whole team setup is
            // torn down: a tip is shown, both war panels close and the main war info is requested
            // again. Otherwise only the first entry for that role is removed.
            if (role.role_id == mGuildModel.readyBattleInfo.war_id)
            {
                GameTools.CreateTip(2168);
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Info_Panel);
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
                Core.GGameMsgProcess.GetInstance().SendGetResWarMainInfoMessage();
            }
            else
            {
                for (int i = 0; i < mGuildModel.readyBattleInfo.attack_roles.Count; i++)
                {
                    if (mGuildModel.readyBattleInfo.attack_roles[i].role_id == role.role_id)
                    {

                        mGuildModel.readyBattleInfo.attack_roles.RemoveAt(i);
                        showGuildResWarAttakerPanel();
                        break;
                    }
                }
            }
        }
    }

    //服务器主动 推送 CD 到MSG层，再到逻辑层
    //处理是！ 一经服务器推送其中有自己一个人的英雄就 消失 -> 立即处理 = true   
    public void setSoulCD(long dbId, int cdTime, bool isSoulPubCd)
    {
        // Acts only while the fight panel is visible, and only on the hero grids of its left side
        // view.
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            GuildFightSideView teamView = panel.leftView.GetComponent<GuildFightSideView>();
            foreach (GameObject go in teamView.heroGrids)
            {
                // A shared cooldown goes to every grid; otherwise it goes only to the grid whose
                // dbId matches, which is also taken off its position. The remaining time is cdTime
                // minus the server time and is applied only if longer than the grid's current
                // value: with cdTime 1000 and server time 970 the value is 30, so a grid at 12
                // becomes 30 while one at 40 stays.
                if (isSoulPubCd)
                {
                    float setting = cdTime - GameTools.GetServerTimeToCliend();
                    if (go.GetComponent<GuildFight_HeroGrid>().cdTime < setting)
                    {
                        go.GetComponent<GuildFight_HeroGrid>().cdTime = setting;
                        go.GetComponent<GuildFight_HeroGrid>().cdMaxTime = setting;
                        go.GetComponent<GuildFight_HeroGrid>().OnSoul_Cd_Start();
                    }
                }
                else
                {
                    if (go.GetComponent<GuildFight_HeroGrid>().dbId == dbId)
                    {
                        float setting = cdTime - GameTools.GetServerTimeToCliend();
                        if (go.GetComponent<GuildFight_HeroGrid>().cdTime < setting)
                        {
                            go.GetComponent<GuildFight_HeroGrid>().cdTime = setting;
                            go.GetComponent<GuildFight_HeroGrid>().cdMaxTime = setting;

                            go.GetComponent<GuildFight_HeroGrid>().isInPos = false;
                            go.GetComponent<GuildFight_HeroGrid>().inBattle.SetActive(false);

                            go.GetComponent<GuildFight_HeroGrid>().OnSoul_Cd_Start();
                        }
                        // The loop stops at the first dbId match even when its cooldown was not
                        // raised.
                        break;
                    }
                }
            }
        }
    }


    /// <summary>
    /// This and the fight-panel helpers below forward to the panel only while it is visible, so
    /// events that arrive while it is hidden are dropped.
    /// </summary>
    public void showFirstBloodFX(GuildFightHeroModel soulModel)
    {
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            panel.showFirstBlood(soulModel);
        }
    }

    public void showMultiKillFX(GuildFightHeroModel soulModel)
    {
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            panel.showMultiKillFX(soulModel);
        }
    }

    public void addLittleMapSoul(GuildFightHeroModel heroModel)
    {
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            panel.littleMap.AddJobLabelToLine(heroModel);
        }
    }

    public void removeLittleMapSoul(GuildFightHeroModel heroModel)
    {
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            panel.littleMap.RemoveJobLabelToLine(heroModel);
        }
    }

    public void updataStatisticView(GuildFightHeroModel heroModel)
    {
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            panel.updataStatisticView();
        }
    }

    public void UpdataJobAntiBg(GuildFightHeroModel heroModel)
    {
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            panel.littleMap.UpdataJobAntiBg(heroModel);
        }
    }

    public void ResetJobAntiBg(GuildFightHeroModel heroModel)
    {
        GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
        if (panel.isVisable)
        {
            panel.littleMap.ResetJobAntiBg(heroModel);
        }
    }
}
