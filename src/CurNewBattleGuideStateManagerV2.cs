/*
 * Same scheme as the normal level manager, but for the battle guide. It reuses the inert none
 * state as the initial state, registers guide versions of ready, fight, end and really-end with no
 * ship-fight state, and enters ready at once.
 */
using com.lorlatra.battlemodule;
using System;


public class CurNewBattleGuideStateManagerV2 : Singleton<CurNewBattleGuideStateManagerV2>
{

    public FsmMgr fsm;
    public CurLevelState preState;

    public void EnterDefaultState()
    {

        fsm = new FsmMgr();
        fsm.AddInitState(new CurLevelNoneState() { stateName = CurLevelState.none.ToString() });

        fsm.AddState(new CurNewBattleReadyState() { stateName = CurLevelState.ready.ToString() });

        fsm.AddState(new CurNewBattleFightState() { stateName = CurLevelState.fight.ToString() });
        fsm.AddState(new CurNewBattleEndState() { stateName = CurLevelState.end.ToString() });
        fsm.AddState(new CurNewBattleReallyEndState() { stateName = CurLevelState.reallyEnd.ToString() });

        SwitchState(CurLevelState.ready);

    }

    public void SwitchState(CurLevelState newState, params object[] args)
    {

        JNDebugger.Debugger.Log(" now CurLevelStateManagerV2  " + this.fsm.curState.stateName + " => " + newState);
        this.preState = (CurLevelState)Enum.Parse(typeof(CurLevelState), fsm.curState.stateName);

        switch (newState)
        {
            case CurLevelState.end:
                // As in the normal manager, end requires args[0] to be a ToEndSource, and it is
                // stored before the switch so the end state sees it.
                CurLevelManager.current.curToEndSource = ((CurLevelManager.ToEndSource)args[0]);
                break;
            default:
                break;
        }
        fsm.SwitchState(newState);
    }

    public void Update()
    {
        fsm.Update();
    }
}
