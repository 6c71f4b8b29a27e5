/*
 * ResWarInfo copies the fields of a ReadyWarResponse or a ShowReadyWarResponse.
 * GuildResWarInfoPanel shows the instance held in GuildModel.readyBattleInfo. showAttakPanel fills
 * the attacker view with emblem, level frame, crystal, name and attacking roles, spawning the
 * roles into a grid in a coroutine. BtnClick routes buttons by GameObject name, and while enabled
 * a chat marker follows the guild unread count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class ResWarInfo{
	public long war_id;
	public long guild_id;
	public string name;
	public int icon;
	public int crystal;
	public int level;
	public List<AttackRole> attack_roles;
	
	public ResWarInfo(ReadyWarResponse res)
	{
		this.war_id = res.war_id;
		this.guild_id = res.guild_id;
		this.name = res.name;
		this.icon = res.icon;
		this.crystal = res.crystal;
		this.attack_roles = res.attack_roles;
		this.level = res.level;
	}	
	
	/// <summary>
	/// level is not copied from this response, so it stays 0.
	/// </summary>
	public ResWarInfo(ShowReadyWarResponse res)
	{
		this.war_id = res.war_id;
		this.guild_id = res.guild_id;
		this.name = res.name;
		this.icon = res.icon;
		this.crystal = res.crystal;
		this.attack_roles = res.attack_roles;
	}
}

public class GuildResWarInfoPanel : PanelUnit {
	public ResWarInfo model
	{
		// Read from GuildModel on every access; nothing is cached.
		get{ return Singleton<GuildModel>.Instance.readyBattleInfo;}
	}
	
	public GameObject attakerView
	{ 
		get { return basePanel.view[1]; }
	}
	
	public GameObject defenderView
	{ 
		get { return basePanel.view[0]; }
	}
	
	public override void InitWidget ()
	{
		// Every button goes to BtnClick, which tells them apart by GameObject name.
		foreach (var obj in basePanel.btns) {
			UIEventListener.Get(obj).onClick += BtnClick;
		}
	}
	
	public override void OnEnable ()
	{
		// Refreshes at once after subscribing, so the marker is right before the first signal;
		// OnDisable removes the same listener.
		Messenger.AddListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(),GuildChatRuby);		
		GuildChatRuby();
	}
	
	public override void OnDisable ()
	{
        Messenger.RemoveListener(NotiConst.gameModel_chatModle_guild_notread_records_change_singal.ToString(), GuildChatRuby);
    }
	
	public void showAttakPanel()
	{
		attakerView.SetActive(true);
		defenderView.SetActive(false);
		// Shows the attacker view and hides the defender view along with its start button.
		defenderView.GetComponent<GuildResWarDefPanel>().startBtn.SetActive(false);
		if(!Singleton<GuildModel>.Instance.isCaptain)
		{
			//非队长无法开始战斗
			basePanel.btns[0].SetActive(false);
		}
		else
		{
			basePanel.btns[0].SetActive(true);
		}
		
		CfgUnionEmblemVo emblemVo = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetStaticDataVo(model.icon);
		// The level frame is looked up by model.level.
		CfgUnionLevelFrameVo levelFrameVo = GameMain.Instance.staticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(model.level);
		GameTools.ShowGuildEmblemIcon(basePanel.sprite[0],emblemVo.icon.ToString());
		GameTools.ShowGuildEmblemIcon(basePanel.sprite[1],levelFrameVo.icon);
		basePanel.label[1].text = model.crystal.ToString();
		basePanel.label[0].text = model.name;
		// Shows the role count after "x", so three roles read "x3".
		basePanel.label[2].text = GameTools.GetArrStringToString("x" , model.attack_roles.Count.ToString());		
		string spawnPath = UI.DragItem.prePath + "/" + UI.DragItem.GuildResWarAtkItem;
		// The roles are copied into an ArrayList because SpawnDragItems is passed one.
		ArrayList arr = new ArrayList();
		foreach (AttackRole item in model.attack_roles) {
			arr.Add(item);
		}
		
		// The coroutine runs on GameMain, not on this panel.
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0],arr, spawnPath, 1f, null,null,true));
	}
	
	public void showDefenderPanel()
	{
		attakerView.SetActive(false);
		defenderView.SetActive(true);
	}
	
	public void BtnClick(GameObject obj)
	{
		switch (obj.name)
		{
        case "lookDefBtn" :
            defenderView.SetActive(!defenderView.activeSelf);
            break;
			// A start message is sent once, at the first PK entry with dbID above 0; a null or
			// empty array, or all entries empty, gives tip 2181 instead.
			case "attakBtn":
				//发送战斗
				if(Singleton<GuildModel>.Instance.GetPKData() != null && Singleton<GuildModel>.Instance.GetPKData().Length > 0)
				{
					foreach (PkData data in Singleton<GuildModel>.Instance.GetPKData())
					{
						if(data != null && data.dbID >0)
						{
							Core.GGameMsgProcess.GetInstance().SendReadyStartWarMessage();
							return;
						}
					}	
				}
				GameTools.CreateTip(2181);
				break;
			// Clears the PK data and the captain flag, tells the server the player is leaving, and
			// closes the panel.
			case "backBtn":
				//取消战斗
				Singleton<GuildModel>.Instance.clearPkData();
				Singleton<GuildModel>.Instance.isCaptain = false;	
                    Core.GGameMsgProcess.GetInstance().SendLeaveBattleMessage();
				GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Info_Panel);
				break;
			case "liaotianB":
				UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
				break;
			default:
				break;
		}
	}
	
	private void GuildChatRuby()
	{
		// The marker is shown only while the guild unread count is above 0.
		basePanel.normal_sprite[0].gameObject.SetActive(Singleton<ChatModel>.Instance.notReadGuildMsgCount > 0);
	}
}
