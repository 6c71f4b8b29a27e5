/*
 * Shows the recharge activity tabs. Awake and OnEnable hide every tab, and Start requests all
 * charge activity states. SetActivityPanelViewBtn then applies actChargeStateList: each tab's
 * visibility and its time label or countdown come from the entry at the same index, and the first
 * visible tab is selected. Tab ids come from each SelectBtn's index. ChangeIndex closes the
 * previous child panel and opens the one mapped to that id. endTime requests the states again, as
 * Start does.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
using System;
using System.Collections.Generic;

public class ChargeActPanel : MonoBehaviour
{
    public SelectGroup group;
    public GameObject btnClose;
    public GameObject vipRewardPanel;

    public SelectBtn[] btns;

    public GameObject[] rudy;

    private PanelUnit panel;

    /// <summary>
    /// One entry per tab, in tab order.
    /// </summary>
    private List<RechargeActivityItem> list = new List<RechargeActivityItem>();


    void Awake()
    {
        // Hiding every tab here and on each enable keeps tabs from showing before states arrive.
        HideGroups();
        UIEventListener.Get(btnClose).onClick = BtnClick;
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
    }

    void Start()
    {
        GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();
        UpdateRuby(null);
    }

    void OnEnable()
    {
        HideGroups();
        // 监听
        GameMain.Instance.dataPool.updataReddot += UpdateRuby;
    }
    private void HideGroups()
    {
        if (group.selects != null)
        {
            for (int i = 0; i < group.selects.Length; i++)
            {
                group.selects[i].gameObject.SetActive(false);
            }
        }
    }

    void OnDisable()
    {
        // 移除
        GameMain.Instance.dataPool.updataReddot -= UpdateRuby;
    }

    /// <summary>
    /// Each slot checked for null shows the red dot of one activity type. Slots 4 and 5 are not set
    /// here.
    /// </summary>
    void UpdateRuby(object obj)
    {
        if (rudy[0] != null)
        {
            rudy[0].SetActive(GameTools.GetRubyView(RubyType.ACT_WEEK_MONTH_CARD));
        }
        if (rudy[6] != null)
        {
            rudy[6].SetActive(GameTools.GetRubyView(RubyType.ACT_VIP_RECHARGE_GIFT));
        }
        if (rudy[1] != null)
        {
            rudy[1].SetActive(GameTools.GetRubyView(RubyType.ACT_GROW_FUND));
        }
        if (rudy[2] != null)
        {
            rudy[2].SetActive(GameTools.GetRubyView(RubyType.ACT_LUCK_PACKAGE));
        }
        if (rudy[3] != null)
        {
            rudy[3].SetActive(GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE));
        }
        if (rudy[6] != null)
        {
            rudy[6].SetActive(GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD));
        }
        if (rudy[7] != null)
        {
            rudy[7].SetActive(GameTools.GetRubyView(RubyType.CONTINUOUS_RECHARGE_REWARD));
        }
        if (rudy[8] != null)
        {
            rudy[8].SetActive(GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT_DIAMOND));
        }
        if (rudy[9] != null)
        {
            rudy[9].SetActive(GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE_DIAMOND));
        }
        if (rudy[10] != null)
        {
            rudy[10].SetActive(GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD_DIAMOND));
        }
    }

    /// <summary>
    /// 设置充值活动面板是否能见
    /// </summary>
    public void SetActivityPanelViewBtn()
    {
        if (group.selects != null)
        {
            for (int i = 0; i < group.selects.Length; i++)
            {
                group.selects[i].gameObject.SetActive(false);
            }
            // 数据处理---列表中的数据对应界面中butten可见a
            list = Singleton<DataPool>.Instance.mActiveManager.actChargeStateList;

            // Entry i drives tab i, so list must not be longer than group.selects.
            for (int i = 0; i < list.Count; i++)
            {
                group.selects[i].gameObject.SetActive(list[i].is_open);
                // start_time picks one of three cases: -1 sets the label to the text with code
                // 2031, 0 hides the label, and any other value starts a countdown to end_time.
                if (list[i].start_time == -1)
                {
                    group.selects[i].transform.Find("timeLab").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2031);//永久开启
                }
                else if (list[i].start_time == 0)
                {
                    group.selects[i].transform.Find("timeLab").gameObject.SetActive(false);
                }
                else
                { 
                    DateTime dt;
                    DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    // end_time is taken as seconds after the Unix epoch, shifted to local time.
                    // The countdown is that moment minus the server time. Example: if the server
                    // time is 10:00 and end_time falls at 12:00 local, the countdown is 7200
                    // seconds.
                    dt = startTime.ToLocalTime().AddSeconds(list[i].end_time);
                    TimeSpan ts = dt - GameTools.GetDateTimeFromServerTime();
                    // endTime is passed as the callback, together with the text with code 2033.
                    group.selects[i].GetComponent<TimeWarch>().SetIntervalTime((int)ts.TotalSeconds, endTime,GameTools.GetErrCodeText(2033));
                }
                
            }
            // 默认选第一个活动
            foreach (var select in group.selects)
            {
                // Takes the first active tab in array order and uses its SelectBtn.index, not the
                // array position, as the id.
                if (select.gameObject.activeSelf)
                {
                    group.SetIndex(select.GetComponent<SelectBtn>().index);
                    group.callBack = new CallBackWithInt(ChangeIndex);
                    ChangeIndex(select.GetComponent<SelectBtn>().index);              
                    break;
                }
            }
        }

        UIGrid grid = group.GetComponent<UIGrid>();
        if (grid != null)
        {
            // Only flags NGUI to lay out the grid again on its next update.
            grid.repositionNow = true;
        }
    }
    public void endTime()
    {
        // Requests the full state list again, as Start does.
        GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();
    }
    //关闭所有活动面板
    private void ClosePanel(object obj)     //PANEL_ID.ChargeActivityPanel
    {
        if (panel != null)
        {
            // Clearing the field keeps a later ChangeIndex from closing a stale id.
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.ChargeActivityPanel);
    }

    //选中活动界面
    private void ChangeIndex(int id)
    {
        if (panel != null)
        {
            // Closes the previous child so only one stays open. Ids outside 1 to 10 open nothing.
            GameTools.ClosePanelIDManage(panel.panelId);
        }
        PANEL_ID pandId = PANEL_ID.ChargeAct_Week_Month_card;
        var i = id;  
        switch (i)
        {
            case 1:
                pandId = PANEL_ID.ChargeAct_Week_Month_card;   //周卡月卡界面
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 2:
                pandId = PANEL_ID.ChargeAct_Grow_Up_Fund;    //成长基金面板
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 3:
                pandId = PANEL_ID.ChargeAct_Luck_Gift;    //福神礼包面板
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 4:
                pandId = PANEL_ID.ChargeAct_Daily_Recharge;    //每日累充送礼面板
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 5:
                pandId = PANEL_ID.Actpayment_Daily_Recharge_Gift;    //每日充值礼包
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 6:
                pandId = PANEL_ID.SingelRechargePanel;    //单笔充值钻石界面
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 7:
                pandId = PANEL_ID.ContinuousRechargePanel;    //连续充值界面
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 8:
                pandId = PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond;    //每日充值钻石累计
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 9:
                pandId = PANEL_ID.ChargeAct_Daily_Recharge_Diamond;    //每日充值钻石礼包
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 10:
                pandId = PANEL_ID.singelRechargeDiamondPanel;    //单笔充值钻石礼包
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;

        }
    }

    #region Event Method
    private void BtnClick(GameObject goObj)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            // Closing the child first and clearing the field leaves no open child behind the host.
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.ChargeActivityPanel);
    }
    #endregion
    void OnDestroy()
    {
        // Pairs with the AddListener in Awake.
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
    }
}
