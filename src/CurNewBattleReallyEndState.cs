/*
 * Final state of the guided battle; on entry it returns control to GameStateManager's gamsStart
 * state.
 */
using UnityEngine;

//新手真正结束

public class CurNewBattleReallyEndState : FsmState {
	
	public CurNewBattleReallyEndState() : base(){  
	}
	
	public override void DoBeforeEntering ()
	{      
		Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
	}	
	
	public override void Reason ()
	{
	} 

	public override void Act ()
	{
	}
}
