/*
 * Runs a tabbed bonus window in which each tab opens one sub-panel through GameTools. The
 * sub-panel that is open is kept in panel, so it can be closed before another opens or when the
 * window closes. Awake hides every tab and Start asks the server for the activity state.
 * SetActivityPanelViewBtn, given the GetFuLiActStateResponse, shows the tabs allowed by the
 * response flags and the role level, then opens the default tab. Red-dot markers are refreshed on
 * Start and on each updataReddot event while the object is enabled.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class BonusPanel : MonoBehaviour
{
    /// <summary>
    /// Tab buttons. Its callBack is set to ChangeIndex, so the ids it reports are the ones
    /// ChangeIndex maps: 1 to 6.
    /// </summary>
    public SelectGroup group;

    [Header("进入时默认选中的id， 与SelectBtn脚本中的index对应")]
    public int defaultSelectBtnId = 1;                      //进入时默认选中的id， 与SelectBtn脚本中的index对应
    public GameObject btnClose;                             //关闭按钮
    /// <summary>
    /// Sub-panel opened by the latest ChangeIndex. It is closed before the next one opens, and it
    /// is reset to null when the window closes.
    /// </summary>
    private PanelUnit panel;                                //展示的界面
    /// <summary>
    /// Red-dot markers: UpdateRuby drives elements 0 to 5 from RubyType.SIGN, ENERGY and
    /// ONLINE_GIFT and then the three ShowWeal checks, so at least six entries are required.
    /// </summary>
    public GameObject[] ruby;

    void Awake()
    {
        // Assigned with = rather than +=, so this replaces any earlier onClick handler on the
        // close button.
        UIEventListener.Get(btnClose).onClick = BtnClick;
        // Registered in Awake and removed only in OnDestroy, so a disabled panel still answers
        // CLOSEPANEL.
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
        // Tabs stay hidden until SetActivityPanelViewBtn runs with the activity-state reply.
        hideBtns();
    }

    void Start()
    {
        GGameMsgProcess.GetInstance().SendGetFuLiActState();
        // Initial red-dot pass; the OnEnable subscription only reacts to later changes.
        UpdateRuby(null);
    }

    void OnEnable()
    {
        // Paired with OnDisable, so only an enabled panel reacts to red-dot updates.
        GameMain.Instance.dataPool.updataReddot += UpdateRuby;
    }

    void OnDisable()
    {
        GameMain.Instance.dataPool.updataReddot -= UpdateRuby;
    }


    void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
    }

    void UpdateRuby(object obj)
    {
        if (GameTools.GetRubyView(RubyType.SIGN))
            ruby[0].SetActive(true);
        else
            ruby[0].SetActive(false);
        if (GameTools.GetRubyView(RubyType.ENERGY))
            ruby[1].SetActive(true);
        else ruby[1].SetActive(false);
        if (GameTools.GetRubyView(RubyType.ONLINE_GIFT))
        {
            ruby[2].SetActive(true);
            // Besides lighting the marker, a lit online-gift dot zeroes the role's onlineLeftSecs
            // and sets isReserLastCDStartTime, so every refresh in this state also writes model
            // data.
            Singleton<RoleModel>.Instance.onlineLeftSecs = 0;
            Singleton<OnlineGiftModel>.Instance.isReserLastCDStartTime = true;
        }
        else ruby[2].SetActive(false);

        if (GameTools.ShowWealLoginRuby())
            ruby[3].SetActive(true);
        else ruby[3].SetActive(false);

        if (GameTools.ShowWealLevelRuby())
            ruby[4].SetActive(true);
        else ruby[4].SetActive(false);

        if (GameTools.ShowWealDialRuby())
            ruby[5].SetActive(true);
        else ruby[5].SetActive(false);
    }

    /// <summary>
    /// 隐藏所有按钮
    /// </summary>
    private void hideBtns()
    {
        // Hides every tab whatever their count; SetActivityPanelViewBtn later shows them by fixed
        // index 0 to 5.
        for (int i = 0; i < group.selects.Length; i++)
        {
            group.selects[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置下面按钮是否显示
    /// </summary>
    /// <param name="res"></param>
    public void SetActivityPanelViewBtn(GetFuLiActStateResponse res)
    {
        if (group.selects != null)
        {
            // Tabs 0 to 2 are always shown. Tabs 3 and 4 also need seven_reward or level_reward.
            // Tabs 3, 4 and 5 need the role level to reach client constants 73, 75 and 74.
            // Example: at level 20 with constant 75 at 25, tab 4 stays hidden even when
            // level_reward is true.
            group.selects[0].gameObject.SetActive(true);
            group.selects[1].gameObject.SetActive(true);
            group.selects[2].gameObject.SetActive(true);
            group.selects[3].gameObject.SetActive(res.seven_reward && !(Singleton<DataPool>.Instance.roleInfo.level < GameTools.GetConstForClientValue(73)));
            group.selects[4].gameObject.SetActive(res.level_reward && !(Singleton<DataPool>.Instance.roleInfo.level < GameTools.GetConstForClientValue(75)));
            group.selects[5].gameObject.SetActive(!(Singleton<DataPool>.Instance.roleInfo.level < GameTools.GetConstForClientValue(74)));

            group.SetIndex(defaultSelectBtnId);
            group.callBack = ChangeIndex;

            // ChangeIndex is called directly with the default id, so its sub-panel opens at once.
            ChangeIndex(defaultSelectBtnId);
        }

        // Lays the grid out again after tab visibility changed; repositionNow asks NGUI for
        // another pass on its next update. This runs even when selects is null.
        UIGrid grid = group.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
            grid.repositionNow = true;
        }
    }


    /// <summary>
    /// 切换面板
    /// </summary>
    /// <param name="id"></param>
    public void ChangeIndex(int id)
    {
        // Closes the open sub-panel first, so at most one tab's sub-panel is open through this
        // reference.
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
        }
        // Every case overwrites panelID before use; for an id outside 1 to 6 nothing new opens.
        PANEL_ID panelID = PANEL_ID.WEALPANEL_QianDao;
        switch (id)
        {
            case 1:
                panelID = PANEL_ID.Bonus_OnlineGiftPanel;
                panel = GameTools.OpenPanelIDManage(panelID);
                break;
            case 2:
                panelID = PANEL_ID.WEALPANEL_BuGei;
                panel = GameTools.OpenPanelIDManage(panelID);
                break;
            case 3:
                panelID = PANEL_ID.WEALPANEL_QianDao;
                panel = GameTools.OpenPanelIDManage(panelID);
                break;
            case 4:
                panelID = PANEL_ID.Bonus_SevenDaysPanel;
                panel = GameTools.OpenPanelIDManage(panelID);
                break;
            case 5:
                panelID = PANEL_ID.Bonus_LevelUpPanel;
                panel = GameTools.OpenPanelIDManage(panelID);
                break;
            case 6:
                panelID = PANEL_ID.Activity_Dialpanel;
                panel = GameTools.OpenPanelIDManage(panelID);
                break;
        }
    }

    /// <summary>
    /// Set the state of close button.
    /// 启用／暂时禁用点击反馈按钮
    /// </summary>
    /// <param name="isDisable">false为禁用</param>
    public void SetCloseButtonDisable(bool isDisable)
    {
        // true enables the colliders and false disables them. This covers the close button and
        // tabs 0 to 4; tab 5's collider is left as it is.
        BoxCollider box = btnClose.GetComponent<BoxCollider>();
        box.enabled = isDisable;

        box = group.selects[0].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[1].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[2].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[3].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[4].GetComponent<BoxCollider>();
        box.enabled = isDisable;
    }

    private void ClosePanel(object obj)
    {
        // Same steps as BtnClick: the sub-panel closes first, then the bonus window itself by its
        // own PANEL_ID.
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.BonusPanel);
    }

    /// <summary>
    /// 按钮事件
    /// </summary>
    /// <param name="goBtn"></param>
    private void BtnClick(GameObject goBtn)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        
        GameTools.ClosePanelIDManage(PANEL_ID.BonusPanel);
    }
}
