/*
 * Draws one stage node of a tower map from a TowerNodeModel and starts its event choice. InitView
 * loads the TowerIconConfig asset to place the tower, box and event icons for this node id. It
 * then sets colours, colliders, the pass mark, FX and the box sprite from curState. Clicking
 * eventState hides it and spawns a TowerGetEventItem under the current scene. That popup reports
 * back through requestGetEventSignal, which is not assigned in this class and which the popup
 * checks for null.
 */
using System.Linq;
using UnityEngine;
using System.Xml.Serialization;
using DG.Tweening;
using Core;
using CyraNia;
using CyraNia.Resource;


/** 重生武神格子 */
public class TowerItem : DragItemPanel {
	public TowerNodeModel towerNodeModel;
	public GameObject eventState;
	public Callback<int> requestGetEventSignal;
	public GameObject goCanGetFx;
	public GameObject goGetFx;

	public override void InitModel (object curargs)
	{
		object[] param = (object[])curargs;
		towerNodeModel = param[0] as TowerNodeModel;//重生武神关卡model
		InitView();
	}

	void Start()
	{
		UIEventListener.Get (eventState).onClick += GetEvent;
	}

	public void GetEvent(GameObject btn)
	{
		eventState.gameObject.SetActive (false);
		string path = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_TOWER_GetEventPanel;
		var tmpGo = GameTools.AddChild (SceneMgr.Instance.current.gameObject, path);
		var view = tmpGo.GetComponent<TowerGetEventItem> ();
		// ToList gives the popup its own List<int> of the node's event ids.
		view.InitModel (new object[]{ this,towerNodeModel.eventId.ToList () });
	}

	public void InitView()
	{
		// The FX objects are looked up on every InitView and hidden before the state decides
		// whether to show them.
		goCanGetFx = transform.Find ("BoxState/FX/kelingqu").gameObject;
		goGetFx = transform.Find ("BoxState/FX/lingqu").gameObject;
		goCanGetFx.SetActive (false);
		goGetFx.SetActive (false);

		string fullFile = UI.systemPanelPath + "/DragItem/BattleScene/tower";
		var tmpConfig = GameTools.LoadAsset<TowerIconConfig> (fullFile,".asset",ResourceType.ASSET, false);
		// The config entry whose towerId equals the node id supplies all three icon positions
		// below.
		var tmpModel = tmpConfig.towers.Find (t => t.towerId == towerNodeModel.id);
		GameTools.ShowSoulQIcon (transform.Find ("TowerState/icon").GetComponent<UI2DSprite> (), towerNodeModel.arenaUnit.avatarId);
		GameTools.ShowHeadFrame (transform.Find ("TowerState/kuang").GetComponent<UI2DSprite> (), towerNodeModel.arenaUnit.headframe);
		var towerTrans = transform.Find ("TowerState");
		towerTrans.Find ("passSign").gameObject.SetActive (false);
		// The comparisons rely on the order of CurState values: anything up to islock is drawn
		// black, and any state past isUnlock_NoPass shows the pass mark.
		if (towerNodeModel.curState <= TowerNodeModel.CurState.islock) {
			towerTrans.GetComponentsInChildren<UIWidget> ().ToList ().ForEach (t => {
				t.color=Color.black;
			});
		} else {
			towerTrans.GetComponentsInChildren<UIWidget> ().ToList ().ForEach (t => {
				t.color=Color.white;
			});
			if(towerNodeModel.curState > TowerNodeModel.CurState.isUnlock_NoPass)
			{
				towerTrans.Find ("passSign").gameObject.SetActive (true);
			}
		}
		// The tower icon takes clicks only in isUnlock_NoPass.
		transform.Find ("TowerState").collider.enabled = towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_NoPass;
		transform.Find ("TowerState").localPosition = tmpModel.iconPos;
		switchSprite ();



		// The box takes clicks and shows the "kelingqu" FX only in isUnlock_Pass_NoOpenBox.
		transform.Find ("BoxState").collider.enabled = towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox;
		transform.Find ("BoxState").localPosition = tmpModel.boxIconPos;
		goCanGetFx.SetActive (towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox);

		// The event button appears only in isUnlock_Pass_OpenBox_HasEvent.
		eventState.gameObject.SetActive (towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent);
		eventState.transform.localPosition = tmpModel.eventIconPos;

	}

	void switchSprite()
	{
		// Node ids 1 to 7 map to box sprite families. States before isUnlock_Pass_NoOpenBox use
		// the base name and later states use the "_01" name, so node 3 in isUnlock_NoPass gets
		// "zise". Ids outside 1 to 7 leave the sprite unchanged.
		switch (towerNodeModel.id) {
		case 1:
		case 2:
			transform.Find ("BoxState").GetComponent<UISprite> ().spriteName = 
				towerNodeModel.curState < TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox?"lanse":"lanse_01";
			break;
		case 3:
		case 4:
			transform.Find ("BoxState").GetComponent<UISprite> ().spriteName = 
				towerNodeModel.curState < TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox?"zise":"zise_01";
			break;
		case 5:
		case 6:
			transform.Find ("BoxState").GetComponent<UISprite> ().spriteName = 
				towerNodeModel.curState < TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox?"huangse":"huangse_01";
			break;
		case 7:
			transform.Find ("BoxState").GetComponent<UISprite> ().spriteName = 
				towerNodeModel.curState < TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox?"hongse":"hongse_01";
			break;
		}
	}
}
