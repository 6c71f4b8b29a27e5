/*
 * An FSM state with only a name, whose Reason and Act do no work.
 */
using UnityEngine;
using com.lorlatra.mapmodule;

namespace com.lorlatra.battlemodule
{
    public class NoneState : FsmState
    {

        public NoneState(string stateName)
        {
            this.stateName = stateName;
        }

        public override void Reason()
        {

        }
        public override void Act()
        {

        }
    }
}
