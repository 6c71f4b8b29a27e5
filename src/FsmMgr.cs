using System;
using System.Collections.Generic;

/// <summary>
/// Finite state machine: states are registered by stateName, the initial one is entered when it
/// is added, and SwitchState leaves the current state before entering the next (also when both
/// are the same state).
/// </summary>
public class FsmMgr
{
    private Dictionary<string, FsmState> states = new Dictionary<string, FsmState>();

    public FsmState curState { get; private set; }

    public string curStateName
    {
        get { return curState == null ? null : curState.stateName; }
    }

    public void AddInitState(FsmState state)
    {
        AddState(state);
        curState = state;
        curState.DoBeforeEntering();
    }

    /// <summary>
    /// A second state with a name already registered is refused with an error log.
    /// </summary>
    public void AddState(FsmState state)
    {
        if (states.ContainsKey(state.stateName))
        {
            JNDebugger.Debugger.LogError("FsmMgr: state " + state.stateName + " is already added");
            return;
        }
        states.Add(state.stateName, state);
    }

    /// <summary>
    /// An unknown name is logged and leaves the current state as it is.
    /// </summary>
    public void SwitchState(string stateName)
    {
        FsmState next;
        if (!states.TryGetValue(stateName, out next))
        {
            JNDebugger.Debugger.LogError("FsmMgr: no state " + stateName);
            return;
        }
        if (curState != null)
        {
            curState.DoBeforeLeaving();
        }
        curState = next;
        curState.DoBeforeEntering();
    }

    /// <summary>
    /// States are registered under their enum member's name.
    /// </summary>
    public void SwitchState(Enum state)
    {
        SwitchState(state.ToString());
    }

    public void Update()
    {
        if (curState != null)
        {
            curState.Reason();
            curState.Act();
        }
    }
}
