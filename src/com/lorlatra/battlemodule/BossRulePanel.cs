/*
 * Builds the boss info panel on Awake. It shows the boss's description and icon from the client
 * table for today's boss, then one reward item per rank-reward row and one per boss-HP reward row,
 * both from the same item prefab. Two toggle handlers switch between the rank view and the HP
 * view, and OnExit closes the panel.
 */
using UnityEngine;
using CyraNia;
using Core;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    //Boss战详情面板
    public class BossRulePanel : MonoBehaviour
    {
        public UILabel labBossDec;//Boss怪物描述
        public UI2DSprite bossIcon;//描述的图片

        public UIGrid gridBossKill;//击杀点排行奖励
        public UIGrid gridHpAward;//boss血量变化奖励

        public GameObject itemBossKillPanel;//击杀点排序奖励item
        public GameObject goKillTopAwardPanel;//击杀Top10奖器排行
        public GameObject goHpAwardPanel;//boss血量变化奖励
        public GameObject goKillTopBox;//击杀排行奖励下划线
        public GameObject goHpBox;// boss血量变化奖励下划线

 

        private void Awake()
        {
            WorldBossDetailVo wbdv = Singleton<StaticDataPool>.Instance.staticWorldBossDetailVoPool.GetVoData(Singleton<DataPool>.Instance.armyMgr.idBossDay);
            // The client entry is keyed by the detail entry's id, not directly by idBossDay.
            WorldBossClientVo wcv = Singleton<StaticDataPool>.Instance.staticWorldBossClientVoPool.GetVoData(wbdv.id);
            labBossDec.text = wcv.des;
            bossIcon.sprite2D = NGUITools.LoadAsset<Sprite>(wcv.Icon); 
            
            int firstNum = 0;
            int lastNum = 0;
            for (int i = 0; i < Singleton<StaticDataPool>.Instance.staticWorldBossRankRewardPool._datapool.Count; i++)
            {
                // Each row's id is the first rank of its band; the next row's id minus one is the
                // last rank.
                firstNum = Singleton<StaticDataPool>.Instance.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i).id;
                string strTotalRank;
                //获取界面数据
                if (Singleton<StaticDataPool>.Instance.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i + 1) != null)
                {
                    lastNum = Singleton<StaticDataPool>.Instance.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i + 1).id;
                    // Example with ids 1, 2 and 4: row 0 gets text 1055 with 1, row 1 gets 1056
                    // with 2 and 3, and row 2, where the lookup at i+1 yields null, gets 1057 with
                    // 4.
                    if (lastNum - firstNum == 1)
                    {
                        strTotalRank = GameTools.GetErrCodeText(1055, new string[]{firstNum.ToString()});
                    }
                    else
                    {
                        lastNum -= 1;
                        strTotalRank = GameTools.GetErrCodeText(1056, new string[] { firstNum.ToString(), lastNum.ToString() });
                    }
                }
                else
                {
                    strTotalRank = GameTools.GetErrCodeText(1057, new string[] { firstNum.ToString() });
                }
               
                
                GameObject go = NGUITools.AddChild(gridBossKill.gameObject, itemBossKillPanel);
                // Appending the index gives each spawned item a distinct name.
                go.name = GameTools.GetArrStringToString(new string[] { go.name, i.ToString() });
                BossAwardItem baw = go.GetComponent<BossAwardItem>();
                baw.SetActRankAwardDataVo(Singleton<StaticDataPool>.Instance.staticWorldBossRankRewardPool.GetStaticDataIndexVo(i),strTotalRank);
            }
            
            for (int i = 0; i < Singleton<StaticDataPool>.Instance.staticWorldBossHpPool._datapool.Count; i++)
            {
                GameObject go = NGUITools.AddChild(gridHpAward.gameObject, itemBossKillPanel);
                go.name = GameTools.GetArrStringToString(new string[] { go.name, i.ToString() });
                BossAwardItem baw = go.GetComponent<BossAwardItem>();
                // HP rows use the same prefab but call the HP setter, with no rank text.
                baw.SetActHpDetailDataVo(Singleton<StaticDataPool>.Instance.staticWorldBossHpPool.GetStaticDataIndexVo(i));
            }
        }

        /// <summary>
        /// boss血量变化奖励
        /// </summary>
        public void OnHpAwardBtn()
        {
            // Only a toggle that becomes checked swaps the panels; the call for the one being
            // unchecked does nothing.
            if(UIToggle.current.value)
            {
                goKillTopAwardPanel.SetActive(false);
                goKillTopBox.SetActive(false);
                goHpAwardPanel.SetActive(true);
                goHpBox.SetActive(true);
            }
        }

        /// <summary>
        /// 击杀Top10排行奖励
        /// </summary>
        public void OnKillTopAwardBtn()
        {
            if(UIToggle.current.value)
            {
                // Shows the rank reward list and its underline and hides the HP pair; OnHpAwardBtn
                // does the reverse.
                goKillTopAwardPanel.SetActive(true);
                goKillTopBox.SetActive(true);
                goHpAwardPanel.SetActive(false);
                goHpBox.SetActive(false);
            }
        }

        private void OnDisable()
        {
        }

        /// <summary>
        /// 关闭面板
        /// </summary>
        public void OnExit()
        {
            // Closes through the panel registry by id rather than by deactivating this object.
            GameTools.ClosePanelID(PANEL_ID.BossRulePanel);
        }
    }
}
