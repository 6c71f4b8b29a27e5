/*
 * Shows the boss HP reward tiers. On Start it sorts the shared rewardHp list in place, then clones
 * the itemBossAwardHpPanel template under gridHpAward for each entry. It looks up the matching HP
 * detail record and hands it to the clone's BossAwardItem. SetActHpDetailDataVo runs right after
 * cloning, before the clone's own Start, which then builds the reward icons from that record. An
 * empty rewardHp list leaves the grid empty, and OnCloseButton closes the panel by id.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

namespace Assets.Scripts.Boss
{
    public class BossRankPanel : MonoBehaviour
    {
        public UIGrid gridHpAward;
        public GameObject itemBossAwardHpPanel;
        /// <summary>
        /// 进入BossRankPanel
        /// </summary>
        void Start()
        {
            ShowHpAward();
        }

        private void ShowHpAward()
        {
            if (Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Count != 0)
            {

                Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Sort();
                for (int i = 0; i < Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Count; i++)
                {


                    GameObject goAwardHpPanel = NGUITools.AddChild(gridHpAward.gameObject, itemBossAwardHpPanel);
                    goAwardHpPanel.transform.localScale = new Vector3(1, 1, 1);
                    goAwardHpPanel.name = GameTools.GetArrStringToString(goAwardHpPanel.name, i.ToString());
                    BossAwardItem item = goAwardHpPanel.GetComponent<BossAwardItem>();
                    StaticWorldBossHPDetailVo detail =
                        Singleton<StaticDataPool>.Instance.staticWorldBossHpPool.GetStaticDataVo(
                            Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp[i]);

                    item.SetActHpDetailDataVo(detail);
                }
                gridHpAward.Reposition();
            }


        }

        public void OnCloseButton()
        {
            GameTools.ClosePanelID(PANEL_ID.BossRankPanel);
        }
    }
}
