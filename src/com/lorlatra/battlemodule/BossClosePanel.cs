/*
 * Back button handler that ends the boss level with source justBack, unless the ready-fight model
 * is driven locally.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class BossClosePanel : MonoBehaviour
    {
        public void OnClose()
        {
            ReadyFightModel rfm = GameMain.Instance.dataPool.shareFightData.readyFightModel;
            if (!rfm.isDriverByLocal)
            {
                CurBossManager.current.SwitchState(BossCurLevelState.end, CurLevelManager.ToEndSource.justBack);
            }
        }
    }
}
