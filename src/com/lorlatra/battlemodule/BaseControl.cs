/*
 * Base for the battle controllers. While enabled it listens for the pause, resume and EndFight
 * messages and drops them when disabled. Subclasses check paused (ArmyControlV2.mUpdate returns
 * early on it) and keep their state machine in fsm.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public abstract class BaseControl : MonoBehaviour
    {
        protected bool paused;
        public FsmMgr fsm;

        public virtual void OnEnable()
        {
            Messenger.AddListener("pause", PauseGame);
            Messenger.AddListener("resume", ResumeGame);
            Messenger.AddListener("EndFight", OnEndGame);
        }

        public virtual void OnDisable()
        {
            // Extra logging runs only when the message table has no pause entry left at disable
            // time.
            if (!Messenger.eventTable.ContainsKey("pause"))
            {
                if (fsm!=null)
                {
                    JNDebugger.Debugger.Log("当前状态:" + fsm.curStateName);
                }
                JNDebugger.Debugger.Log("自己的类型:" + GetType());
            }
            Messenger.RemoveListener("pause", PauseGame);
            Messenger.RemoveListener("resume", ResumeGame);
            Messenger.RemoveListener("EndFight", OnEndGame);
        }

        public virtual void PauseGame()
        {
            this.paused = true;
        }

        public virtual void ResumeGame()
        {
            this.paused = false;
        }

        public virtual void OnEndGame()
        {
        }
    }

}
