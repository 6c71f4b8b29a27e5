/*
 * Each time the panel is enabled, this in-battle info panel refreshes. It writes the player's
 * nickname on the left. On the right it writes either the enemy name or fixed text 3116 for
 * dungeon and event battles. It then fills two grids with the player's cached souls and the enemy
 * battle units, each padded with empty entries up to maxSoulUseNum, and binds the back button.
 */
using UnityEngine;
using System.Collections;
using static UI;
using System.Collections.Generic;

//战斗查看信息面板
public class SoulInfoPanel : MonoBehaviour
{
	public UILabel labNameLeft;
	public UILabel labNameRight;
	public UIGrid gridLeft;
	public UIGrid gridRight;
	public GameObject btnBack;

	
	void OnEnable ()
	{
		InitLabel();
		InitGrid();
		AddBtnOnClick();
	}
	
	private void AddBtnOnClick ()
	{
		// Assignment rather than += replaces the handler, so enabling the panel repeatedly does
		// not stack duplicate click callbacks.
		UIEventListener.Get(btnBack).onClick = BtnOnClick;
	}
	
	private void BtnOnClick(GameObject go){
		// Dispatch is by GameObject name, so only an object named "btn_back" closes the panel.
		switch (go.name) {
		case "btn_back" :
			gameObject.SetActive(false);
			break;
		}
	}
	
	private void InitLabel ()
	{
		labNameLeft.text = GameMain.Instance.dataPool.roleModel.nickname;
		if(GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE  //完整版服务器有Type
			|| GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_EVENT){
			labNameRight.text = GameTools.GetErrCodeText(3116);
		}else{
			labNameRight.text = GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName;
		}
	}

	private void InitGrid ()
	{
		AddLeftGrid();
		AddRightGrid();
	}
	
	private void AddLeftGrid ()
	{
		string itemPath = GameTools.GetArrStringToString(new string[]{UI.DragItem.battlePrePath,
			"/",DragItem.SoulInfoItem});
		
		ArrayList arrayList = new ArrayList();
		List<com.torlebex.xxjn.proto.CacheSoul> souls = GameMain.Instance.dataPool.shareFightData.persistentData.getListCacheSoul();
		for(int i=0;i<souls.Count;i++)
		{
			// Left items carry the soul and its slot index.
			arrayList.Add(new object[] { souls[i],i});
		}
		for(int i=souls.Count;i<SystemDataContant.maxSoulUseNum;i++)
		{
			// Padding fills the remaining slots with null souls. For example, 3 souls and a
			// maximum of 5 add entries for indices 3 and 4. If there are already at least
			// maxSoulUseNum souls, this loop adds nothing.
			arrayList.Add(new object[]{null,i});
		}
		// The spawn coroutine runs on GameMain, so deactivating this panel does not stop it.
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(gridLeft, arrayList, itemPath));
	}
	
	private void AddRightGrid ()
	{
		string itemPath = GameTools.GetArrStringToString(new string[]{UI.DragItem.battlePrePath,
			"/",DragItem.SoulEnemyInfoItem});
		
		ArrayList arrayList = new ArrayList();
		
		
		List<com.torlebex.xxjn.proto.BattleUnit> enemySouls = GameMain.Instance.dataPool.shareFightData.enemyBattleUnits;
		for(int i=0;i<enemySouls.Count;i++)
		{
			// Enemy items carry only the unit, with no slot index, unlike the left grid.
			arrayList.Add(new object[] { enemySouls[i]});
		}
		for(int i=enemySouls.Count;i<SystemDataContant.maxSoulUseNum;i++)
		{
			arrayList.Add(new object[]{null});
		}
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(gridRight, arrayList, itemPath));
	}
}
