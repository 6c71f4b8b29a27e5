/*
 * Shared base for the task rows in the daily and achievement lists. InitModel builds a row: it
 * takes the taskVo from args[0], hides both buttons and lets the subclass's ShowTaskView decide
 * what to show. The forward button sends the player to the screen where the task is done, chosen
 * by task id. The claim button first shows a soul view for each reward item of type 1 and sends
 * the claim packet when that view closes, or sends the packet at once when there is no such item.
 * itemType tells which config pool holds the row's reward.
 */
using com.torlebex.xxjn.proto;
using System.Collections;
using UnityEngine;

public abstract class BaseTaskItem : DragItemPanel
{

    #region UI
    /// <summary>
    /// Row data set by InitModel and read by every handler below.
    /// </summary>
    [HideInInspector]
    public taskVo _taskVo;
    public UILabel taskName;
    public UILabel taskReuqest;
    public UISlider taksProgress;//进度条
    public GameObject getBtn;//领取奖励按钮
    public GameObject forwardBtn;//按钮
    public GameObject taskBgOn;//背景
    public GameObject taskBgOff;//背景

    public UILabel numNow;
    public UILabel numMax;
    public UIGrid itemList;
    #endregion
    /// <summary>
    /// It is 0 here and 1 in DailyTaskItem; ShowJiNiangAnimate reads the daily config when it is 1
    /// and the task config otherwise.
    /// </summary>
    public virtual int itemType
    {
        get { return 0; }
    }

    public abstract void ShowTaskView();

    void OnEnable()
    {
        // Handlers are removed then added on every enable so each is registered once.
        UIEventListener.Get(getBtn.gameObject).onClick -= OnGetBtnClick;
        UIEventListener.Get(getBtn.gameObject).onClick += OnGetBtnClick;
        UIEventListener.Get(forwardBtn.gameObject).onClick -= goBtnClick;
        UIEventListener.Get(forwardBtn.gameObject).onClick += goBtnClick;

    }
    /// <summary>
    /// curargs must be an object[] whose first element is a taskVo, the shape the list panels pass
    /// to SpawnDragItems.
    /// </summary>
    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        _taskVo = (taskVo)args[0];
        // Both buttons start hidden; ShowTaskView then turns on the ones its row type needs.
        getBtn.SetActive(false);
        forwardBtn.SetActive(false);
        ShowTaskView();
    }
    /// <summary>
    /// Routes by task id, not by config. Ids 11 and 13 do nothing, and ids 14, 16 and 17 show a tip
    /// instead of opening a panel when the player does not meet the requirement yet.
    /// </summary>
    public void goBtnClick(GameObject btn)
    {
        switch (_taskVo.taskUnit.id)
        {
            //普通副本
            case 1:
                GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
                break;
            //事件副本
            case 2:
                // BattlePanel's default_panelId is set before the panel opens so that it starts on
                // the event sub panel. Cases 3 and 15 do the same for the tower and the
                // expedition.
                var eventBtn = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
                eventBtn.default_panelId = PANEL_ID.EventInitShowPanel;
                GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
                break;
            //试练塔
            case 3:
                var towerBtn = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
                towerBtn.default_panelId = PANEL_ID.TowerInitShowPanel;
                GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
                break;
            //竞技场
            case 4:
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ArenaPanel);
                break;
            //刷新竞技场
            case 5:
                GameTools.BuyGold();
                break;
            //将魂
            case 6:
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_JianZaoPanel);
                break;
            case 7:
                //实名认证
                GameTools.OpenPanelIDManage(PANEL_ID.BonusPanel); 
                break;
            case 8:
                //充值
                GameTools.OpenPanelIDManage(PANEL_ID.ChargeActivityPanel); 
                break;
            //VIP奖励
            case 9:
                // The returned PanelUnit gives the BonusPanel component, whose default selected
                // button is set to 2 after opening.
                PanelUnit curPanel = GameTools.OpenPanelIDManage(PANEL_ID.BonusPanel);
                curPanel.mRoot.GetComponent<BonusPanel>().defaultSelectBtnId =2;
                break;
            //商店
            case 10:
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ShopPanel); 
                break;
            //交流群
            case 11:
                break;
            //猜拳
            case 12:
                GameTools.OpenPanelIDManage(PANEL_ID.MORRAPANEL); 
                break;
            //TapDB
            case 13:
                break;
            //军阶
            case 14:
                // Level gate: with a config value of 20, a level 19 role gets the config's desc as
                // a tip and nothing opens.
                CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.MILITARY_OPEN_LEVEL);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVo.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfgConstVo.desc, 0f, false);
                    return;
                }
                else
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.MilitarySelectPanel); 
                }
                break;
            //远征
            case 15:
                var zhongtanBtn = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
                zhongtanBtn.default_panelId = PANEL_ID.ExpeditionPanel;
                GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);
                break;
            //军团祭祀
            case 16:
                // A union_id of 0 counts as no guild here; the tip text comes from error code
                // 3223.
                if (Singleton<DataPool>.Instance.roleInfo.union_id == 0)//没有军团
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3223), 0f, false);
                    return;
                }
                CfgConstVo cfgConstVo1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_OPEN_LEVEL);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVo1.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfgConstVo1.desc, 0f, false);
                    return;
                }
                GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel);//去军团
                break;
            //军团捐献
            case 17:
                // Same checks as case 16: guild membership first, then the guild open level. Both
                // cases end in GuildPanel.
                if (Singleton<DataPool>.Instance.roleInfo.union_id == 0)//没有军团
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3223), 0f, false);
                    return;
                }
                CfgConstVo cfgConstVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_OPEN_LEVEL);
                if (Singleton<DataPool>.Instance.roleInfo.level < cfgConstVo2.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cfgConstVo2.desc, 0f, false);
                    return;
                }
                GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel);
                break;
        }
    }

    /// <summary>
    /// Claim request carrying the list type and the task id; its response is handled by
    /// BaseTaskPanel.OnGetTaskReward.
    /// </summary>
    void SendRewardInfo()
    { 
        RecTaskPacket packet = new RecTaskPacket();
        packet.data.type = _taskVo.type;
        packet.data.id = _taskVo.taskUnit.id;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// Decides whether the claim waits for a soul view. The reward is parsed into a list of
    /// object[] pairs whose first element names the kind. Only "item" entries are checked, and an
    /// ItemDrop of type 1 opens the soul view with SendRewardInfo as its close callback.
    /// </summary>
    void ShowJiNiangAnimate()
    {
        bool isShowAni = false;


        // Task 11 skips the reward lookup, so isShowAni stays false and the claim is sent
        // directly.
        if (_taskVo.taskUnit.id == 11)
        {//群
        }
        else
        {
            CommonReward commandReward;
            CfgTaskVo cfgTaskVo;
            CfgDailyTaskVo cfgDailyTaskVo;
            if (itemType == 1)
            {
                cfgDailyTaskVo = Singleton<StaticDataPool>.Instance.configDailyTaskPool.GetCfgDailyTaskVo(_taskVo.taskUnit.id);
                commandReward = NGUITools.ParseReward(cfgDailyTaskVo.reward);
            }
            else
            {
                cfgTaskVo = Singleton<StaticDataPool>.Instance.configTaskPool.GetCfgTaskVo(_taskVo.taskUnit.id);
                commandReward = NGUITools.ParseReward(cfgTaskVo.reward);
            }
            ArrayList rewardList = NGUITools.ParseArrayList(commandReward);
            for (int j = 0; j < rewardList.Count; j++)
            {
                object[] os = (object[])rewardList[j];
                if ("item" != os[0].ToString())
                {
                    continue;
                }

                ItemDrop item = (ItemDrop)os[1];
                if (item.type == 1)
                {
                   Singleton<SceneMgr>.Instance.ShowGetSoul(item.itemId, SendRewardInfo);//显示将魂的时候，点击关闭客户端主动发奖励请求
                    isShowAni = true;
                }
            }
        }

        // When no type 1 item was found, for example in a reward with no item entries, the packet
        // goes out now instead of when a view closes.
        if (!isShowAni)
        {
            SendRewardInfo();
        }
    }
    public void OnGetBtnClick(GameObject btn)
    {
        ShowJiNiangAnimate();  
    }
}
