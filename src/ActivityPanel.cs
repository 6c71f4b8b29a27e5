/*
 * Shows the time-limited activity tabs and opens one child panel for the selected tab. Start
 * requests all activity states and refreshes the red dot. SetActivityPanelViewBtn is then expected
 * to run once actStateList is filled: it shows tabs by those flags, selects the first visible one
 * from slot 2 on, and wires the group callback to ChangeIndex. ChangeIndex closes the current
 * child, opens the panel mapped to the one-based tab id, and for some activities sends a data
 * request or passes a start and end time taken from btns. When no tab is visible, the host closes
 * and shows a tip.
 */
using UnityEngine;
using Core;
using System.Collections.Generic;

public class ActivityPanel : MonoBehaviour
{
    public SelectGroup group;
    private PanelUnit panel;
    public GameObject btnClose;

    public SelectBtn[] btns;

    /// <summary>
    /// Only slot 1 is driven, by the cost-gift red dot.
    /// </summary>
    public GameObject[] budy;

    private List<bool> list = new List<bool>();  // 礼包是否开启


    #region Unity Method

    void Awake()
    {
        // The close button and the global CLOSEPANEL event both close the child panel and then
        // this host.
        UIEventListener.Get(btnClose).onClick = BtnClick;
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
    }

    void Start()
    {
        // The request is sent only once, in Start. The red-dot subscription instead follows each
        // enable and disable.
        GGameMsgProcess.GetInstance().SendGetAllActivityPack();
        UpdateRuby(null);
        
    }

    void OnEnable()
    {
        // 监听
        GameMain.Instance.dataPool.updataReddot += UpdateRuby;
    }

    void OnDisable()
    {
        // 移除
        GameMain.Instance.dataPool.updataReddot -= UpdateRuby;
    }

    private void UpdateRuby(object obj)
    {
        if (budy[1] != null)
        {
            budy[1].SetActive(GameTools.GetRubyView(RubyType.ACT_COST_GIFT));
        }
    }
    #endregion
    #region Method
    /// <summary>
    /// 设置活动面板是否能见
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
            list = Singleton<DataPool>.Instance.mActiveManager.actStateList;
            // Slots 0 and 1 stay hidden. From slot 2 on, each tab takes the flag at the same
            // index, so list must not be longer than group.selects.
            for (int i = 2; i < list.Count; i++)
            {
                group.selects[i].gameObject.SetActive(list[i]);
            }
            // 默认选第一个活动
            int index;
            // The search starts at slot 2 to match. Slot i maps to id i + 1, so the first
            // candidate is id 3.
            for (index = 2; index < group.selects.Length; index++)
            {
                if (group.selects[index].gameObject.activeSelf)
                {
                    group.SetIndex(index + 1);
                    group.callBack = new CallBackWithInt(ChangeIndex);
                    ChangeIndex(index + 1);
                    break;
                } 
            }
            if (index == group.selects.Length)
            {
                // Reached when the loop found no visible tab. The host closes, and a tip shows the
                // error-code text with id 95.
                BtnClick(null);
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(95), 0f, false);
            }
        }

        UIGrid grid = group.GetComponent<UIGrid>();
        if (grid != null)
        {
            // Only flags NGUI to lay out the grid again on its next update.
            grid.repositionNow = true;
        }
    }

    //关闭所有活动面板
    private void ClosePanel(object obj)     //PANEL_ID.ActivityPanel
    {
        if (panel != null)
        {
            // Clearing the field keeps a later ChangeIndex from closing a stale id.
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.ActivityPanel);
    }

    //选中活动界面
    private void ChangeIndex(int id)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
        }
        PANEL_ID pandId = PANEL_ID.Activity_LimitedTime_Exchange;
        // j indexes btns for the activity's start and end time and is one more than id, so id 6
        // reads btns[7]. For the timed cases btns needs at least id + 2 entries.
        var j = id + 1;  //id从1开始
        var i = id;  //id从1开始
        switch (i)
        {
            case 1:
                // Ids 1 and 2 only hide their own tab and open no child panel.
                group.selects[0].gameObject.SetActive(false);
                break;
            case 2:
                group.selects[1].gameObject.SetActive(false);
                break;
            case 3:
                pandId = PANEL_ID.Activity_DoublePanel;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                break;
            case 4:
                pandId = PANEL_ID.Activity_LimitedTime_Exchange;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                // For activities that load server data, a request follows the opening of the child
                // panel. The timed ones instead get their window from btns.
                GGameMsgProcess.GetInstance().SendTimeExchangeMessage();
                break;
            case 5:
                pandId = PANEL_ID.Activity_LimitedTime_Buying;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendTimeBuyMessage();
                break;
            case 6:
                pandId = PANEL_ID.Activity_LimitedTime_GroupBuying;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                // The child's root must carry the named component, or GetComponent returns null
                // and the call throws.
                panel.mRoot.GetComponent<LimitedTimeGroupBuyPanel>().SetStartTime(btns[j].startAt, btns[j].endAt);
                break;
            case 7:
                pandId = PANEL_ID.Activity_BuyOneFreeOne;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                panel.mRoot.GetComponent<ActBuyWithOnePanel>().SetStartTime(btns[j].startAt, btns[j].endAt);
                break;
            case 8:
                pandId = PANEL_ID.Activity_Recharge_To_Send_Gifts_1;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendRechargeGiftMessage();
                break;
            case 9:
                pandId = PANEL_ID.Activity_Recharge_To_Send_Gifts_2;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendExpenseGiftMessage();
                break;
            case 10:
                pandId = PANEL_ID.Activity_Recharge_To_Send_Gifts_3;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                panel.mRoot.GetComponent<ActRechargeMorePanel>().SetStartTime(btns[j].startAt, btns[j].endAt);
                break;
            case 11:
                pandId = PANEL_ID.Activity_Fund;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                panel.mRoot.GetComponent<ActFundBackPanel>().SetStartTime(btns[j].startAt, btns[j].endAt);
                break;
            case 12:
                pandId = PANEL_ID.Activity_QiRi;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                panel.mRoot.GetComponent<ActQiRiGiftPanel>().SetStartTime(btns[j].startAt, btns[j].endAt);
                break;
            case 13:
                pandId = PANEL_ID.Activity_UpLevel;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                panel.mRoot.GetComponent<ActUpLevelPanel>().SetStartTime(btns[j].startAt, btns[j].endAt);
                break;
            case 14:
                pandId = PANEL_ID.Activity_Limit_Arena;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendActLimitArenaMessage();
                break;
            case 15:   // 黄金宝箱
                pandId = PANEL_ID.Activity_Build_Gold;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                // Cases 15 to 18 send the same build message and differ only in the numeric
                // argument.
                GGameMsgProcess.GetInstance().SendActBuildMessage(55);
                break;
            case 16:
                pandId = PANEL_ID.Activity_Build_Diamond_Soul;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendActBuildMessage(56);
                break;
            case 17:
                pandId = PANEL_ID.Activity_Build_Diamond_Equip;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendActBuildMessage(57);
                break;
            case 18:
                pandId = PANEL_ID.Activity_Build_Rate_Soul;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendActBuildMessage(58);
                break;
            case 19:
                pandId = PANEL_ID.Activity_Exclusive_Exchange;
                panel = GameTools.OpenPanelIDManage(pandId, null);
                GGameMsgProcess.GetInstance().SendActExclusiveExchangeMessage();
                break;
        }
    }
    #endregion

    #region Event Method
    private void BtnClick(GameObject goObj)
    {
        if (panel != null)
        {
            // Closing the child first and clearing the field leaves no open child behind the host.
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.ActivityPanel);
    }
    #endregion

    void OnDestroy()
    {
        // Pairs with the AddListener in Awake.
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
    }
}
