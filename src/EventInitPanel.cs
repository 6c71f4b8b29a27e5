/*
 * Shows a spawned chapter item for each configured event chapter in Chapters/Grid and sends a
 * click on an openable chapter to one of three challenge panels. OnEnable loads the chapters,
 * records the server's current weekday and binds the panel's buttons. OnUpdate reads server time
 * on each update and reloads the chapters only when that weekday changes, so chapter items refresh
 * at the server's day boundary. Items spawned by LoadEventChapters are collected in
 * eventChapterItems, which OnDisable empties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventInitPanel : PanelUnit
{
	/// <summary>
	/// Filled by the spawn callback in LoadEventChapters and emptied only in OnDisable.
	/// </summary>
	private List<EventChapterItem> eventChapterItems = new List<EventChapterItem> ();
	
	/// <summary>
	/// Server weekday at the last chapter load; OnUpdate compares against it.
	/// </summary>
	private DayOfWeek dayWeekOfNow;
	
	public override void OnEnable ()
	{
		LoadEventChapters ();
		dayWeekOfNow = GameTools.GetDateTimeFromServerTime ().DayOfWeek;
		for (int n=0; n<basePanel.btns.Length; n++) {
			// Assigned with = rather than +=, so enabling the panel again replaces the handler
			// instead of adding a second one.
			UIEventListener.Get (basePanel.btns [n]).onClick = BtnOnClick;						
		}
	}
	
	void BtnOnClick (GameObject go)
	{
		switch (go.name) {
		case "exchange_btn":
			GroupListPanel shopPanel = sceneObj.panels [PANEL_ID.MainScene_ShopPanel] as GroupListPanel;
			// The shop panel's default sub-panel is set to the arena shop before the shop is
			// opened.
			shopPanel.default_panelId = PANEL_ID.MainScene_AreanShopPanel;
			GameTools.OpenPanelIDManage (PANEL_ID.MainScene_ShopPanel);
			break;
		default:
			break;
		}
	}
	
	public override void OnUpdate ()
	{
		DayOfWeek dayWeekNow  =  GameTools.GetDateTimeFromServerTime ().DayOfWeek;
		if (dayWeekNow == dayWeekOfNow) {
			return;
		}
		dayWeekOfNow = dayWeekNow;
		LoadEventChapters ();
	}
	
	
	public override void OnDisable ()
	{
		eventChapterItems.Clear ();
	}
	
	public void OnChapterClick (EventChapterItem eventChapter)
	{
		JNDebugger.Debugger.Log ("点击战役章节 " + eventChapter.cfgEventChapterVo.id);
		Singleton<EventModel>.Instance.eventId = eventChapter.cfgEventChapterVo.id;
		Singleton<EventModel>.Instance.fight_chapter_id = eventChapter.cfgEventChapterVo.id;
		EventChallengPanel eventChallengPanel = null;
		var ePANEL_ID = PANEL_ID.EventChallengPanel1;
		// Only chapter ids 1, 2 and 3 map to a challenge panel; any other id leaves
		// eventChallengPanel null, so the model ids are still set but no panel opens.
		switch (eventChapter.cfgEventChapterVo.id) {
		case 1:
			eventChallengPanel = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.EventChallengPanel1] as EventChallengPanel;
			ePANEL_ID = PANEL_ID.EventChallengPanel1;
			break;
		case 2:
			eventChallengPanel = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.EventChallengPanel2] as EventChallengPanel;
			ePANEL_ID = PANEL_ID.EventChallengPanel2;
			break;
		case 3:
			eventChallengPanel = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.EventChallengPanel3] as EventChallengPanel;
			ePANEL_ID = PANEL_ID.EventChallengPanel3;
			break;
		}
		if (eventChallengPanel != null) {
			eventChallengPanel.cfgEventChapterVo = eventChapter.cfgEventChapterVo;
			GameTools.OpenPanelIDManage (ePANEL_ID); 
		}
	}

	
	public void LoadEventChapters ()
	{
		var grid =  mRoot.transform.Find ("Chapters/Grid").GetComponent<UIGrid> ();
		var listArgs = new ArrayList ();
		foreach (var cfgEventChapterVo in GameMain.Instance.staticDataPool.CfgEventChapterVoDataPool.configs) {
			listArgs.Add (new System.Object[]{ cfgEventChapterVo });
		}
		var prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_EVENT_ChapterPrefab;
		GameMain.Instance.StartCoroutine (NGUITools.SpawnDragItems (grid, listArgs, prefabPath, 1.0f, delegate(DragItemPanel curDragItemPanel) {
			var eventChapter = curDragItemPanel as EventChapterItem; 
			eventChapter.name = eventChapter.cfgEventChapterVo.id.ToString ();
			// Only items that report canOpen get the click handler; the others are still named and
			// listed, but clicking them does nothing here.
			if (eventChapter.canOpen) {	
				eventChapter.selectSignal += OnChapterClick;
			}
			eventChapterItems.Add (eventChapter);
		}, null, true));	
	}
	
}
