/*
 * Runs a VIP and recharge window with two views. isVipPanel picks whether basePanel.view[0] or
 * view[1] is shown, and every set raises isVipPanelChangeSignal, handled by OnisVipPanelChanged.
 * Messenger ids 2000000 and 2000001 open the panel with a view choice and hide it, from Init until
 * Release. ShowVipView fills the level label, progress text, slider and next-level tip from the
 * role model and VIP config, on each enable and each role update. BtnClick dispatches by button
 * name and also drives a card-payment exchange dialog held in view[2].
 */
using Core;
using DG.Tweening;
using JNDebugger;
using System;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Random = UnityEngine.Random;

public class VIPPanel : PanelUnit
{
    /// <summary>
    /// Used as the minimum role level for btns[3], and in the China branch of ShowVipView as the
    /// divisor of the remaining experience.
    /// </summary>
    public const int showMolPayLevel = 10;
    public UILabel vipLabel;
    public UISlider slider;
    public UILabel progressLabel;
    public GameObject maxTip;
    public GameObject notMaxTip;
    /// <summary>
    /// Exchange dialog: molBtn shows it, while confirmBtn and cancelBtn hide it.
    /// </summary>
    public GameObject RENLEVELExchangeView
    {
        get
        {
            return basePanel.view[2];
        }
    }

    bool _isVipPanel;
    public bool isVipPanel { 
        get
        {
            return _isVipPanel;
        }
        set
        {
            // The signal fires on every set, even when the value is unchanged, and passes the old
            // value first, then the new one.
            bool old=_isVipPanel;
            _isVipPanel=value;
            if(isVipPanelChangeSignal!=null)
                isVipPanelChangeSignal(old,_isVipPanel);
        }
    }
    
    public Callback<bool, bool> isVipPanelChangeSignal;

    public override void Init()
    {
        // 2000000 carries the view choice into mShow and 2000001 hides the panel; both stay
        // registered until Release.
        Messenger.AddListener<bool>(2000000, mShow);
        Messenger.AddListener(2000001, Hide);
    }

    public void mShow(bool isVip)
    {
        // Set before Show so the chosen view is in place when the panel opens.
        isVipPanel = isVip;
        Show();
    }

    public override void Release()
    {
        Messenger.RemoveListener<bool>(2000000, mShow);
        Messenger.RemoveListener(2000001, Hide);
    }

    public override void InitWidget()
    {
        vipLabel = mRoot.transform.Find("panel/ShowVipView/vipLabel").GetComponent<UILabel>();
        progressLabel = mRoot.transform.Find("panel/ShowVipView/progressLabel").GetComponent<UILabel>();
        slider = mRoot.transform.Find("panel/ShowVipView/slider").GetComponent<UISlider>();
        maxTip = mRoot.transform.Find("panel/ShowVipView/maxTip").gameObject;
        notMaxTip = mRoot.transform.Find("panel/ShowVipView/notMaxTip").gameObject;

        // Both tips start hidden; ShowVipView turns exactly one of them on.
        maxTip.SetActive(false);
        notMaxTip.SetActive(false);

        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        // This only turns btns[3] on, for role level 10 and up on the XINMATAI platform.
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI && Singleton<DataPool>.Instance.roleInfo.level >= showMolPayLevel)
        {
            this.basePanel.btns[3].SetActive(true);
        }

        ShowVipView();
        // Applies the current view directly; the handler reads only newValue, so the false passed
        // as old has no effect.
        OnisVipPanelChanged(false, isVipPanel);
    }

    /// <summary>
    /// Add all necessary listeners here.
    /// Itt kell lezajlanak minden szukseges listenerek regisztralasa
    /// </summary>
    protected override void OnAddListener()
    {
        GameMain.Instance.dataPool.roleModel.updateSignal += OnRoleModelUpdate;
        isVipPanelChangeSignal += OnisVipPanelChanged;
    }

    /// <summary>
    /// Remove all the registered listeners.
    /// Balds be lehessen kapcoslni minden kapcsolt listenert.
    /// </summary>
    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.roleModel.updateSignal -= OnRoleModelUpdate;
        isVipPanelChangeSignal -= OnisVipPanelChanged;
    }

    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "backBtn":
                // Broadcast 2000001 reaches every listener for it, including this panel's own Hide
                // registered in Init.
                Messenger.Broadcast(2000001);
                Hide();
                // After closing, each recharge-related panel that is still visible is refreshed.
                // The first-recharge panel resets its button state and the others request their
                // state again, so they show data that may have changed while this window was open.
                var m_molpayPanelUnit = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_First_Recharge_Gift];
                if (m_molpayPanelUnit.isVisable)
                {

                    var temp = m_molpayPanelUnit.mRoot.GetComponent<ActPaymentFirstRechargeGiftPanel>();
                    temp.SetBtnState();
                }
                
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
                {
                    GGameMsgProcess.GetInstance().SendGetWeekMonthCardState();
                }

                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge].isVisable)
                {
                    //传递去数据服务器拿取数据
                    GGameMsgProcess.GetInstance().SendRechargeGiftMessage();
                }

                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].isVisable)
                {
                    //每日累计充值活动
                    GGameMsgProcess.GetInstance().SendGetDailyRechargeStatePacket();
                }

                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].isVisable)
                {
                    //传递去数据服务器拿取数据
                    GGameMsgProcess.GetInstance().SendRechargeGiftDiamondMessage();
                }

                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].isVisable)
                {
                    //每日累计充值活动元宝
                    GGameMsgProcess.GetInstance().SendGetDailyRechargeStateDiamondPacket();
                }

                var chargeMg = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
                if (chargeMg.isVisable)
                {
                    var temp = chargeMg.mRoot.GetComponent<ChargeActPanel>();
                    // For the charge activity panel, the VIP gift state is requested only while
                    // its vipRewardPanel is active.
                    if (temp.vipRewardPanel.activeSelf)
                    {
                        GGameMsgProcess.GetInstance().SendGetVIPRechargeGiftStatesPacket();
                    }
                }

                break;
            case "vipBtn":
                // Setting the property fires isVipPanelChangeSignal, which swaps view[0] and
                // view[1].
                isVipPanel = true;
                break;
            case "chargeBtn":
                isVipPanel = false;
                break;
            case "molBtn":
                this.RENLEVELExchangeView.SetActive(true);
                break;
            case "confirmBtn":
                (PlatformManager.platform as XinMaTaiPlatform).payType = XinMaTaiPlatform.PayType.card;
                PlatformManager.pay_info.type = PAY_TYPE.PAY_BUY_CARD;
                PlatformManager.pay_info.amount = 0;
                PlatformManager.pay_info.roleId = GameMain.Instance.dataPool.acountInfo.rolerId;
                PlatformManager.pay_info.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
                PlatformManager.pay_info.grade = Singleton<DataPool>.Instance.roleInfo.level;
                PlatformManager.pay_info.rechargeId = 0;
                PlatformManager.pay_info.productName = GameTools.GetErrCodeText(508);
                PlatformManager.pay_info.productDesc = string.Empty;
                PlatformManager.pay_info.googleId = string.Empty;
                PlatformManager.pay_info.ios_id = string.Empty;
                PlatformManager.pay_info.samsung_id = string.Empty;
                PlatformManager.pay_info.adjustTrackToken = string.Empty;
                RENLEVELExchangeView.SetActive(false);
                (PlatformManager.platform as XinMaTaiPlatform).payPlatform = XinMaTaiPlatform.PayPlatform.MolPay;
                PlatformManager.pay();
                break;
            case "cancelBtn":
                RENLEVELExchangeView.SetActive(false);
                break;
            default:
                break;
        }
    }
	/// <summary>
    /// Update event of the role.
	/// 角色更新的event回调
	/// </summary>
	/// <param name="role">Role.</param>
	public void OnRoleModelUpdate(RoleModel role)
    {
        ShowVipView();
    }

    /// <summary>
    /// Show the Vip View.
    /// 展示VIP界面
    /// </summary>
    void ShowVipView()
    {
        int vipLevel = GameMain.Instance.dataPool.roleModel.vipLv;
        int maxLevel = Singleton<StaticDataPool>.Instance.configVipPool.MaxVipLevel;
        int roleExp = Singleton<DataPool>.Instance.roleModel.getCurTotoalExp();
        // The target is one level above the current level, capped at maxLevel. Example: VIP 3 with
        // max 10 targets 4; at VIP 10 the target stays 10 and the max tip shows instead.
        int vipLevelNow = Mathf.Min(vipLevel + 1, maxLevel);
        int needExp = Singleton<DataPool>.Instance.roleModel.getVipTotalExp(vipLevelNow);

        vipLabel.text = GameTools.GetErrCodeText(8161, vipLevel.ToString());
        progressLabel.text = GameTools.GetErrCodeText(8164, roleExp.ToString(), needExp.ToString());
        if (vipLevel == maxLevel)
        {
            notMaxTip.SetActive(false);
            maxTip.SetActive(true);
            maxTip.transform.Find("label1").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8162, maxLevel.ToString());
        }
        else
        {
            maxTip.SetActive(false);
            notMaxTip.SetActive(true);
            switch (GameMain.Instance.countries_version)
            {
                case Countries_Version.Countries_China:
                    // China shows the remaining experience divided by showMolPayLevel using
                    // integer division: needExp 250 and roleExp 100 give 15. Taiwan and RENLEVEL
                    // show the raw gap of 150, and other versions leave label2 unchanged.
                    notMaxTip.transform.Find("label2").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8163, ((needExp - roleExp) / showMolPayLevel).ToString());
                    break;
                case Countries_Version.Countries_Taiwan:
                case Countries_Version.Countries_RENLEVEL:
                    notMaxTip.transform.Find("label2").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8163, (needExp - roleExp).ToString());
                    break;
                default:
                    break;
            }
            
            notMaxTip.transform.Find("label1").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8161, vipLevelNow.ToString());
        }
        // Progress is total experience over the target level's total experience, so 100 of 250
        // gives 0.4.
        slider.value = (float)roleExp / needExp;
    }

    //Vip or Charge panel changed
    public void OnisVipPanelChanged(bool oldValue, bool newValue)
    {
        // view[0] is shown for true and view[1] for false, so exactly one of the two is active
        // after each change.
        basePanel.view[0].SetActive(newValue);
        basePanel.view[1].SetActive(!newValue);
    }
}
