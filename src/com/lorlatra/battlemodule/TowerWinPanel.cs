/*
 * Lets the tower-win animation destroy itself when it ends, then moves the level to reallyEnd.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class TowerWinPanel : MonoBehaviour
    {
        void Start()
        {
            GetComponent<mAnimation>().isPalyEndDstory = true;
            GetComponent<mAnimation>().animationEnd += onAnimationEnd;
        }

        void onAnimationEnd()
        {
            CurLevelManager.current.SwitchState(CurLevelState.reallyEnd);
        }
    }
}
