/*
 * Morale purchase prompt. Start reads nMorale once. At 100 or more it shows tip 1036 and hides the
 * morale line. Below that it shows the current morale and the value after buying, which is 10 more
 * but capped at 100, so 95 shows 100. OnBuy sends the inspire request only while that cached
 * morale is under 100.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class BossBuyMoralePanel : MonoBehaviour
    {
        public UILabel labMoraleText;
        public UILabel labHint;

        private int morale;
        void Start()
        {
            morale = Singleton<DataPool>.Instance.armyMgr.nMorale;
            if (morale >= 100)
            {
                labHint.text = GameTools.GetErrCodeText(1036);
                labMoraleText.gameObject.SetActive(false);
            }
            else
            {
                labMoraleText.gameObject.SetActive(true);
                labHint.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1035), Mathf.Min(10 + morale, 100).ToString());
                labMoraleText.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1034), morale.ToString());
            }
        }

        public void OnBuy()
        {
            if (morale < 100)
            {
                Core.GGameMsgProcess.GetInstance().SendInspirePacket();
            }
        }
        public void OnCancel()
        {
            GameTools.ClosePanelID(PANEL_ID.BossBuyMoralePanel);
        }
    }
}
