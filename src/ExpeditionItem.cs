/*
 * Renders one expedition row in a draggable list and drives its three states from the shared data
 * pool. InitModel receives an ExpeditionInfo, and InitView picks the state. With no run in
 * expeditionDic it shows the duration and either the start button or a lock. A run with time left
 * counts down through timeWarch, and a run whose time is up goes to endTime, which shows the
 * finish button. Clicks set the model's curSelectExpedition before opening the ready or go-back
 * panel, or send the complete message and register this row on its parent panel so
 * ExpeditionManager can reopen the ready panel later.
 */
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ExpeditionItem : DragItemPanel
{

    /// <summary>
    /// 远征
    /// </summary>
    public ExpeditionInfo expeditionInfo;
    /// <summary>
    /// Countdown used while a run has time left; InitView stops it when no run of this expedition
    /// exists.
    /// </summary>
    public TimeWarch timeWarch;
    /// <summary>
    /// 战区标题
    /// </summary>
    public UILabel nameLab;
    /// <summary>
    /// 时间
    /// </summary>
    public UILabel timeLab;
    /// <summary>
    /// 等级
    /// </summary>
    public UILabel levelLab;
    /// <summary>
    /// 出战人数
    /// </summary>
    public UILabel numLab;
    /// <summary>
    /// 附魂上限
    /// </summary>
    public UILabel soulNumLab;
    /// <summary>
    /// 战力要求
    /// </summary>
    public UILabel totlePowerLab;
    /// <summary>
    /// 兵种1数量
    /// </summary>
    public UILabel soulTypeNumLab1;
    /// <summary>
    /// 兵种2数量
    /// </summary>
    public UILabel soulTypeNumLab2;
    /// <summary>
    /// 兵种3数量
    /// </summary>
    public UILabel soulTypeNumLab3;
    /// <summary>
    /// 解锁条件
    /// </summary>
    public UILabel unLockConditionLab;
    /// <summary>
    /// 出发按钮
    /// </summary>
    public UIButton attackBtn;
    /// <summary>
    /// 远征中按钮
    /// </summary>
    public UIButton attackingBtn;
    /// <summary>
    /// 领取奖励
    /// </summary>
    public UIButton finishBtn;
    /// <summary>
    /// 必得奖励框
    /// </summary>
    public UI2DSprite mustGRewardkuang;
    /// <summary>
    /// 概率奖励框
    /// </summary>
    public UI2DSprite randomReward1kuang;
    /// <summary>
    /// 概率奖励框
    /// </summary>
    public UI2DSprite randomReward2kuang;
    /// <summary>
    /// 必得奖励icon
    /// </summary>
    public UI2DSprite mustGetRewardIcon;
    /// <summary>
    /// 概率奖励icon
    /// </summary>
    public UI2DSprite randomReward1Icon;
    /// <summary>
    /// 概率奖励icon
    /// </summary>
    public UI2DSprite randomReward2Icon;
    /// <summary>
    /// 锁
    /// </summary>
    public UI2DSprite lockImg;
    /// <summary>
    /// 英雄类型1
    /// </summary>
    public UISprite[] soulType;
    /// <summary>
    /// 出征特效
    /// </summary>
    public GameObject[] goEffectChuji;

    /// <summary>
    /// All buttons and reward icons share BtnClick, which tells them apart by GameObject name;
    /// Start runs once per component, so each handler is added once.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(attackBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(attackingBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(finishBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(mustGetRewardIcon.gameObject).onClick += BtnClick;
        UIEventListener.Get(randomReward1Icon.gameObject).onClick += BtnClick;
        UIEventListener.Get(randomReward2Icon.gameObject).onClick += BtnClick;
    }

    /// <summary>
    /// The argument must be an ExpeditionInfo or the cast throws; the view is rebuilt from it at
    /// once.
    /// </summary>
    public override void InitModel(object curargs)
    {
        expeditionInfo = (ExpeditionInfo)curargs;
        InitView();
    }
    protected void BtnClick(GameObject goObj)
    {
        // Dispatch is by the clicked object's name, so a scene object whose name differs from
        // these strings reaches no case.
        switch (goObj.name)
        {
            case "attackBtn":
                OpenExpeditionReadyPanel();
                break;
            case "attackingBtn":
                // The go-back panel is opened after the model's current selection is set to this
                // row's expedition.
                GameMain.Instance.dataPool.expeditionModel.curSelectExpedition = expeditionInfo;
                UnitySingleton<ExpeditionReadyModel>.Instance.RemoveDicStartExpedition(expeditionInfo.vo.id);
                GameTools.OpenPanelID(PANEL_ID.ExpeditionGoBackPanel);
                break;
            case "finishBtn":
                // Only the first cached run whose expeditionId matches is completed; if none
                // matches, nothing is sent.
                foreach (KeyValuePair<long, CacheExpedition> kv in GameMain.Instance.dataPool.expeditionDic)
                {
                    if (kv.Value.expeditionId == expeditionInfo.vo.id)
                    {
                        Core.GGameMsgProcess.GetInstance().SendMessageCompleteExpedition(kv.Value.expeditionDbId);
                        //记录需要在获奖成功调用 btn finish
                        if (expeditionInfo.parentExpeditionPanel != null)
                        {
                            // ExpeditionManager.UpdateExpeditionItemReadyInfo later calls
                            // OpenExpeditionReadyPanel on the row stored here.
                            expeditionInfo.parentExpeditionPanel.expeditionItemWithBtnFinish = this;
                        }
                        break;
                    }
                }
                break;
            case "mustGetReward":
                // must_type 3 is the item case in InitView; gold and diamond rewards (types 1 and
                // 2) open no tip.
                if (expeditionInfo.vo.must_type == 3)
                    this.showTip(expeditionInfo.vo.must_id);
                break;
            case "randomReward1":
                this.showTip(expeditionInfo.vo.random_id_1);
                break;
            case "randomReward2":
                this.showTip(expeditionInfo.vo.random_id_2);
                break;
        }
    }
    /// <summary>
    /// 打开出征前准备面板
    /// </summary>
    public void OpenExpeditionReadyPanel()
    {
        // The team cap comes from the static table keyed by the role's level, and every entry in
        // expeditionDic counts against it. Example: teamNum 3 with two runs lets a third be
        // prepared; with three runs the tip for code 2045 is shown instead.
        StaticExpeditionMaxTeamVo maxTeam = GameMain.Instance.staticDataPool.staticExpeditionMaxTeamPool.GetStaticDataVo(GameMain.Instance.dataPool.roleInfo.level);
        if (GameMain.Instance.dataPool.expeditionDic.Count < maxTeam.teamNum)
        {
            GameMain.Instance.dataPool.expeditionModel.curSelectExpedition = expeditionInfo;
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel].mRoot.SetActive(false);
            GameTools.OpenPanelID(PANEL_ID.ExpeditionReadyPanel);
        }
        else
        {
            string content = GameTools.GetErrCodeText(2045);
            Singleton<SceneMgr>.Instance.CreateTip(content);
        }
    }

    public void cancleExpedition(object obj)
    {
        // Sends a cancel for the first cached run of this expedition and returns; with no match
        // nothing is sent.
        foreach (KeyValuePair<long, CacheExpedition> kv in GameMain.Instance.dataPool.expeditionDic)
        {
            if (kv.Value.expeditionId == expeditionInfo.vo.id)
            {
                Core.GGameMsgProcess.GetInstance().SendMessageCancelExpeditionPacket(kv.Value.expeditionDbId);
                return;
            }
        }
    }
    /// <summary>
    /// 显示数据
    /// </summary>
    public void InitView()
    {
        nameLab.text = expeditionInfo.vo.name;
        // Name and time start white; the running and finished branches below recolour them.
        nameLab.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        timeLab.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        // All state effects are hidden first. Index 0 marks an idle row, 1 a running one and 2 a
        // finished one (set in endTime), so the array needs at least three entries.
        for (int i = 0; i < goEffectChuji.Count(); i++)
        {
            goEffectChuji[i].SetActive(false);
        }
        // A non-null result means a run of this expedition is present in expeditionDic.
        CacheExpedition ce = GameMain.Instance.dataPool.expeditionModel.getExpedition(expeditionInfo.vo.id);
        if (ce != null)
        {
            // Remaining time is the duration minus the server time elapsed since the start.
            // Example: time 600, started 250 earlier, gives 350.
            int lessTime = expeditionInfo.vo.time - (Singleton<DataPool>.Instance.GetServerTime() - ce.startTime);
            if (lessTime > 0)
            {
                nameLab.color = new Color(247 / 255f, 177 / 255f, 28 / 255f);
                timeLab.color = new Color(247 / 255f, 177 / 255f, 28 / 255f);
                // The countdown gets the remaining time and endTime as its callback.
                timeWarch.SetIntervalTime(lessTime, endTime);
                attackBtn.gameObject.SetActive(false);
                attackingBtn.gameObject.SetActive(true);
                finishBtn.gameObject.SetActive(false);
                lockImg.gameObject.SetActive(false);
                goEffectChuji[1].SetActive(true);
            }
            else
            {
                // With lessTime at 0 or below, the row goes straight to the finished state and no
                // countdown starts.
                endTime();
            }
        }
        else
        {
            goEffectChuji[0].SetActive(true);
            timeWarch.stop();
            // Splits the duration in seconds into hh:mm:ss. Example: 3725 gives hour 1, minute 125
            // / 60 = 2 and second 5, shown as 01:02:05. D2 only pads, so 100 hours or more shows
            // three hour digits.
            int second = expeditionInfo.vo.time % 3600 % 60;
            int minute = expeditionInfo.vo.time % 3600 / 60;
            int hour = expeditionInfo.vo.time / 3600;
            timeLab.text = GameTools.GetArrStringToString(hour.ToString("D2"), ":", minute.ToString("D2"), ":", second.ToString("D2"));
            if (expeditionInfo.isUnlock)
            {
                attackBtn.gameObject.SetActive(true);
                attackingBtn.gameObject.SetActive(false);
                finishBtn.gameObject.SetActive(false);
                lockImg.gameObject.SetActive(false);
            }
            else
            {
                attackBtn.gameObject.SetActive(false);
                attackingBtn.gameObject.SetActive(false);
                finishBtn.gameObject.SetActive(false);
                lockImg.gameObject.SetActive(true);
                // Looks up the ectype in vo.checkpoint, the same one getExpeditionList tests for
                // isUnlock. Its name and desc go into the text for code 2021.
                StaticEctypeVo unlockEctypeVo = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(expeditionInfo.vo.checkpoint);
                unLockConditionLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2021), GameTools.GetArrStringToString(unlockEctypeVo.name, unlockEctypeVo.desc));
            }
        }
        // These four labels are filled in every state with level, must_number, number and power.
        levelLab.text = GameTools.GetErrCodeText(8039, expeditionInfo.vo.level.ToString());
        numLab.text = GameTools.GetErrCodeText(8040, expeditionInfo.vo.must_number.ToString());
        soulNumLab.text = GameTools.GetErrCodeText(8041, expeditionInfo.vo.number.ToString());
        totlePowerLab.text = GameTools.GetErrCodeText(8042, expeditionInfo.vo.power.ToString());

        // Types 1 and 2 show a currency icon, and type 3 shows item must_id in a frame of its
        // quality; any other value leaves icon and frame as they were.
        switch (expeditionInfo.vo.must_type)
        {
            case 1:
                GameTools.ShowMoneyIcon(mustGetRewardIcon, MoneyType.gold);
                break;
            case 2:
                GameTools.ShowMoneyIcon(mustGetRewardIcon, MoneyType.diamond);
                break;
            case 3:
                GameTools.JustShowItemIcon(mustGetRewardIcon, expeditionInfo.vo.must_id);
                ConfigItemVo cfgItem = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(expeditionInfo.vo.must_id);
                GameTools.ShowQualityIcon(mustGRewardkuang, cfgItem.quality);
                break;
        }

        // An id of 0 means there is no random reward, so the frame is hidden. It is shown again
        // in the nonzero case, since a reused row may carry a frame that was hidden before.
        if (expeditionInfo.vo.random_id_1 != 0)
        {
            randomReward1kuang.gameObject.SetActive(true);
            ConfigItemVo randomItem1 = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(expeditionInfo.vo.random_id_1);
            GameTools.ShowQualityIcon(randomReward1kuang, randomItem1.quality);
            GameTools.JustShowItemIcon(randomReward1Icon, expeditionInfo.vo.random_id_1);
        }
        else
        {
            randomReward1kuang.gameObject.SetActive(false);
        }

        if (expeditionInfo.vo.random_id_2 != 0)
        {
            randomReward2kuang.gameObject.SetActive(true);
            ConfigItemVo randomItem2 = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(expeditionInfo.vo.random_id_2);
            GameTools.ShowQualityIcon(randomReward2kuang, randomItem2.quality);
            GameTools.JustShowItemIcon(randomReward2Icon, expeditionInfo.vo.random_id_2);
        }
        else
        {
            randomReward2kuang.gameObject.SetActive(false);
        }

      // showHeroForm reads only the vo, so it does not depend on the state chosen above.
      showHeroForm();
    }
    /// <summary>
    /// 时间结束
    /// </summary>
    public void endTime()
    {
        // Finished state: reached from InitView when time is already up, or through timeWarch,
        // which holds endTime as its callback.
        nameLab.color = new Color(29 / 255f, 244 / 255f, 150 / 255f);
        timeLab.color = new Color(29 / 255f, 244 / 255f, 150 / 255f);
        timeLab.text = "00:00:00";
        attackBtn.gameObject.SetActive(false);
        attackingBtn.gameObject.SetActive(false);
        finishBtn.gameObject.SetActive(true);
        lockImg.gameObject.SetActive(false);
        goEffectChuji[2].SetActive(true);
        // Asks ExpeditionManager to refresh the chapter's ruby display, which looks up
        // ExpeditionPanel in the current scene.
        GameMain.Instance.dataPool.mExpeditionManager.updataExpeditionCurChapterRuby();
    }
    /// <summary>
    /// 英雄构成
    /// </summary>
    public void showHeroForm()
    {
        // Every slot is hidden first, so a row with fewer types than before shows no leftover
        // slots.
        foreach (var item in this.soulType)
        {
            item.gameObject.SetActive(false);
        }
        var dic = new Dictionary<int, int>();
        // Counts heroes per soul type, skipping BingZhongType.all and types with no slot. It stops
        // once there is one type per soulType slot, so further types are dropped.
        foreach (var type in Util.getAllSoulType())
        {
            if (type == (int)BingZhongType.all)
            {
                continue;
            }
            else
            {
                if (getHeroFormByType((BingZhongType)type) > 0)
                {
                    // getHeroFormByType runs twice for a kept type; it only reads the vo, so both
                    // calls give the same count.
                    dic[type] = getHeroFormByType((BingZhongType)type);
                }
                if (dic.Count >= soulType.Length)
                {
                    break;
                }
            }
        }

        // Fills slots in dictionary enumeration order. Example: soultype_1 and soultype_2 both
        // juji with number 2 give one slot with sprite juji1 and label x2.
        int i = 0;
        var temp = string.Empty;
        foreach (var index in dic)
        {
            // A type not listed here keeps temp from the previous slot, or the empty string for
            // the first.
            switch ((BingZhongType)index.Key)
            {
                case BingZhongType.gedou:
                    temp = "gedou1";
                    break;
                case BingZhongType.juji:
                    temp = "juji1";
                    break;
                case BingZhongType.sheji:
                    temp = "sheji1";
                    break;
                case BingZhongType.tuji:
                    temp = "tuji1";
                    break;
                case BingZhongType.zhiyuan:
                    temp = "zhiyuan1";
                    break;
                case BingZhongType.zhuangjia:
                    temp = "zhuangjia1";
                    break;
            }
            this.soulType[i].gameObject.SetActive(true);
            // Each slot needs children named Sprite and Label for these lookups.
            this.soulType[i].transform.Find("Sprite").GetComponent<UISprite>().spriteName = temp;
            this.soulType[i].transform.Find("Label").GetComponent<UILabel>().text = GameTools.GetArrStringToString("x", index.Value.ToString());
            i++;
        }

        dic.Clear();
    }

    /// <summary>
    /// Counts how many of the first vo.number slots require the given type, checking soultype_1
    /// upward and returning once that many slots are seen. Example: number 3 with gedou, juji,
    /// gedou gives 2 for gedou. A number of 0 or above 5 hits no early return, so all six slots are
    /// counted.
    /// </summary>
    public int getHeroFormByType(BingZhongType type)
    {
        var num = 0;
        if (expeditionInfo.vo.soultype_1 == (int)type)
        {
            num++;
        }
        if (expeditionInfo.vo.number == 1)
        {
            return num;
        }
        if (expeditionInfo.vo.soultype_2 == (int)type)
        {
            num++;
        }
        if (expeditionInfo.vo.number == 2)
        {
            return num;
        }
        if (expeditionInfo.vo.soultype_3 == (int)type)
        {
            num++;
        }
        if (expeditionInfo.vo.number == 3)
        {
            return num;
        }
        if (expeditionInfo.vo.soultype_4 == (int)type)
        {
            num++;
        }
        if (expeditionInfo.vo.number == 4)
        {
            return num;
        }
        if (expeditionInfo.vo.soultype_5 == (int)type)
        {
            num++;
        }
        if (expeditionInfo.vo.number == 5)
        {
            return num;
        }
        if (expeditionInfo.vo.soultype_6 == (int)type)
        {
            num++;
        }
        return num;
    }

    /// <summary>
    /// Builds an item tip. Equipment gets a type name, stat lines, skill text, value1 and the soul
    /// types listed in value2; other items get only name, desc and quality.
    /// </summary>
    public void showTip(int itemId)
    {
        string name = null;
        string showDes = null;
        string type = null;
        string formDes = null;
        string basicDes = null;
        string extraDes = null;
        int quality = -1;

        if (GameMain.Instance.dataPool.isEquipType(itemId))
        {
            ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo(itemId);
            type = GameMain.Instance.dataPool.getTypeName((ItemType)itemVo.type);
            name = itemVo.name;
            // Only positive stats add a line; basicDes starts null and stays null when all four
            // are zero or less.
            if (itemVo.hp > 0)
            {
                basicDes += GameTools.GetErrCodeText(8043, itemVo.hp.ToString());
            }

            if (itemVo.atk > 0)
            {
                basicDes += GameTools.GetErrCodeText(8044, itemVo.atk.ToString());
            }

            if (itemVo.def > 0)
            {
                basicDes += GameTools.GetErrCodeText(8045, itemVo.def.ToString());
            }

            if (itemVo.light_resist > 0)
            {
                basicDes += GameTools.GetErrCodeText(8046, itemVo.light_resist.ToString());
            }
            // extraDes gets a skill description only for a nonzero skill_id; otherwise it stays
            // null, as it does for non-equipment.
            if (itemVo.skill_id != 0)
            {
                var skill = Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[itemVo.skill_id];
                extraDes += skill.skillDescription;
            }

            quality = itemVo.quality;
            showDes = itemVo.value1.ToString();
            var temp = string.Empty;
            // value2 must be a comma list of integers, each mapped to a soul type name; int.Parse
            // throws on anything else. Example: "1,3" builds "name1,name3," and TrimEnd drops the
            // final comma.
            var formIds = itemVo.value2.Split(',');
            foreach (var formId in formIds)
            {
                temp = GameTools.GetArrStringToString(temp, GameMain.Instance.dataPool.getBingZhongName(int.Parse(formId)), ",");
            }
            formDes = temp.TrimEnd(',');
        }
        else
        {
            ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo(itemId);
            name = itemVo.name;
            showDes = string.Empty;
            type = string.Empty;
            formDes = string.Empty;
            basicDes = itemVo.desc;
            quality = itemVo.quality;
        }
        Singleton<SceneMgr>.Instance.CreateItemTipPanel(name, type, basicDes, extraDes, itemId, quality, TipsType.item, showDes, formDes);
    }
}
