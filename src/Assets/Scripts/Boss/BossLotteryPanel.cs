/*
 * Drives the boss lottery screen shown after the fight. It shows the player's kill points, level,
 * rank and damage, lists the damage ranking, and runs a three-card prize draw. Awake and Start
 * reset the view and ask for boss state, and Update requests retention info once the activity
 * reaches the BossRetention phase. ShowLotteryData and ShowCardDes are public entry points that
 * fill the view from DataPool. The draw expects this order: OnLuckyButton sends the request,
 * ShowCardDes deals the cards, a card click sends the pick, ShowCardDescOne flips the chosen card,
 * and timed callbacks then run ShowCardDescAll and ShowCardDescEnd, linked by the award pool,
 * _nCardIndex and _nPrizeId.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

namespace Assets.Scripts.Boss
{
    public class BossLotteryPanel : MonoBehaviour
    {
        /// <summary>
        /// Card description objects, one per card; ShowCardDes shows arrAwardPool[i] on card i, so
        /// the award pool must hold at least this many entries.
        /// </summary>
        public GameObject[] arrGoCardDes;
        /// <summary>
        /// Clickable card backs; their BoxColliders are enabled only from the deal until the first
        /// click.
        /// </summary>
        public GameObject[] arrGoCardBg;
        public GameObject luckyBtn;
        public GameObject killBossText;
        public UI2DSprite spMyIcon;
        public UI2DSprite spMyFrame;
        public UILabel labMyRank;
        public UILabel labMyRankText;
        public UILabel labMyHarm;
        public UILabel labMyHarmText;
        public UILabel labMyKillPoint;
        public UILabel labLuckyNum;
        public UILabel labMyLevel;
        public UIGrid gridRank;                     //排行榜格子
        public Animator animationFaPai;
        public GameObject goAnimationFaPai;
        /// <summary>
        /// Per-card flip animators, indexed like arrGoCardDes; the chosen card plays "fanpai" and
        /// the others "fanpai02".
        /// </summary>
        public Animator[] arrGofanpai;
        private int _nCardIndex;                    //用户选择的卡牌号
        private int _nPrizeId;                      //玩家获取的奖励id
        /// <summary>
        /// ShowRankInfo uses this as its row template: it fills the template's labels and then
        /// clones it under gridRank.
        /// </summary>
        public GameObject itemGrid;                //奖品展示格子
        /// <summary>
        /// Set once the retention info request has gone out, so Update sends it only once per
        /// panel.
        /// </summary>
        private bool _isInit;

        void Awake()
        {
            // Clears the retention flag on the shared army manager as the panel opens.
            Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = false;
            foreach (var goCard in arrGoCardDes)
            {
                goCard.SetActive(false);
            }

            // Card backs stay unclickable until ShowCardBgAndPlayAnimation enables them.
            foreach (var carbBg in arrGoCardBg)
            {
                carbBg.GetComponent<BoxCollider>().enabled = false;
            }
            //发送BossStateAndTimePacket
            Core.GGameMsgProcess.GetInstance().SendBossStateAndTime();
            // The deal animator stays off until a draw starts.
            animationFaPai.enabled = false;

           
        }

        void Start()
        {
            _isInit = false;
            killBossText.SetActive(false);
            if (labMyRank != null)
            {
                labMyRank.gameObject.SetActive(false);
            }
            if (labMyRankText != null)
            {
                labMyRankText.gameObject.SetActive(false);
            }
            if (labMyHarm != null)
            {
                labMyHarm.gameObject.SetActive(false);
            }
            if (labMyHarmText != null)
            {
                labMyHarmText.gameObject.SetActive(false);
            }
            labMyKillPoint.text = Singleton<DataPool>.Instance.armyMgr.nKillPoint.ToString();
            CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.BOSS_Kill);
            // Number of draws the kill points can pay for: kill points divided by the BOSS_Kill
            // constant, the same cost OnLuckyButton checks; 30 points at a cost of 10 shows 3.
            labLuckyNum.text = (Singleton<DataPool>.Instance.armyMgr.nKillPoint / vo.value).ToString();
            labMyLevel.text = GameMain.Instance.dataPool.roleModel.level.ToString();
            GameTools.ShowSoulQIcon(spMyIcon, GameMain.Instance.dataPool.roleModel.avatarId);
            GameTools.ShowHeadFrame(spMyFrame, GameMain.Instance.dataPool.roleInfo.headframe);
        }

        void Update()
        {
            // Polls every frame until the activity reaches BossRetention, then requests retention
            // info once.
            if (!_isInit)
            {
                if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossRetention)
                {
                    _isInit = true;
                    //发送保留面板协议
                    Core.GGameMsgProcess.GetInstance().SendRetentionInfo();
                }
            }
        }

        /// <summary>
        /// 显示卡牌的奖励文字
        /// </summary>
        public void ShowCardDes()
        {
            // Hiding the lucky button blocks a second draw while this one plays out;
            // ShowCardDescEnd shows it again.
            luckyBtn.SetActive(false);
            for (int i = 0; i < arrGoCardDes.Length; i++)
            {
                int prize = Singleton<DataPool>.Instance.armyMgr.arrAwardPool[i];
                ShowDesc(prize, i);
            }
           
            ShowCardBgAndPlayAnimation();
        }

        /// <summary>
        /// 显示卡牌背景和播放翻牌动画
        /// </summary>
        public void ShowCardBgAndPlayAnimation()
        {
            // Turning the animation object off and on again resets its Animator, so the deal
            // starts over on every draw.
            goAnimationFaPai.SetActive(false);
            foreach (var carbBg in arrGoCardBg)
            {
                carbBg.GetComponent<BoxCollider>().enabled = true;
            }
            goAnimationFaPai.SetActive(true);
            animationFaPai.enabled = true;
        }

        public void OnCardBgBtn0()
        {
            SetCardBgBtn(0);
        }

        public void OnCardBgBtn1()
        {
            SetCardBgBtn(1);
        }

        public void OnCardBgBtn2()
        {
            SetCardBgBtn(2);
        }

        /// <summary>
        /// 卡牌点击播放
        /// </summary>
        /// <param name="x"></param>
        private void SetCardBgBtn(int x)
        {
            // A click counts only after the deal state "BOSSjiangli" has finished, with
            // normalizedTime above 1; earlier clicks do nothing.
            var state = animationFaPai.GetCurrentAnimatorStateInfo(0);
            //没有翻牌
            if (state.IsName("BOSSjiangli") && state.normalizedTime > 1)
            {
                animationFaPai.enabled = false;
                //发送BossPickPrizePacket
                Core.GGameMsgProcess.GetInstance().SendBossPickPrizeReceive();
                _nCardIndex = x;
                // Disabling every card back allows only one pick per deal.
                foreach (var carbBg in arrGoCardBg)
                {
                    carbBg.GetComponent<BoxCollider>().enabled = false;
                }
            }
        }

        /// <summary>
        /// 服务器抽取BossPickPrizePacket
        /// 收到哪个奖品就显示哪个奖品 点击哪个格子就换到那个格子
        /// </summary>
        /// <param name="prizeId"></param>
        public void ShowCardDescOne(int prizeId)
        {
            _nPrizeId = prizeId;
            int temp = 0;
            //交换选中卡牌与第一张卡牌的奖励
            if (_nCardIndex != 0)
            {
                // Example: pool [A, B, C] with card 2 chosen becomes [C, B, A].
                temp = Singleton<DataPool>.Instance.armyMgr.arrAwardPool[0];
                Singleton<DataPool>.Instance.armyMgr.arrAwardPool[0] = Singleton<DataPool>.Instance.armyMgr.arrAwardPool[_nCardIndex];
                Singleton<DataPool>.Instance.armyMgr.arrAwardPool[_nCardIndex] = temp;
            }
            // The chosen card shows the prize id the server sent, whatever the pool held at that
            // slot.
            ShowDesc(prizeId, _nCardIndex);
            JNDebugger.Debugger.Log("选择的卡牌是" + _nCardIndex);
            StaticWorldBossPickPrizeDetailVo stItemData = Singleton<StaticDataPool>.Instance.staticWorldBossPickPrizeDetailPool.GetStaticDataVo(prizeId);
            ConfigItemVo nItemTempData = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(stItemData.item_id);
            JNDebugger.Debugger.Log("抽到的奖品是" + nItemTempData.name);
            // Only the chosen card flips now; ShowCardDescAll flips the others.
            arrGofanpai[_nCardIndex].enabled = true;
            arrGofanpai[_nCardIndex].Play("fanpai");
            CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.BOSS_Kill);
            // Recomputes the draw count from the current kill points after the draw.
            labLuckyNum.text = (Singleton<DataPool>.Instance.armyMgr.nKillPoint / vo.value).ToString();
            //播放完动画3秒后显示全部奖励
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(3, ShowCardDescAll);
            
        } 

        public void OnDestroy()
        {
            // Cancels both pending timed callbacks so neither runs after the panel is gone.
            UnitySingleton<RealTimeEventManager>.Instance.ReleaseTimeEvent(ShowCardDescAll);
            UnitySingleton<RealTimeEventManager>.Instance.ReleaseTimeEvent(ShowCardDescEnd);
        }

        /// <summary>
        /// 显示所有卡牌奖励
        /// </summary>
        public void ShowCardDescAll()
        {
            // Works on a copy, so arrAwardPool itself is not reordered here.
            List<int> temp = Singleton<DataPool>.Instance.armyMgr.arrAwardPool.ToList();
            bool isFind = true;
            //循环直到选中位置的数据恰好为抽到的卡
            while (isFind)
            {
                // Builds a random order by inserting each prize at a random position from 0 to the
                // current count; Random.Range with int bounds excludes the maximum, so a third
                // prize going into a two-item list lands at 0, 1 or 2.
                List<int> tList = new List<int>();
                foreach (var t in temp)
                {
                    //重新生成list
                    int index = Random.Range(0, tList.Count + 1);
                    tList.Insert(index, t);
                }
                // The shuffle repeats until the chosen slot holds the won prize, so the prize id
                // must be in the pool for the loop to end.
                if (tList[_nCardIndex] == _nPrizeId)
                {
                    isFind = false;
                    temp = tList;
                }
            }
            for (int i = 0; i < temp.Count; i++)
            {
                ShowDesc(temp[i], i);
                arrGofanpai[i].enabled = true;
                // The chosen card already played "fanpai" and is skipped here.
                if (_nCardIndex != i)
                {
                    arrGofanpai[i].Play("fanpai02");
                }
            }
            // After another 3 seconds ShowCardDescEnd resets the animators.
            UnitySingleton<RealTimeEventManager>.Instance.AddTimeEvent(3, ShowCardDescEnd);
        }

        public void ShowCardDescEnd()
        {
            // Disabling the animators leaves the cards as they are shown; showing the lucky button
            // again allows another draw.
            foreach (var animator in arrGofanpai)
            {
                animator.enabled = false;
            }
            luckyBtn.SetActive(true);
        }

        private void ShowDesc(int prizeId, int index)
        {
            StaticWorldBossPickPrizeDetailVo prizeInfo = Singleton<StaticDataPool>.Instance.staticWorldBossPickPrizeDetailPool.GetStaticDataVo(prizeId);
            // An unknown prize id is logged and the card is left as it was, so it stays hidden if
            // it was not shown before.
            if (prizeInfo == null)
            {
                JNDebugger.Debugger.LogError("收到的奖励id错误  id为" + prizeId);
                return;
            }
            // The card object needs children named cardItemName, cardItemInfo and cardAwakItem.
            arrGoCardDes[index].SetActive(true);
            ConfigItemVo configItemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(prizeInfo.item_id);
            //显示第一行名字
            Transform cardItemName = arrGoCardDes[index].transform.FindChild("cardItemName");
            cardItemName.gameObject.GetComponent<UILabel>().text = configItemVo.name;
            //显示奖品说明
            Transform cardItemInfo = arrGoCardDes[index].transform.FindChild("cardItemInfo");
            cardItemInfo.gameObject.GetComponent<UILabel>().text = configItemVo.desc;
            //显示奖品
            Transform cardAwakItem = arrGoCardDes[index].transform.FindChild("cardAwakItem");
            BoxItemGrid itemGrid = cardAwakItem.gameObject.GetComponent<BoxItemGrid>();
            // The reward grid takes an object array of reward kind and drop data; the drop uses
            // type 0 with the prize's item id and count.
            ItemDrop itemDrop = new ItemDrop();
            itemDrop.type = 0;
            itemDrop.itemId = prizeInfo.item_id;
            itemDrop.num = prizeInfo.num;
            object[] objList = new object[] { BoxRewardType.item, itemDrop };
            itemGrid.InitModel((object)objList);

        }

        public void OnCloseButton()
        {
            // Closing ends the boss level through the boss manager instead of closing this panel
            // by id.
            CurBossManager.current.SwitchState(BossCurLevelState.end);
        }

        public void OnOpenRankButton()
        {
            // Rank rewards are only open in the BossRetention phase; otherwise tip 4023 is shown.
            if (Singleton<ActivityModel>.Instance.curType != ActivityModel.BossActivityType.BossRetention)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4023));
                return;
            }
             // BossRankPanel builds its list from rewardHp, so an empty list shows tip 3082
             // instead of opening it.
             if (Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.rewardHp.Count == 0)
             {
                 Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3082));
              }
             else
            {
                GameTools.OpenPanelID(PANEL_ID.BossRankPanel);
            }
        }

        public void OnOpenLotteryDescPanelButton()
        {
            GameTools.OpenPanelID(PANEL_ID.BossLotteryDescPanel);
        }

        //幸运按钮
        public void OnLuckyButton()
        {
            if (Singleton<ActivityModel>.Instance.curType != ActivityModel.BossActivityType.BossRetention)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(4023));
                return;
            }
            CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.BOSS_Kill);
            // A draw needs at least the BOSS_Kill constant in kill points; below that, tip 1066 is
            // shown.
            if (Singleton<DataPool>.Instance.armyMgr.nKillPoint < vo.value)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1066));
                return;
            }
            if (Singleton<ActivityModel>.Instance.curType == ActivityModel.BossActivityType.BossRetention)
            {
                //发送小游戏协议
                Core.GGameMsgProcess.GetInstance().SendLuckyDrawMessage();
            }
        }

        /// <summary>
        /// 显示排行榜信息
        /// </summary>
        private void ShowRankInfo()
        {
            List<WbRankUnit> ranks = Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.ranks;
            for (int i = 0; i < ranks.Count; i++)
            {
                // The template itself is filled and then cloned, so each clone keeps the values of
                // its own rank.
                itemGrid.transform.FindChild("ranking").GetComponent<UILabel>().text = ranks[i].rankNo.ToString();
                itemGrid.transform.FindChild("rolename").GetComponent<UILabel>().text = ranks[i].name;
                itemGrid.transform.FindChild("damage").GetComponent<UILabel>().text = ranks[i].damage.ToString();

                // The killer marks follow isKiller; the kill count text is set only when killNum
                // is positive.
                itemGrid.transform.FindChild("killer").gameObject.SetActive(ranks[i].isKiller);
                itemGrid.transform.FindChild("killerNum").gameObject.SetActive(ranks[i].isKiller);
                if (ranks[i].isKiller && ranks[i].killNum > 0) itemGrid.transform.FindChild("killerNum").GetComponent<UILabel>().text = GameTools.GetErrCodeText(1079, ranks[i].killNum.ToString());

                GameObject go = NGUITools.AddChild(gridRank.gameObject, itemGrid);
                go.gameObject.SetActive(true);
                // Clones are named after the template plus the rank number, so a template named
                // Item at rank 3 gives Item3.
                go.name = itemGrid.name + ranks[i].rankNo;
            }
            gridRank.Reposition();
        }

        /// <summary>
        /// 抽奖界面的数据显示
        /// </summary>
        public void ShowLotteryData()
        {
            if (Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.haveKiller)
            {
                killBossText.SetActive(true);
            }
            else
            {
                killBossText.SetActive(false);
            }



            // A rankNo of -1 hides both rank labels; any other value is shown.
            if (Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.myrank.rankNo == -1)
            {
                if (labMyRank != null)
                {
                    labMyRank.gameObject.SetActive(false);
                }
                if (labMyRankText != null)
                {
                    labMyRankText.gameObject.SetActive(false);
                }
            }
            else
            {
                if (labMyRank != null)
                {
                    labMyRank.gameObject.SetActive(true);
                    labMyRank.text = Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.myrank.rankNo.ToString();
                    // The rank caption is shown only when the rank label exists too.
                    if (labMyRankText != null)
                    {
                        labMyRankText.gameObject.SetActive(true);
                    }
                }

            }

            // Damage is always shown once this method runs.
            labMyHarm.gameObject.SetActive(true);
            labMyHarmText.gameObject.SetActive(true);
            labMyHarm.text = Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData.myrank.damage.ToString();

            labMyKillPoint.text = Singleton<DataPool>.Instance.armyMgr.nKillPoint.ToString();
            CfgConstVo vo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.BOSS_Kill);
            labLuckyNum.text = (Singleton<DataPool>.Instance.armyMgr.nKillPoint / vo.value).ToString();
            // Adds the ranking rows under gridRank.
            ShowRankInfo();
        }
    }
}
