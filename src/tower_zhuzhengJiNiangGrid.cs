/*
 * Shows one friend row in the zhuzheng friend list. InitModel stores the friend's rid, and
 * InitView finds that friend in FightModel.zhuzheng_friends. It shows the avatar, frame, name and
 * level, and sets the buttons from the cheer state. It also spawns one drag item per soul into
 * soulGrid. The buttons call FightCtrl to set or reset the chosen friend.
 */
using UnityEngine;
using System.Collections;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class tower_zhuzhengJiNiangGrid : DragItemPanel {
	public UI2DSprite avator;
	public UI2DSprite quality;
	public UILabel name_level;
	public UILabel ship_level;

	private long friend_dbId;

	public GameObject aleadyZhuZhengSign;
	public GameObject atk_btn;
	public GameObject cancel_atk_btn;
	
	
	
	public UIGrid soulGrid;
	
	public override void InitModel (object curargs){
		object[] args = (object[])curargs;
		// args[0] must be a boxed long, matched against each friend's rid.
		friend_dbId = (long)args[0];
		InitView ();
	}
	// Use this for initialization
	void Start () {
		// Both buttons share one handler, which tells them apart by GameObject name.
		UIEventListener.Get (atk_btn).onClick=OnBtnClick;
		UIEventListener.Get (cancel_atk_btn).onClick=OnBtnClick;
	}

	public void OnBtnClick(GameObject btn){
		// Names are matched exactly and are case sensitive, so the attack button must be named
		// "atKBtn". Other names do nothing.
		switch(btn.name){
		case "atKBtn":
			Singleton<FightCtrl>.Instance.SetZhuZhengFomation(friend_dbId);
			break;
		case "cancelBtn":
			Singleton<FightCtrl>.Instance.ReSetZhuZhenFomation();
			break;
		}
	} 
	public void InitView(){
		CheerFriendInfoUnit friendUnit = Singleton<FightModel>.Instance.zhuzheng_friends.Find (t => {return t.rid==friend_dbId;});
		//UI2DSprite,UI2DSprite,UILabel,UILabel
		//Avator:props==headId url==icon_head
		//Quality:props == headFrame url==ui_frame
		GameTools.ShowSoulQIcon(avator, friendUnit.avatarId);
		GameTools.ShowHeadFrame(quality, friendUnit.headFrame);
		name_level.text = friendUnit.name;
		ship_level.text = friendUnit.level+"";
		// A friend who has already cheered shows the sign and hides both buttons.
		if(friendUnit.state == (int)CheerStateConst.ALEADYCHEER){
			aleadyZhuZhengSign.gameObject.SetActive(true);
			atk_btn.gameObject.SetActive(false);
			cancel_atk_btn.gameObject.SetActive(false);
		}

		
		else{
			aleadyZhuZhengSign.gameObject.SetActive(false);
			// The currently chosen friend shows cancel. Every other friend shows attack.
			if(friend_dbId==Singleton<FightModel>.Instance.curZhuZheng_friendbId){
				atk_btn.gameObject.SetActive(false);
				cancel_atk_btn.gameObject.SetActive(true);
			}
			else{
				atk_btn.gameObject.SetActive(true);
				cancel_atk_btn.gameObject.SetActive(false);
			}
		}
		
		ArrayList soulUnitList = new ArrayList ();
		CheerFriendInfoUnit vo = Singleton<FightModel>.Instance.zhuzheng_friends.Find (t => {return t.rid==friend_dbId;});
		// Each soul is wrapped in a one-element object[], the same argument shape the InitModel
		// methods here unpack.
		foreach (SimpleSoulUnit item in vo.soulUnit) {
			soulUnitList.Add (new object[]{item});
		}
		var path = UI.DragItem.battlePrePath+"/"+UI.DragItem.ReadyFightScene_SimpleSoulUnit;
		GameMain.Instance.StartCoroutine (NGUITools.SpawnDragItems (soulGrid,soulUnitList,path,1.0f,null));
		
	}
}
