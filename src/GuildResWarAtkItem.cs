/*
 * Shows one attacking role in the guild resource war list. InitModel stores an AttackRole, hooks a
 * click and calls InitView. InitView highlights the local player's row and copies each AttackSoul
 * into a DefenceSoul for the GuildResWarHeroGrid items it spawns. It also sets one job icon per
 * soul. Clicking the player's own row opens the attack hero choice panel.
 */
using System.ComponentModel.Design;
using System.Linq;
using UnityEngine;
using System.Collections;
using System;
using com.torlebex.xxjn.proto;

public class GuildResWarAtkItem : DragItemPanel {
	private com.torlebex.xxjn.proto.AttackRole attackRole;
	public UISprite[] heroJobs;
	public UILabel roleNameLabel;
	public UIGrid heroFrameGrid;
	void Start()
	{
	}
	public override void InitModel (object curargs)
	{
		attackRole = (com.torlebex.xxjn.proto.AttackRole)curargs;
		UIEventListener.Get(this.gameObject).onClick += Click;
		InitView();
	}
	public void Click(GameObject goObj){
		if(this.attackRole.role_id == GameMain.Instance.dataPool.acountInfo.rolerId){
			GameTools.OpenPanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
		}
	}
	public void InitView()
	{
		if(this.attackRole.role_id == Singleton<DataPool>.Instance.acountInfo.rolerId)
		{
			// The player's own row shows the "tip" child and a green name; other rows hide "tip".
			this.transform.Find("tip").gameObject.SetActive(true);
			roleNameLabel.color = Color.green;
		}else{
			this.transform.Find("tip").gameObject.SetActive(false);
		}
		roleNameLabel.text = attackRole.role_name;
		string preFullFile = UI.DragItem.prePath + "/" + UI.DragItem.GuildResWarHeroGrid;
		System.Collections.ArrayList arr = new System.Collections.ArrayList();
		foreach(com.torlebex.xxjn.proto.AttackSoul att in this.attackRole.souls)
		{
			// The hero grid prefab takes a DefenceSoul, so each attacker soul's fields are copied
			// into one.
			com.torlebex.xxjn.proto.DefenceSoul des = new com.torlebex.xxjn.proto.DefenceSoul();
			des.role_id = att.role_id;
			des.pid = att.pid;
			des.sid = att.sid;
			des.level = att.level;
			des.quality = att.quality;
			des.battle_power = att.battle_power;
			des.end_time = -500000;
			arr.Add(des);
		}
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems (heroFrameGrid, arr, preFullFile, 1f,null,null,true));
		// Slots past souls.Count are hidden; with 2 souls and 3 slots, for example, the third slot
		// hides. Each shown slot uses the BingZhongType name of the hero's config type plus "1" as
		// its sprite name.
		for (int i = 0; i < heroJobs.Length; i ++) {	
			if (i >= attackRole.souls.Count) {
				heroJobs[i].gameObject.SetActive(false);					
				continue;
			} else {
				ConfigHeroVo tmpIcon = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(attackRole.souls[i].sid);
				heroJobs[i].transform.Find("jobIcon").GetComponent<UISprite>().spriteName = ((com.lorlatra.battlemodule.BingZhongType)tmpIcon.type).ToString() + "1";
				heroJobs[i].gameObject.SetActive(true);	
			}
			
		}
	}
}
