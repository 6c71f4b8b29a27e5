/*
 * Closes the lottery description panel by its panel id when its close button is pressed.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

namespace Assets.Scripts.Boss
{
    public class BossLotteryDescPanel : MonoBehaviour
    {
        public void OnCloseButton()
        {
            GameTools.ClosePanelID(PANEL_ID.BossLotteryDescPanel);
        }
    }
}
