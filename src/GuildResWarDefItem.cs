/*
 * Shows one defending team in the guild resource war list. InitModel stores a List<DefenceSoul>,
 * and InitView spawns a GuildResWarHeroGrid for each soul into heroFrameGrid. It then sets one job
 * icon per slot from the hero config. No click handler is hooked here.
 */
using System.Linq;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class GuildResWarDefItem : DragItemPanel {
	public List<com.torlebex.xxjn.proto.DefenceSoul> defSouls;
	public UISprite[] heroJobs;
	public UIGrid heroFrameGrid;
	void Start()
	{

	}
	public override void InitModel (object curargs)
	{
		this.defSouls = (List<com.torlebex.xxjn.proto.DefenceSoul>)curargs;
		InitView();
	}
	public void Click(GameObject goObj){
	}
	public void InitView()
	{
		string preFullFile = UI.DragItem.prePath + "/" + UI.DragItem.GuildResWarHeroGrid;
		System.Collections.ArrayList arr = new System.Collections.ArrayList();
		foreach(com.torlebex.xxjn.proto.DefenceSoul des in this.defSouls)
		{
			arr.Add(des as com.torlebex.xxjn.proto.DefenceSoul);
		}
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems (heroFrameGrid, arr, preFullFile, 1f,null,null,true));
		// Slot i uses defSouls[i], and slots beyond the list are hidden. Each sprite name is the
		// BingZhongType name of the hero's config type plus "1".
		for (int i = 0; i < heroJobs.Length; i ++) {	
			if (i >= defSouls.Count) {
				heroJobs[i].gameObject.SetActive(false);
				
				continue;
			} else {
				ConfigHeroVo tmpIcon = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(defSouls[i].sid);
				heroJobs[i].transform.Find("jobIcon").GetComponent<UISprite>().spriteName = ((com.lorlatra.battlemodule.BingZhongType)tmpIcon.type).ToString() + "1";
				heroJobs[i].gameObject.SetActive(true);	
			}

		}

	}
}
