/*
 * Provides the guild-list panels: a base class that routes every listed button to an overridable
 * BtnClick, and two panels that page through guild lists held in the shared guild model. On enable
 * each panel resets the model's page and all-fetched flag and requests the first page. initView
 * spawns items for the model's current page and sets the flag once a page is shorter than the
 * configured page size. A drag ending with a vertical constrain offset of at most 1 requests the
 * next page until that flag is set. Both panels read and write the same model paging fields.
 */
using System;
using System.Collections;
using UnityEngine;
using com.torlebex.xxjn.proto;

public abstract class BaseGuildPanel : PanelUnit{

	/// <summary>
	/// Every object in basePanel.btns calls BtnClick, which subclasses override to switch on the
	/// object's name.
	/// </summary>
	public override void InitWidget(){
		foreach(GameObject go in basePanel.btns){
			UIEventListener.Get(go).onClick += BtnClick;
		}
	}

	/// <summary>
	/// Empty by default, so a subclass that does not override it ignores clicks.
	/// </summary>
	public virtual void BtnClick(GameObject obj){
	}
}

public class GuildListPanel : BaseGuildPanel{
	public int currentPage = 0;
	
	public override void InitWidget(){
		base.InitWidget();
		basePanel.scrollViews[0].onDragFinished += onSVDragFinished;
	}

	public override void OnEnable(){
		// Resetting the page to 0 makes getGuildList ask for page 1.
		GameMain.Instance.dataPool.mGuildManager.mGuildModel.currentPage = 0;
		GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild = false;
		getGuildList();
	}

	public void getGuildList(){
		if(!GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild){
			// Pages sent are one-based: model page 0 requests page 1.
			Core.GGameMsgProcess.GetInstance().SendMessageGetGuildList(GameMain.Instance.dataPool.mGuildManager.mGuildModel.currentPage + 1);
		}
	}

	public void initView(){
		// Reads the page number the model holds; guildDic must have an entry for it.
		int tempPage = GameMain.Instance.dataPool.mGuildManager.mGuildModel.currentPage;
		if(!GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild){
			string prefabItem = UI.DragItem.prePath + "/" + UI.DragItem.guildListItem;
			ArrayList itemList = new ArrayList();
			foreach(SimpleUnionUnit temp in GameMain.Instance.dataPool.mGuildManager.mGuildModel.guildDic[tempPage]){
				itemList.Add(temp);
			}
			GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], itemList, prefabItem));
		}
		CfgConstVo cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_ONE_PAGE_LIST_NUM);
		// Example: with a configured page size of 10, a page of 7 sets the flag, so later drags
		// send no request and later initView calls spawn nothing.
		if(GameMain.Instance.dataPool.mGuildManager.mGuildModel.guildDic[tempPage].Count < cfg.value){
			GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild = true;
		}
	}

	public void updataItem(long guildId){
		foreach(Transform child in basePanel.grid[0].transform){
			// Marks the matching list item as applied: of its four controls only the
			// already-applied button stays visible.
			if(child.GetComponent<GuildListItem>().model.id == guildId){
				child.GetComponent<GuildListItem>().applyBtn.gameObject.SetActive(false);
				child.GetComponent<GuildListItem>().alreadyApplyBtn.gameObject.SetActive(true);
				child.GetComponent<GuildListItem>().showLab.gameObject.SetActive(false);
				child.GetComponent<GuildListItem>().joinBtn.gameObject.SetActive(false);
			}
		}
	}

	public void onSVDragFinished(){
		basePanel.scrollViews[0].UpdateScrollbars(true);
		Vector3 vec = basePanel.scrollViews[0].panel.CalculateConstrainOffset(basePanel.scrollViews[0].bounds.min, basePanel.scrollViews[0].bounds.min);
		// A vertical offset of at most 1 counts as reaching the end of the list and asks for the
		// next page, subject to the all-fetched flag.
		if(vec.y <= 1){
			getGuildList();
		}
		flushRank();
	}

	public void flushRank(){
		// Repositions at once, asks the grid to reposition again on its next update, then marks
		// the grid dirty.
		basePanel.grid[0].GetComponent<UIGrid>().Reposition();
		basePanel.grid[0].GetComponent<UIGrid>().repositionNow = true;
		NGUITools.SetDirty(basePanel.grid[0]);
	}

	public override void BtnClick(GameObject obj){
		switch(obj.name){
			case "createGuild":
				GameTools.OpenPanelID(PANEL_ID.Guild_Create_Panel);
				break;
			case "randomGuild":
				Core.GGameMsgProcess.GetInstance().SendMessageGetRandomGuildList();
				break;
			case "search":
				Core.GGameMsgProcess.GetInstance().SendSearchGuildMessage(basePanel.inputs[0].value);
				break;
			default:
				break;
		}
	}
}

public class GuildListPanelForHadGuild : BaseGuildPanel{
	public int currentPage = 0;
	
	public override void InitWidget(){
		base.InitWidget();
		basePanel.scrollViews[0].onDragFinished += onSVDragFinished;
	}
	
	public override void OnEnable(){
		// Same paging reset as GuildListPanel; both write the same model fields.
		GameMain.Instance.dataPool.mGuildManager.mGuildModel.currentPage = 0;
		GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild = false;
		getGuildList();
	}
	
	public void getGuildList(){
		if(!GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild){
			Core.GGameMsgProcess.GetInstance().SendMessageGetGuildList(GameMain.Instance.dataPool.mGuildManager.mGuildModel.currentPage + 1);
		}
	}
	
	/// <summary>
	/// Same page handling as GuildListPanel.initView, including the short-page rule.
	/// </summary>
	public void initView(){
		int tempPage = GameMain.Instance.dataPool.mGuildManager.mGuildModel.currentPage;
		if(!GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild){
			string prefabItem = UI.DragItem.prePath + "/" + UI.DragItem.guildListItem;
			ArrayList itemList = new ArrayList();
			foreach(SimpleUnionUnit temp in GameMain.Instance.dataPool.mGuildManager.mGuildModel.guildDic[tempPage]){
				itemList.Add(temp);
			}
			GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], itemList, prefabItem));
		}
		CfgConstVo cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_ONE_PAGE_LIST_NUM);
		if(GameMain.Instance.dataPool.mGuildManager.mGuildModel.guildDic[tempPage].Count < cfg.value){
			GameMain.Instance.dataPool.mGuildManager.mGuildModel.isAlreadyGetAllGuild = true;
		}
	}
	
	public void updataItem(long guildId){
		foreach(Transform child in basePanel.grid[0].transform){
			if(child.GetComponent<GuildListItem>().model.id == guildId){
				child.GetComponent<GuildListItem>().applyBtn.gameObject.SetActive(false);
				child.GetComponent<GuildListItem>().alreadyApplyBtn.gameObject.SetActive(true);
				child.GetComponent<GuildListItem>().showLab.gameObject.SetActive(false);
				child.GetComponent<GuildListItem>().joinBtn.gameObject.SetActive(false);
			}
		}
	}
	
	public void onSVDragFinished(){
		basePanel.scrollViews[0].UpdateScrollbars(true);
		Vector3 vec = basePanel.scrollViews[0].panel.CalculateConstrainOffset(basePanel.scrollViews[0].bounds.min, basePanel.scrollViews[0].bounds.min);
		if(vec.y <= 1){
			getGuildList();
		}
		flushRank();
	}
	
	public void flushRank(){
		basePanel.grid[0].GetComponent<UIGrid>().Reposition();
		basePanel.grid[0].GetComponent<UIGrid>().repositionNow = true;
		NGUITools.SetDirty(basePanel.grid[0]);
	}
	
	/// <summary>
	/// Handles search only; the create and random-list buttons of GuildListPanel have no case here.
	/// </summary>
	public override void BtnClick(GameObject obj){
		switch(obj.name){
		case "search":
			Core.GGameMsgProcess.GetInstance().SendSearchGuildMessage(basePanel.inputs[0].value);
			break;
		default:
			break;
		}
	}
}
