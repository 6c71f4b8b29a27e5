/*
 * Drives the main scene's currency bar. It shows the role's energy, gold, diamond and other
 * currency counts, a countdown while energy is below its cap, and a marker sprite tied to three
 * specific items. InitWidget binds the widgets, and OnEnable then refreshes everything. Role-model
 * updates rewrite the labels and restart the countdown, and OnUpdate also restarts it whenever the
 * energy value changes. Tab and close signals from the shop panel move the index passed to
 * selectMgr. Purchase results refresh an optional confirm dialog and pop a tip. Each listener
 * added in OnAddListener is removed with the matching type in OnRemoveListener.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.IO;
using ProtoBuf;

public class MainScene_MoneyPanel : PanelUnit
{

    public GameObject RmbBtn;
    public GameObject GoldBtn;
    public GameObject TilBtn;

    /// <summary>
    /// Optional confirm dialog. When it is null, both purchase-result handlers skip rewriting its
    /// text and only show the tip.
    /// </summary>
    public GameObject buyGoldTip;


    public selectManager selectMgr;
    
    public UILabel labEnergy;
    public TimeWarch timeWarch;
    /// <summary>
    /// Last energy value OnUpdate saw. Because it starts at 0, a role already at 0 energy does not
    /// trigger EnergyTimer from OnUpdate, but OnRoleModelUpdate still starts the countdown.
    /// </summary>
    private int energyNums;


    public override void Init()
    {
        // Show is subscribed under the string form of the main-scene-start key, so Release has to
        // remove it with the same string.
        Messenger.AddListener(NotiConst.gameState_mainSceneStart.ToString(), Show);
    }

    public override void InitWidget()
    {
        // Every base-panel button routes to BtnClick, which dispatches on the clicked object's
        // name.
        foreach(GameObject btn in basePanel.btns){
            UIEventListener.Get(btn).onClick += BtnClick;
        }

        selectMgr =  basePanel.view[0].GetComponent<selectManager>();


        // label[6] holds the energy countdown, which is why OnRoleModelUpdate skips index 6. It
        // stays hidden until EnergyTimer finds energy below the cap.
        labEnergy = basePanel.label[6];
        labEnergy.gameObject.SetActive(false);
        timeWarch = labEnergy.GetComponent<TimeWarch>();
        energyNums = 0;
    }


    public override void OnUpdate()
    {
        base.OnUpdate();
        // Polls energy each frame but restarts the countdown only when the value differs from the
        // last one seen.
        if (energyNums != Singleton<RoleModel>.Instance.energy)
        {
            energyNums = Singleton<RoleModel>.Instance.energy;
            EnergyTimer();
        }

    }
    private void EnergyTimer()
    {
        // Energy missing up to the level's display cap. Zero or a negative value (full or over the
        // cap) hides the countdown instead.
        int intervalNums = Formula.GetCurShowEnergyLimit(Singleton<RoleModel>.Instance.level) - Singleton<RoleModel>.Instance.energy;
        if (intervalNums > 0)
        {
            labEnergy.gameObject.SetActive(true);
            CfgConstVo cfgConstVo1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.ENERGY_RECOVER_INTERVAL);
            CfgConstVo cfgConstVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.ENERGY_RECOVER_NUM);
           
            // Missing energy divided by the amount recovered per step, times the recover interval,
            // times 60, truncated by the int cast. Example: 5 missing, recover num 2 and interval
            // 6 give 5/2 = 2.5 and 2.5 * 6 * 60 = 900. The float cast keeps the 0.5; integer
            // division would give 2 and 720.
            int intervalTotal = (int)(((float)intervalNums / cfgConstVo2.value) * cfgConstVo1.value * 60);
            JNDebugger.Debugger.Log("-- dev == float intervalTotal = " + (((float)intervalNums / cfgConstVo2.value) * cfgConstVo1.value * 60));
            JNDebugger.Debugger.Log("-- dev == int intervalTotal = " + intervalTotal);
            // Restarts the TimeWarch countdown with the text looked up by id 8155. TimeEnd does
            // nothing, so the next restart comes from an energy change or a role update.
            this.timeWarch.SetIntervalTime(intervalTotal, TimeEnd,
                GameTools.GetErrCodeText(8155), string.Empty, false,false);
        }
        else
        {
            labEnergy.gameObject.SetActive(false);
        }
    }
    private void TimeEnd()
    {

    }

    public override void OnEnable()
    {
        // Resets the selection to index 0, the index the shop panel broadcasts for its first tab.
        // It then pulls current role data, which also starts the countdown, before recomputing the
        // item marker.
        selectMgr.SetStar(0);
        OnRoleModelUpdate(GameMain.Instance.dataPool.roleModel);

        EnergyChangeRuby();
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.dataPool.roleModel.updateSignal += this.OnRoleModelUpdate;
        Messenger.AddListener<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, On_uiLogic_trigger_ShopTabSwitch_Signal);
        Messenger.AddListener(NotiConst.uiLogic_trigger_ShopPanelClose_Signal, On_uiLogic_trigger_ShopPanelClose_Signal);

        Messenger.AddListener<int>(NotiConst.gameModel_BuyEnergy, buyEnergyResult);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUYGOLD, buyGoldResult);
        Messenger.AddListener(NotiConst.gameModel_energy_change_ruby_signal, EnergyChangeRuby);

    }

    /// <summary>
    /// Receives the tab index 0 to 5 broadcast by the shop panel. For index 1 it hides button 3,
    /// and for index 2 it hides button 4, while the role's level is below the configured arena or
    /// tower opening level. Any other index still goes to SetStar and then only logs an error.
    /// </summary>
    public void On_uiLogic_trigger_ShopTabSwitch_Signal(int panelid)
    {
        selectMgr.SetStar(panelid);
        switch (panelid)
        {
            case 0:
                break;
            case 1:
                CfgConstVo arenaConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.JINGJICHANG_OPEN_LEVEL);
                if (Singleton<DataPool>.Instance.roleInfo.level < arenaConstVo.value)
                {
                    basePanel.btns[3].SetActive(false);
                }
                break;
            case 2:
                CfgConstVo towerConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.TOWER_OPEN_LEVEL);
                if (Singleton<DataPool>.Instance.roleInfo.level < towerConstVo.value)
                {
                    basePanel.btns[4].SetActive(false);
                }
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            default:
                Debug.LogError("钱界面id出现问题");
                break;

        }
    }

    public void On_uiLogic_trigger_ShopPanelClose_Signal()
    {
        selectMgr.SetStar(0);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.roleModel.updateSignal -= this.OnRoleModelUpdate;
        Messenger.RemoveListener<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, On_uiLogic_trigger_ShopTabSwitch_Signal);
        Messenger.RemoveListener(NotiConst.uiLogic_trigger_ShopPanelClose_Signal, On_uiLogic_trigger_ShopPanelClose_Signal);

        Messenger.RemoveListener<int>(NotiConst.gameModel_BuyEnergy, buyEnergyResult);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_BUYGOLD, buyGoldResult);
        Messenger.RemoveListener(NotiConst.gameModel_energy_change_ruby_signal, EnergyChangeRuby);
        
    }
    /// <summary>
    /// Runs on enable and on the energy-change signal. The marker shows only when energy is below
    /// 12 and at least one of items 12501, 12502 or 12503 has a positive count. At 12 or more it
    /// stays hidden whatever the items are.
    /// </summary>
    public void EnergyChangeRuby()
    {
        bool showRed = false;
        foreach (var file in GameMain.Instance.dataPool.itemsDic.Values)
        {
            if (file.itemId == 12503 || file.itemId == 12502 || file.itemId == 12501)
            {
                if (file.num > 0)
                {
                    showRed = true;
                    break;
                }
            }
        }
        basePanel.normal_sprite[0].gameObject.SetActive(GameMain.Instance.dataPool.roleInfo.energy >= 12 ? false : showRed);
    }



    public override void Release()
    {
        Messenger.RemoveListener(NotiConst.gameState_mainSceneStart.ToString(), Show);
    }

   

    /// <summary>
    /// Unmatched names, morraStore and guildStore do nothing.
    /// </summary>
    private void BtnClick(GameObject goObj)
    {
        string sid = goObj.name;
        switch (sid)
        {
            case "goumaiEnergy":
                GameTools.BuyEnergy();
                break;
            case "goumaiMony":
                GameTools.BuyGold(null);
                break;
            case "goumaiDiamond":
                // Broadcasts false under the numeric key 2000000 rather than calling a purchase
                // helper.
                Messenger.Broadcast<bool>(2000000, false);
                break;
            case "jingjibigoto":
                // The arena route sets the starting sub-panel on the battle panel instance already
                // in the current scene before opening it. The tower route sets it through the
                // callback handed to OpenPanelIDManage.
                BattlePanel panel = SceneMgr.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
                panel.default_panelId = PANEL_ID.EventInitShowPanel;
                GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel, null);
                break;
            case "yuanzhengbigoto":
                GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel, (PanelUnit p) => {
                    (p as BattlePanel).default_panelId = PANEL_ID.TowerInitShowPanel;
                });
                break;
            case "nimuhejingoto":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_BagPanel, null);
                break;
            case "morraStore":
                break;
            case "guildStore":
                break;

        }
    }

    //更新页面
    public void OnRoleModelUpdate(RoleModel roleModel)
    {
        // Label 0 combines current energy with the level's display cap through text 8164. Labels 1
        // to 5, 7 and 8 show raw counts.
        basePanel.label[0].text = GameTools.GetErrCodeText(8164, roleModel.energy.ToString(), Formula.GetCurShowEnergyLimit(roleModel.level).ToString());
        basePanel.label[1].text = roleModel.gold.ToString();
        basePanel.label[2].text = roleModel.diamond.ToString();
        basePanel.label[3].text = roleModel.arenaScore.ToString();
        basePanel.label[4].text = roleModel.jade.ToString();
        basePanel.label[5].text = roleModel.gundamMetal.ToString();
        basePanel.label[7].text = roleModel.fist_money.ToString();
        basePanel.label[8].text = roleModel.union_money.ToString();

        // Any role update restarts the countdown, since the cap depends on level as well as
        // energy.
        EnergyTimer();
    }

    public void buyGoldResult(object arg)
    {
        // arg must be the raw byte array of a serialized BuyGoldResponse; the cast throws on any
        // other type.
        byte[] datas = (byte[])arg;
        Stream stream = new MemoryStream(datas);
        BuyGoldResponse info = Serializer.Deserialize<BuyGoldResponse>(stream);


        if (buyGoldTip != null)
        {
            // Remaining gold purchases are the VIP level's allowance minus those already used. For
            // example, an allowance of 10 with 3 used leaves 7. Formula turns that count into the
            // diamond figure shown.
            int buyNum = Singleton<DataPool>.Instance.roleModel.goldBuyNum;
            int buyTotal = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleModel.vipLv).gold_buy_num;
            int buyCanNum = buyTotal - buyNum;
            int diamondNum = Formula.DiamondUse_OnBuyGold(buyCanNum);

            CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RESOURCE_BUY_GOLD_NUM);

            string temp1 = GameTools.GetErrCodeText(2012);
            temp1 = GameTools.GetReplaceStriing(temp1, diamondNum.ToString(), cfgConstVo.value.ToString(), buyCanNum.ToString(), buyTotal.ToString());
            buyGoldTip.GetComponent<ConfirmPanel>().setTxtDesc(temp1);
        }

        // A multiplier above 1 shows the total gained. For example, num 1000 with multi 2 fills
        // text 2016 with 2000 and 2 and passes true to CreateTip. Otherwise text 2015 shows num
        // alone.
        if (info.multi > 1)
        {
            string temp1 = GameTools.GetErrCodeText(2016);
            temp1 = GameTools.GetReplaceStriing(temp1, (info.num * info.multi).ToString(), info.multi.ToString());
            Singleton<SceneMgr>.Instance.CreateTip(temp1, 0, true);
        }
        else
        {
            string temp1 = GameTools.GetErrCodeText(2015);
            temp1 = GameTools.GetReplaceStriing(temp1, info.num.ToString());
            Singleton<SceneMgr>.Instance.CreateTip(temp1, 0, false);
        }
    }

    /// <summary>
    /// Receives the amount of energy bought. It refreshes the same gold-purchase dialog text as
    /// buyGoldResult, then shows text 2017 with that amount.
    /// </summary>
    public void buyEnergyResult(int num)
    {
        if (buyGoldTip != null)
        {
            int buyNum = Singleton<DataPool>.Instance.roleModel.goldBuyNum;
            int buyTotal = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleModel.vipLv).gold_buy_num;
            int buyCanNum = buyTotal - buyNum;
            int diamondNum = Formula.DiamondUse_OnBuyGold(buyCanNum);

            CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.RESOURCE_BUY_GOLD_NUM);

            string temp1 = GameTools.GetErrCodeText(2012);
            temp1 = GameTools.GetReplaceStriing(temp1, diamondNum.ToString(), cfgConstVo.value.ToString(), buyCanNum.ToString(), buyTotal.ToString());
            buyGoldTip.GetComponent<ConfirmPanel>().setTxtDesc(temp1);
        }
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2017), num.ToString()), 0, false);
    }
}
