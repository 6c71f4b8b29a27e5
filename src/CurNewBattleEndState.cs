/*
 * End state of the guided battle. On entry it broadcasts EndFight, then calls the level's end
 * callback if one is set.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

// 新手战斗 结束状态
public class CurNewBattleEndState : FsmState {
	public CurNewBattleEndState () : base()
	{
	}

	public override void DoBeforeEntering ()
	{
		Messenger.Broadcast ("EndFight");

		if(CurLevelManager.current.levelToEndSignal != null)
		{
			CurLevelManager.current.levelToEndSignal ();		
		}
	}
	
	public override void Reason ()
	{
	}
	
	public override void Act ()
	{
	}
}
