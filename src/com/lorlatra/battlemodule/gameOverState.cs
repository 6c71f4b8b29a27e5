/*
 * State that holds only its name; its Reason and Act do nothing, so it does no per-frame work.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class GameOverState : FsmState
    {
        public GameOverState(string stateName)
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
