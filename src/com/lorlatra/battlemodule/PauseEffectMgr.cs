/*
 * Darkens the fight scene during a pause. On pause and resume broadcasts, it sets the Light found
 * under its parent to the fight scene's black or normal color. It listens only while enabled;
 * AnimatorMgr.pause broadcasts resume when its timer ends.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class PauseEffectMgr : MonoBehaviour
    {


        void OnEnable()
        {
            Messenger.AddListener("pause", PauseGame);
            Messenger.AddListener("resume", ResumeGame);
        }

        void OnDisable()
        {
            Messenger.RemoveListener("pause", PauseGame);
            Messenger.RemoveListener("resume", ResumeGame);
        }

        public void PauseGame()
        {
            transform.parent.Find("Light").GetComponent<Light>().color = GlobalFightConfig.FightScene_BlackColor;
        }

        public void ResumeGame()
        {
            transform.parent.Find("Light").GetComponent<Light>().color = GlobalFightConfig.FightScene_NormalColor;
        }
    }
}
