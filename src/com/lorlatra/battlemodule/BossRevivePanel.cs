/*
 * Runs the boss-fight revive countdown. OnMyEnable fills the cost, rank, damage and kill-point
 * labels, spawns one grid item per soul in the boss team and pairs each item with its ReviveCD
 * sprite; SetReviveTime then splits the total wait into per-soul slots. Update drains only the
 * first visible slot, so souls come back one after another. When the countdown widget ends,
 * TimeEnd hides the panel and OnMyDisable sends a boss main request with UpdateScence. Outside
 * PkBoss mode the costs show 0, and both buttons open the BossFightPanelV2 account panel instead
 * of spending currency.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyraNia;
using Core;
using com.torlebex.xxjn.proto;


namespace com.lorlatra.battlemodule
{
    //Boss战复活倒计时面板
    public class BossRevivePanel : MonoBehaviour
    {
        public UILabel labReviveGold;         //立刻复活所需金币
        public UILabel labReviveDiamond;      //立刻复活所需钻石
        public UILabel labSumHarm;            //天下第几伤害
        public UILabel labHarm;               //伤害数
        public UILabel labAtkCount;           //击杀点
        public UIButton btnExpedite;          //复活加速按钮
        public UIGrid grid;                 //复活CD图
        public TimeWarch timeWarch;           //倒计时管理器

        private int nDiamond=0;               //立刻复活所需钻石
        private int nGold=0;                  //复活加速所需金币
        /// <summary>
        /// Seconds one soul takes to revive, read from config in SetReviveTime; it is also the
        /// value that counts as a full CD fill.
        /// </summary>
        private float fTimeWeight = 0;        //每个武将的复活时间
        private bool bSpeedUp = false;        //是否正在复活加速
        private float fReviveTime = 0.0f;     //复活时间
        private int nReviveSoulNum = 0;       //复活的武将数
        private int nSoulNum = 0;             //战斗的武将总数
        /// <summary>
        /// One entry per grid item, in the same order as the soul list; it is built in OnMyEnable,
        /// so SetReviveTime and Update depend on that having run.
        /// </summary>
        ReviveData[] ArrReviveDate;           //复活数据

        /// <summary>
        /// 该界面Active状态改变
        /// </summary>
        /// <param name="time"></param>
        public void OnMyEnable(int time)
        {
            // Turns the speed-up button back on, since OnExpediteButton disables it after a press.
            btnExpedite.SetState(UIButtonColor.State.Normal, true);
            btnExpedite.isEnabled = true;
            if(Singleton<DataPool>.Instance.armyMgr.myPeekType == PeekType.PkBoss)
            {
                CfgConstVo constDataVO = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.AUOT_REVIVE_DIAMOND);
                nDiamond = constDataVO.value;
                labReviveDiamond.text = nDiamond.ToString();

                CfgConstVo constDataVO1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.WORLDBOSS_REVIVE_CD_ACCELERATION_COST);
                nGold = constDataVO1.value;
                labReviveGold.text = nGold.ToString();
            }else
            {
                labReviveDiamond.text = "0";
                labReviveGold.text = "0";
            }

            //伤害排行
            labSumHarm.text = Singleton<DataPool>.Instance.armyMgr.nMyRank.ToString();
             //伤害数
            labHarm.text = Singleton<DataPool>.Instance.armyMgr.nSumHarm.ToString();

            //击杀点
            labAtkCount.text = Singleton<DataPool>.Instance.armyMgr.nKillPoint.ToString();

            //复活武将队列
            PersistentModel pmodel = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(PersistentModel.Kind._boss));
            List<CacheSoul> soulList = pmodel.getListCacheSoul();
            System.Collections.ArrayList listProto = new System.Collections.ArrayList();
            for (int i = 0; i < soulList.Count; i++)
            {
                CacheSoul soulInfo = soulList[i];
                BattleExp battleExp = new BattleExp();
                battleExp.type = 1; //1为英雄 ，类型为1；2为技能，类型为2；
                battleExp.oldLevel = soulInfo.level;
                battleExp.oldExp = soulInfo.exp;
                battleExp.oldExpMax = Formula.GetSoulExp(soulInfo.level);
                battleExp.level = soulInfo.level;
                battleExp.exp = soulInfo.exp;
                battleExp.expMax = Formula.GetSoulExp(soulInfo.level);
                battleExp.avatarId = soulInfo.soulId;
                battleExp.addExp = 0;
                battleExp.quality = soulInfo.quality;

                // Each item carries no experience change: old and new values are equal and addExp
                // is 0, so only each soul's current level and exp are passed.
                listProto.Add(new object[] { battleExp,false});
            }

            GameTools.SpawnDragItems(grid, listProto, UI.DragItem.battlePrePath+"/"+UI.DragItem.EndScene_Arena_mSoulGird, 1.0f);

            //赋值数据
            nSoulNum = soulList.Count;
            ArrReviveDate = new ReviveData[nSoulNum];
            for (int i = 0; i < nSoulNum;i++ )
            {
                // Relies on the grid's children being in spawn order, so that child i matches soul
                // i.
                ArrReviveDate[i].spriteCD = grid.GetChild(i).FindChild("ReviveCD").GetComponent<UI2DSprite>();
            }

            SetReviveTime(time);
        }

        /// <summary>
        /// 该界面Over状态改变
        /// </summary>
        public void OnMyDisable()
        {
            // Called from TimeEnd once the countdown finishes; turning off the widget stops it
            // while the panel is hidden.
            if (timeWarch != null)
                timeWarch.enabled = false;
            Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = true;
            GGameMsgProcess.GetInstance().SendMessageGetBossMain(BossMainType.UpdateScence);
            
        }
        
        private void TimeEnd()
        {
            this.gameObject.SetActive(false);
            OnMyDisable();
        }

        /// <summary>
        /// 立即复活  是一键复活
        /// </summary>
        public void OnAtOnceButton()
        {
            if (Singleton<DataPool>.Instance.armyMgr.myPeekType == PeekType.PkBoss)
            {
                // Diamonds are spent through the battle currency helper, which is given the
                // clear-CD request as its callback.
                GameTools.UseCurrencyInBattle(GameTools.CurrencyType.diamond, this.nDiamond, new Callback(GGameMsgProcess.GetInstance().SendClearReviveCdMessage));
            }
            else
            {
                PanelUnit p = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
                //打开规则面板
                p.mRoot.GetComponent<BossFightPanelV2>().ShowAccountPanel(false, 0);
            }
         
        }

        /// <summary>
        /// 复活加速按钮
        /// </summary>
        public void OnExpediteButton()
        {
            if (Singleton<DataPool>.Instance.armyMgr.myPeekType == PeekType.PkBoss)
            {
                // The button is disabled before spending so it cannot be pressed again; OnMyEnable
                // turns it back on.
                btnExpedite.SetState(UIButtonColor.State.Disabled, true);
                btnExpedite.isEnabled = false;
    

                GameTools.UseCurrencyInBattle(GameTools.CurrencyType.gold, this.nGold, new Callback(GGameMsgProcess.GetInstance().SendAccelerationReviveCd));
            }
            else
            {
                PanelUnit p = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
                //打开规则面板
                p.mRoot.GetComponent<BossFightPanelV2>().ShowAccountPanel(false, 0);
            }
        }


        /// <summary>
        /// 设置复活时间
        /// </summary>
        /// <param name="time">死亡时间</param>
        public void SetReviveTime(int time,bool bSpeedUp = false)
        {
            // Works out how many souls are still waiting from the total seconds left. Example with
            // time 25, a per-soul cost of 10 and 5 souls: nSurplusTime is 5 and nReviveSoulNum is
            // 2, rounded up to 3. Slots 0 and 1 are cleared and hidden, slot 2 gets 5 s, and slots
            // 3 and 4 get 10 s each.
            this.fReviveTime = time;
            this.bSpeedUp = bSpeedUp;

            CfgConstVo constDataVO = null;
            // A speed-up uses the accelerated per-soul time; otherwise the normal one applies.
            if (this.bSpeedUp)
            {
                constDataVO = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.WORLDBOSS_REVIVE_CD_ACCELERATIONTIME_COST);
            }
            else
            {
                constDataVO = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.WORLDBOSS_REVIVE_CD_TIME_COST);
            }
            
            fTimeWeight = constDataVO.value;
            //计算出剩余时间对应策划表中的  ***“x秒内晚上1个武将”***
            int nSurplusTime = (int)this.fReviveTime % constDataVO.value;
            nReviveSoulNum = (int)fReviveTime / constDataVO.value;
            if (nSurplusTime != 0)
                nReviveSoulNum++;


            // When every soul is still waiting, slot 0 takes the partial remainder, if any, and
            // the rest take a full share. Example with 45 s, a cost of 10 and 5 souls: slot 0 gets
            // 5 s and slots 1 to 4 get 10 s.
            if (nSoulNum == nReviveSoulNum)
            {
                if (nSurplusTime != 0)
                {
                    ArrReviveDate[0].fReviveTime = nSurplusTime;
                    ArrReviveDate[0].spriteCD.gameObject.SetActive(true);

                    for (int i = 1; i < ArrReviveDate.Length; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }
                }
                else
                {
                    for (int i = 0; i < ArrReviveDate.Length; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                // Souls beyond the waiting count sit at the front of the array and are treated as
                // already revived.
                for (int i = 0; i < nSoulNum - nReviveSoulNum; i++)
                {
                    ArrReviveDate[i].fReviveTime = 0;
                    ArrReviveDate[i].spriteCD.gameObject.SetActive(false);
                }

                if (nSurplusTime != 0)
                {
                    ArrReviveDate[nSoulNum - nReviveSoulNum].fReviveTime = nSurplusTime;
                    ArrReviveDate[nSoulNum - nReviveSoulNum].spriteCD.gameObject.SetActive(true);

                    for (int i = nSoulNum - nReviveSoulNum+1; i < nSoulNum; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }
                }
                else
                {
                    for (int i = nSoulNum - nReviveSoulNum; i < nSoulNum; i++)
                    {
                        ArrReviveDate[i].fReviveTime = fTimeWeight;
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(true);
                    }
                }
            }


            

            // The widget runs one second beyond the total, and its end callback TimeEnd closes the
            // panel.
            timeWarch.SetIntervalTime((int)(fReviveTime + 1), new EndTimeCallBack(TimeEnd), GameTools.GetErrCodeText(1060), "");
        }

        void Update()
        {
            // Because of the break, only the first visible CD sprite counts down each frame, so
            // slots finish front to back while later ones wait.
            for (int i = 0; i < ArrReviveDate.Length; i++)
            {
                if (ArrReviveDate[i].spriteCD.gameObject.activeSelf)
                {
                    ArrReviveDate[i].fReviveTime -= Time.deltaTime;

                    if(ArrReviveDate[i].fReviveTime <= 0)
                    {
                        ArrReviveDate[i].spriteCD.gameObject.SetActive(false);
                    }
                    else
                    {
                        // The fill is the remaining time over the per-soul time; a partial first
                        // slot of 5 s with a cost of 10 starts half filled.
                        float time = ArrReviveDate[i].fReviveTime / fTimeWeight;
                        ArrReviveDate[i].spriteCD.fillAmount = time;
                    }

                    break;
                }
            }
        }
    }
}
