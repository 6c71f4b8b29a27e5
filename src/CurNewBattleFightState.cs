/*
 * Runs the guided battle. Entering the state prepares the fight data and the fight scene, then
 * spawns the left army asynchronously; only its callback spawns the right army, the mother ship
 * and the battle AI. The state then locks parts of the UI, makes every soldier die or cast only
 * through others, and starts a GuideTaskMgr. Reason advances the guide once, two real-time seconds
 * after the start. When the guide reports completion, the state switches to reallyEnd.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using JNDebugger;
using com.lorlatra.battlemodule;

// 当新手战斗战斗状态
public class CurNewBattleFightState : FsmState
{
	/// <summary>
	/// -1 means no delayed step is pending. OnFightStart stores the start time here, and
	/// NextTaskAfterTime resets it after firing once.
	/// </summary>
	private float startTime = -1f;
	private float intervalTime = 2;

	public CurNewBattleFightState () : base()
	{
	}

	public override void DoBeforeEntering ()
	{ 
		var current = (CurNewBattleGuideManager)CurLevelManager.current;
		Audio.AudioManagerV2.Instance.PlayBgAudio (current.strGuideBattleMusicName); 

		// Before switching to the fight scene, this builds fresh persistent data, selects the ship
		// at index 0 and sets left morale to 260.
		GameMain.Instance.dataPool.shareFightData.persistentData = PersistentModel.getPersistInstance(true, string.Empty);
		GameMain.Instance.dataPool.shareFightData.persistentData._curSelectMotherShip
			= ShipMgr.Instance.GetByIndex(0).dbId;
		GameMain.Instance.dataPool.shareFightData.leftMotherShip._curMorale = 260;
		SceneMgr.Instance.SwitchingScene (SceneId.FightScene);

		Messenger.Broadcast ("StartFight");

		// 生成左边部队 生成成功再生成右边部队
		ArmyManager.Current.SpawnArmyAsync (SideType.Left, GameMain.Instance.dataPool.shareFightData.leftArmyData.ToArray(), OnArmySpawnFinish);
	}

	// 左边部队生成成功生成右边部队
	void OnArmySpawnFinish ()
	{
		// 生成右边部队
		ArmyManager.Current.SpawnArmys (SideType.Right, GameMain.Instance.dataPool.shareFightData.rightArmyData.ToArray ());

		// 生成母舰
		ArmyManager.Current.SpawnShip (new MotherShipData[] { GameMain.Instance.dataPool.shareFightData.leftMotherShip });

		// 开始战场AI
		ArmyManager.Current.StartDriver ();

		// The data pool switches to fight only after the right army, the ship and the AI have been
		// started; then the guided setup runs on them.
		mDataPool.Instance.SwitchState (CurDataPoolState.fight);
		OnFightStart ();

	}

	public void OnFightStart ()
	{ 


		var panel = SceneMgr.Instance.current.panels [PANEL_ID.FightControlPanel] as FightControlPanel;
		panel.CloseNetBattleBtn ();
		panel.leftName.text = GameTools.GetErrCodeText (8018);

		BgControl.current.collider.enabled = false;

		// 将母舰技能栏禁用
		var motherShipPanel = SceneMgr.Instance.current.panels [PANEL_ID.MotherShipPanel] as MotherShipPanel;
		motherShipPanel.curSkillButtons.ForEach (t => t.collider.enabled = false);
		motherShipPanel.basePanel.btns [0].gameObject.SetActive (false);


		// Covers sides 0 and 1. This runs from OnArmySpawnFinish, after spawning has been called
		// for both sides.
		for (int i = 0; i < 2; i++) {
			List<ArmyControlV2> armyList = ArmyManager.Current.sides [i].allArmyList;
			foreach (ArmyControlV2 armyControl in armyList) {
				// 遍历每个部队中的所有战士 进行 屏蔽自战自亡操作
				foreach (NormalControl ele in armyControl.nomalControlList) {
					NormalControl t2 = ele;
					t2.isdeadByOther = true;
					t2.skillOnlyByOther = true;
				}
			}
		}
	                                                                      
		var current = CurLevelManager.current as CurNewBattleGuideManager;
		current.taskMgr = new GuideTaskMgr ();
		current.taskMgr.Start ();
		current.taskMgr.StartGuide ();


		// OnGuideFinish removes this handler before it destroys the manager.
		current.taskMgr.finishAllSignal += OnGuideFinish;
		current.fightLogicStart = true;

		startTime = Time.realtimeSinceStartup;
	}

	private void NextTaskAfterTime ()
	{
		if (startTime == -1)
			return;

		// Uses real time, which Time.timeScale does not affect. With startTime 10.0 and
		// intervalTime 2, the next guide step runs on the first tick after 12.0.
		if (startTime + intervalTime < Time.realtimeSinceStartup) {
			startTime = -1f;
			var current = CurLevelManager.current as CurNewBattleGuideManager;
			current.taskMgr.ExecuteNextGuide();
		}
	}
	
	public void OnGuideFinish ()
	{
		Debugger.Log (" 当战斗引导结束 ");
		var current = CurLevelManager.current as CurNewBattleGuideManager;
		// Order matters here: detach the handler, destroy and drop the manager, then switch to
		// reallyEnd.
		current.taskMgr.finishAllSignal -= OnGuideFinish;
		current.taskMgr.OnDestory ();
		current.taskMgr = null;
        Singleton<CurNewBattleGuideStateManagerV2>.Instance.SwitchState(CurLevelState.reallyEnd); 
	}
	
	public override void Reason ()
	{ 
		NextTaskAfterTime ();
	}
	
	public override void Act ()
	{
	}
}
