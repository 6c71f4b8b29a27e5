/*
 * Keeps the in-fight world boss panel current: HP bar, boss name, a ten-row damage ranking, the
 * player's damage, kill points, draw count and the revive countdown. Awake builds the ranking rows
 * from a hidden template. While enabled, the panel listens for "BossUpdateFightPanel", which
 * redraws everything from cached army manager state, and "BossWorldUnit", which applies one boss
 * update. Each HP update also passes the bar fraction times 1000 to the army manager's
 * UpdateBossHpState. Per-soul damage popups and the revive panel are driven from outside through
 * the public methods.
 */
#region

using System.Collections.Generic;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;

#endregion

namespace com.lorlatra.battlemodule
{
    public class BossFightPanelV2 : MonoBehaviour
    {
        /// <summary>
        /// Number of ranking rows created in Awake; UpdateWorldbossTop addresses rows by index, so
        /// a ranking must not hold more entries than this.
        /// </summary>
        private int RankListNum = 10;
        public UISlider bossHp;
        public UIGrid gridTop;
        public UILabel labMyRank;
        public GameObject goAccountPanel;
        public UILabel labLuckyCount;
        public UILabel labBossName;
        public UILabel labKillPoint;

        public UIGrid gridHarm; //显示伤害列表
        public GameObject goHarmPanel; //显示伤害控件

        public GameObject itemGrid;
        public GameObject goMyInfo;

        //初始化
        private void Awake()
        {
            labMyRank.text = string.Empty;
            // The template is hidden before cloning, so the clones start hidden too and only rows
            // that receive data are shown.
            itemGrid.gameObject.SetActive(false);
            for (int i = 0; i < RankListNum; i++)
            {
                NGUITools.AddChild(gridTop.gameObject, itemGrid); 
            }
            gridTop.Reposition();
        }

        void Start()
        {
            goMyInfo.SetActive(true);
            goAccountPanel.SetActive(false);
            UpdatePanel();
        }

        void OnEnable()
        {
            // Each listener added here is removed in OnDisable, so a disabled panel gets no
            // updates.
            Messenger.AddListener("BossUpdateFightPanel", UpdatePanel);
            Messenger.AddListener<WorldbossUnit>("BossWorldUnit", UpdateWorldbossUnitView);
        }

        void OnDisable()
        {
            Messenger.RemoveListener("BossUpdateFightPanel", UpdatePanel);
            Messenger.RemoveListener<WorldbossUnit>("BossWorldUnit", UpdateWorldbossUnitView);
        }

        public void playShowHarm(CacheSoul soul)
        {
            CacheSoulHarm? noHarm = null;
            List<CacheSoulHarm> harmlist = Singleton<DataPool>.Instance.armyMgr.listCacheSoulHarm;
            // Matches the soul's id against the cached harm list; a soul with no entry gets no
            // popup.
            int harmIndex = harmlist.FindIndex(p => p.lDbID == soul.id);
            noHarm = harmIndex >= 0 ? harmlist[harmIndex] : (CacheSoulHarm?)null;

            if (noHarm != null)
            {
                GameObject go = NGUITools.AddChild(gridHarm.gameObject, goHarmPanel);
                go.GetComponent<BossSoulHarmItem>().InitView(soul, noHarm.Value);
                gridHarm.Reposition();
            }           
        }

        public void SetHarmPanelView(bool bShow)
        {
            gridHarm.gameObject.SetActive(bShow);
        }

        /// <summary>
        ///     更新世界BOSS个人界面信息、剩余hp值和排行榜
        /// </summary>
        /// <param name="wbn"></param>
        private void UpdateWorldbossUnitView(WorldbossUnit wbn)
        {
            // A zero HP report leaves the bar unchanged; otherwise the bar shows current over
            // maximum HP.
            if (wbn.bossHp != 0)
            {
                bossHp.value = (float)(wbn.bossHp / Singleton<DataPool>.Instance.armyMgr.fBossMaxHp);

                JNDebugger.Debugger.Log("boss剩余血量" + wbn.bossHp + "boss最大血量" + Singleton<DataPool>.Instance.armyMgr.fBossMaxHp + "bosshp.value = " + bossHp.value);
                // The fraction is scaled by 1000 before it is passed on, so a bar at 0.25 sends
                // 250.
                Singleton<DataPool>.Instance.armyMgr.UpdateBossHpState(bossHp.value * 1000);
            }
            UpdateWorldbossTop(wbn.ranks);
            WbRankUnit myrank = wbn.myrank;
            if (myrank != null)
            {
                // labMyRank and nMyRank both receive the player's damage figure.
                labMyRank.text = myrank.damage.ToString();
                Singleton<DataPool>.Instance.armyMgr.nMyRank = myrank.damage;
            }
        }

        /// <summary>
        ///     更新boss信息排行版
        /// </summary>
        private void UpdateWorldbossTop(List<WbRankUnit> nListTop)
        {
            // Only the first Count rows are activated and filled; each row's own label takes
            // rankNo and its labName and labDamage children take name and damage, while rows past
            // Count keep what they showed before.
            if (nListTop.Count != 0)
            {
                for (int i = 0; i < nListTop.Count; i++)
                {
                    gridTop.transform.GetChild(i).gameObject.SetActive(true);
                    gridTop.transform.GetChild(i).GetComponent<UILabel>().text = nListTop[i].rankNo.ToString();
                    gridTop.transform.GetChild(i).transform.Find("labName").GetComponent<UILabel>().text =
                        nListTop[i].name.ToString();
                    gridTop.transform.GetChild(i).transform.Find("labDamage").GetComponent<UILabel>().text =
                        nListTop[i].damage.ToString();
                }
            }
            gridTop.Reposition();
        }

        //更新玩家界面
        private void UpdatePanel()
        {
            bossHp.value = (float)(Singleton<DataPool>.Instance.armyMgr.fBossCurHp / Singleton<DataPool>.Instance.armyMgr.fBossMaxHp);
            Singleton<DataPool>.Instance.armyMgr.UpdateBossHpState(bossHp.value * 1000);
            WorldBossDetailVo bosss = Singleton<StaticDataPool>.Instance.staticWorldBossDetailVoPool.GetVoData(Singleton<DataPool>.Instance.armyMgr.idBossDay);
            labBossName.text = bosss.boss_name;

            //显示复活读秒
            if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.reviveCd != 0)
            {
                // The revive countdown is only opened here when reviveCd is nonzero; this method
                // never hides it.
                ShowAccountPanel(true, Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.reviveCd);
            }

            //更新排行榜
            if (Singleton<DataPool>.Instance.armyMgr.listTop != null)
            {
                UpdateWorldbossTop(Singleton<DataPool>.Instance.armyMgr.listTop);
            }

            //更新玩家信息
            if (Singleton<DataPool>.Instance.armyMgr.bossUnit != null)
            {
                UpdateWorldbossUnitView(Singleton<DataPool>.Instance.armyMgr.bossUnit);
            }
            labKillPoint.text = Singleton<DataPool>.Instance.armyMgr.nKillPoint.ToString();

            CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.BOSS_Kill);
            // Draw count as in the lottery panel: kill points divided by the BOSS_Kill constant.
            labLuckyCount.text = (Singleton<DataPool>.Instance.armyMgr.nKillPoint / vo.value).ToString();
        }

        /// <summary>
        /// 复活面板是否显示出来。
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowAccountPanel(bool isShow, int time)
        {
            // The revive panel and the player info block are shown one at a time; time is used
            // only when showing.
            goAccountPanel.SetActive(isShow);
            if (isShow)
            {
                goAccountPanel.GetComponent<BossRevivePanel>().OnMyEnable(time);
                goMyInfo.SetActive(false);
            }
            else
            {
                goAccountPanel.GetComponent<BossRevivePanel>().OnMyDisable();
                goMyInfo.SetActive(true);
            }

        }

        /// <summary>
        ///     设置复活界面的cd时间
        /// </summary>
        /// <param name="time"></param>
        public void SetAccountReviveCdTime(int time)
        {
            goAccountPanel.GetComponent<BossRevivePanel>().SetReviveTime(time, true);
        }
    }
}
