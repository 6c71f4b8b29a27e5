/*
 * Confirmation panel for recalling the currently selected expedition. On enable it fills the
 * model's hero slots from the cached expedition, shows a box for each filled slot and starts a
 * countdown of the expedition's remaining time. Confirming sends a cancel request for the matching
 * expedition record and closes the panel; cancelling only closes it.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ExpeditionGoBackPanel : MonoBehaviour {
	
	ExpeditionInfo expeditionInfo;
	public GameObject[] cell;
	public GameObject btnOk;
	public GameObject btnNo;
	public TimeWarch timeWarch;
	
	void Start () {
		UIEventListener.Get (btnNo).onClick += BtnClick;
		UIEventListener.Get (btnOk).onClick += BtnClick;
	}
	
	void OnEnable () {
		expeditionInfo = GameMain.Instance.dataPool.expeditionModel.curSelectExpedition;
		initHeroBox ();
		initTime();
	}
	
	void Update () {
		
	}
	
	private void initExpeditionHeroList () {
		CacheExpedition cacheExpedition = GameMain.Instance.dataPool.expeditionModel.getExpedition (expeditionInfo.vo.id);
		if (cacheExpedition == null) {
			return;
		}
		for (int i = 0; i < cacheExpedition.soulDbId.Count; i++) {
			long soulDbId = cacheExpedition.soulDbId [i];
			if (soulDbId == 0) {
				continue;
			}
			CacheSoul cacheSoul = GameMain.Instance.dataPool.herosDic [soulDbId];
			// Stores each hero by its zero-based position i, while initHeroBox uses i + 1.
			GameMain.Instance.dataPool.expeditionModel.setExpeditionHeroList (i, cacheSoul);
		}
	}

	public void initHeroBox () {
		CacheExpedition cacheExpedition = GameMain.Instance.dataPool.expeditionModel.getExpedition (expeditionInfo.vo.id);
		if (cacheExpedition == null) {
			return;
		}
		for (int i = 0; i < cacheExpedition.soulDbId.Count; i++) {
			long soulDbId = cacheExpedition.soulDbId [i];
			// Zero entries are empty positions and are skipped.
			if (soulDbId == 0) {
				continue;
			}
			CacheSoul cacheSoul = GameMain.Instance.dataPool.herosDic [soulDbId];
			// Slots are 1-based, matching the index ExpeditionHeroBoxItem reads back.
			GameMain.Instance.dataPool.expeditionModel.setExpeditionHeroList (i + 1, cacheSoul);
		}

		for (int i = 0; i < cell.Length; i++) {
			// Cells are enabled by count, not by slot: with heroes in slots 1 and 3 the count is
			// 2, so cells 0 and 1 show slots 1 and 2. Cells past the count are left as they were.
			if ((i + 1) <= GameMain.Instance.dataPool.expeditionModel.expeditionHeroList.Count) {
				cell [i].SetActive (true);
				cell [i].GetComponent<ExpeditionHeroBoxItem> ().InitModel (i + 1);
			}
			
		}	
	}
	
	
	//获取开始时间
	public void initTime()
	{
		CacheExpedition cacheExpedition = GameMain.Instance.dataPool.expeditionModel.getExpedition (expeditionInfo.vo.id);
		if(cacheExpedition!=null){
			// Remaining time is duration minus elapsed; for example, a time of 3600 with 1000
			// elapsed gives 2600 for the timer, while zero or less calls endTime at once.
			int  intervalTime = expeditionInfo.vo.time-(Singleton<DataPool>.Instance.GetServerTime()-cacheExpedition.startTime);
			if(intervalTime>0){
				timeWarch.SetIntervalTime(intervalTime,new EndTimeCallBack(endTime));
			}else{
				endTime();
			}	
		}
	}
	
	
	public void endTime()
	{
		
	}
	
	public void BtnClick (GameObject go)
	{
		switch (go.name) {
		case "btnOK":
			cancleExpedition (null);		
			GameTools.ClosePanelID (PANEL_ID.ExpeditionGoBackPanel);
			break;
		case "btnCancel":
			GameTools.ClosePanelID (PANEL_ID.ExpeditionGoBackPanel);
			break;
		}	
	}
	
	//撤军
	public void cancleExpedition (System.Object obj)
	{
		foreach (var kvp in GameMain.Instance.dataPool.expeditionDic) {
			// Only the first record with this expedition id gets a cancel request; if no record
			// matches, nothing is sent.
			if (kvp.Value.expeditionId == expeditionInfo.vo.id) {
				Core.GGameMsgProcess.GetInstance ().SendMessageCancelExpeditionPacket (kvp.Value.expeditionDbId);
				return;
			}
		}
	}
	
	
}
