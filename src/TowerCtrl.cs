/*
 * Drives the tower's difficulty change and reset. Init and Release add and remove two response
 * handlers. The Ask methods send packets, and the Show and Close methods toggle the reset and
 * difficulty subpanels of TowerInitPanel. The responses update TowerModel, refresh the main panel,
 * and after a reset hand the tower's saved state to PersistentModel.Reset.
 */
using System;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;


public class TowerCtrl : Singleton<TowerCtrl> {


	public void Init(){
		GameMain.Instance.evt.AddListener (Opcodes.Response_ModifyDifficulty, new CallBackFunctionWithObject (Response_ModifyDifficulty_Handler));
		GameMain.Instance.evt.AddListener (Opcodes.Response_ResetTower, new CallBackFunctionWithObject (Response_ResetTower_Handler));
	}
	public void Release(){
		GameMain.Instance.evt.RemoveListener (Opcodes.Response_ModifyDifficulty, new CallBackFunctionWithObject (Response_ModifyDifficulty_Handler));
		GameMain.Instance.evt.RemoveListener (Opcodes.Response_ResetTower, new CallBackFunctionWithObject (Response_ResetTower_Handler));
	}

	public void ShowTowerChangeDifficultyPanel(){
		TowerInitPanel TowerMainPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
		TowerMainPanel.reset_diff_panel.gameObject.SetActive (true);
	}
	public void CloseTowerChangeDifficultyPanel(){
		TowerInitPanel TowerMainPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
		TowerMainPanel.reset_diff_panel.gameObject.SetActive (false);
	}

	public void ShowTowerResetPanel(){
		TowerInitPanel TowerMainPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
		TowerMainPanel.reset_panel.gameObject.SetActive (true);
	}
	public void CloseTowerResetPanel(){
		TowerInitPanel TowerMainPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
		TowerMainPanel.reset_panel.gameObject.SetActive (false);
	}

	public void AskResetDifficulty(){
		// The packet carries no data. The new difficulty arrives in the response, handled by
		// Response_ModifyDifficulty_Handler.
		ModifyDifficultyPacket packet = new ModifyDifficultyPacket ();
		GameMain.Instance.Send (packet);
	}
	public void AskReset(TowerModel.Cur_Difficulty curDiff){
		ResetTowerPacket reset_packer = new ResetTowerPacket ();
		// Any difficulty whose int value is nonzero is sent as 1: 0 stays 0, and 2 becomes 1.
		reset_packer.data.difficulty =  (int)curDiff == 0 ? 0 : 1;
		GameMain.Instance.Send (reset_packer);
	}

	public void Response_ResetTower_Handler (System.Object arg){
		// The reset subpanel is closed before the main view asks for fresh data.
		CloseTowerResetPanel ();
		TowerInitPanel mTower = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
		mTower.RreshMainViewRequest ();
		//重置爬塔存盘
		var kind = PersistentModel.GetIdentity (PersistentModel.Kind._tower);
		var playerId = GameMain.Instance.dataPool.loginVo.player.playerId;
		var roleId = GameMain.Instance.dataPool.roleId;
		var expertInfo="PersistentModel";
		PersistentModel.Reset (playerId, roleId, kind,expertInfo);
	}

	public void Response_ModifyDifficulty_Handler (System.Object arg){
		var response = UnitySingleton<NetworkManager>.Instance.Parse<ModifyDifficultyResponse> (arg);
		// The server's difficulty is folded to 0 or 1, the same way AskReset does. Only a
		// canCodifyDifficulty of 1 allows a later change; any other value blocks it.
		Singleton<TowerModel>.Instance.cur_Difficulty = (TowerModel.Cur_Difficulty)(response.difficulty == 0 ? 0 : 1);
		Singleton<TowerModel>.Instance.canResetDiff = (response.canCodifyDifficulty == 1 ? true : false);
		// The subpanel is closed, and the button is refreshed after TowerModel is updated, so it
		// reflects the new state.
		CloseTowerChangeDifficultyPanel ();
		TowerInitPanel mTower = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
		mTower.FreshRetDiffBtn ();
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8038, Singleton<TowerModel>.Instance.diff_Name.ToString()), 0.0f, false);
	}

}
