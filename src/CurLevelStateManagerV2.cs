/*
 * Builds and drives the normal level state machine. The none state is the initial state, the other
 * states are registered under their enum names, and entry switches to ready at once. SwitchState
 * records the state being left and passes along extra data before the switch happens.
 */
using com.lorlatra.battlemodule;
using System;

public class CurLevelStateManagerV2 : Singleton<CurLevelStateManagerV2>
{

    public FsmMgr fsm;
    public CurLevelState preState;
    public void EnterDefaultState()
    {

        fsm = new FsmMgr();
        fsm.AddInitState(new CurLevelNoneState() { stateName = CurLevelState.none.ToString() });


        fsm.AddState(new CurLevelReadyState() { stateName = CurLevelState.ready.ToString() });
        fsm.AddState(new CurLevelShipFightState() { stateName = CurLevelState.shipFight.ToString() });
        fsm.AddState(new CurLevelFightState() { stateName = CurLevelState.fight.ToString() });
        fsm.AddState(new CurLevelEndState() { stateName = CurLevelState.end.ToString() });
        fsm.AddState(new CurLevelReallyEndState() { stateName = CurLevelState.reallyEnd.ToString() });


        SwitchState(CurLevelState.ready);

    }

    public void SwitchState(CurLevelState newState, params object[] args)
    {
        JNDebugger.Debugger.Log(" now CurLevelStateManagerV2  " + this.fsm.curState.stateName + " => " + newState);
        // Parsing the current state name back to the enum works because every state is registered
        // with its CurLevelState.ToString() name.
        this.preState = (CurLevelState)Enum.Parse(typeof(CurLevelState), fsm.curState.stateName);

        switch (newState)
        {
            case CurLevelState.none:
                break;
            case CurLevelState.ready:
                break;
            case CurLevelState.shipFight:
                break;
            case CurLevelState.fight:
                break;
            case CurLevelState.end:
                // Switching to end needs args[0] to be a ToEndSource; it is stored before the
                // switch so the end state can read it on entry.
                CurLevelManager.current.curToEndSource = ((CurLevelManager.ToEndSource)args[0]);
                JNDebugger.Debugger.Log(" CurLevelManager.current.curToEndSource " + CurLevelManager.current.curToEndSource);
                break;
            case CurLevelState.reallyEnd:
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
