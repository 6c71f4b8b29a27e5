/*
 * Inert state that both level state machines use as their initial state.
 */
using com.lorlatra.battlemodule;

public class CurLevelNoneState : FsmState
{
    public override void DoBeforeEntering()
    {

    }

    public override void Reason()
    {

    }

    public override void Act()
    {


    }

}
