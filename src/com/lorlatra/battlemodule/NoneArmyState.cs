/*
 * Army state that holds only its name; entering, reasoning and acting have no effect.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class NoneArmyState : FsmState
    {
        public NoneArmyState(string stateName)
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
