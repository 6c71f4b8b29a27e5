/*
 * Drives one tab of a seven-day carnival activity panel built on Unity and NGUI. initView loads
 * this tab's config rows for a carnivalId, clones one title button per row, refreshes the red
 * dots, selects the first title, and starts a day countdown tied to the role's creation date.
 * Selecting a title stores a two-digit code in carnivalTitle and sends a request for it. The
 * server reply, as protobuf bytes, goes to OnResponseCarnivalResponse. That method uses
 * carnivalTitle to choose the message type and config pool. It then sorts the reward rows into
 * met, unmet and already-claimed groups, and spawns one reward item per row into reward_grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using JNDebugger;
using UnityEngine;
using ProtoBuf;
using com.torlebex.xxjn.proto;

/// <summary>
/// Fields without a modifier are set in the scene inspector. The rest are rebuilt by initView and
/// the title callbacks, so initView must run before any title is chosen or any reply is handled.
/// </summary>
public class ActCarnivalItemPanel : MonoBehaviour 
{
    /// <summary>
    /// title_group.selects is replaced with the freshly cloned buttons on every initTitleBtns call.
    /// </summary>
    public SelectGroup title_group;
    public UIGrid title_grid;
    [Header("动态添加二级标题，使用的模板就是这个")]
    public GameObject title_item_template;
    /// <summary>
    /// Parent for spawned reward items; it is emptied at the start of every reply.
    /// </summary>
    public UIGrid reward_grid;
    public UIScrollView scrollView;
    /// <summary>
    /// Clicking it opens the final reward panel (see Awake and btnClickRewardFinal).
    /// </summary>
    public GameObject btn_reward_final;
    public GameObject ruby_reward_final;
    public ActCarnivalRewardItem actCarnivalRewardItem;
    
    /// <summary>
    /// Code of the selected title, computed as carnivalId * 10 + 1-based title index. For example,
    /// carnivalId 2 with title 3 gives 23, CarnivalTitle_SoulQuality. The reply handler switches on
    /// it, and each spawned reward item copies it.
    /// </summary>
    public CarnivalTitleType carnivalTitle;

    /// <summary>
    /// Tens digit is the carnivalId and units digit is the title position. Integers are cast
    /// straight to this enum, so a code with no named member matches no switch case.
    /// </summary>
    public enum CarnivalTitleType
    {
	    /// <summary>
	    /// Default for addRewardItemOneCondition's type parameter; it selects the plain "progress
	    /// at least the target" comparison.
	    /// </summary>
	    CarnivalTitle_NoType        = 0,
        //等级马拉松
        CarnivalTitle_RoleLevel     = 11,
        //普通副本
        CarnivalTitle_EctypePass    = 12,
        //高难传奇副本
        CarnivalTitle_HardEctypePass = 13,
        //解锁技能
        CarnivalTitle_SoulSkillUnlock = 21,
        //升级技能
        CarnivalTitle_SoulSkillUp   = 22,
        //升级魂石
        CarnivalTitle_SoulQuality   = 23,
        //购买装备
        CarnivalTitle_EquipQuality  = 31,
        //强化装备
        CarnivalTitle_EquipStrength = 32,
        //寻宝
        CarnivalTitle_GetStrengthMaterial    = 33,
        //竞技场挑战
        CarnivalTitle_ArenaAtkNum   = 41,
        //竞技场获胜
        CarnivalTitle_ArenaWinNum   = 42,
        //竞技场最高排名
        CarnivalTitle_ArenaTopRank  = 43,
        //爬塔获胜
        CarnivalTitle_TowerWin      = 51,
        //远征军团战
        CarnivalTitle_ForcesWarWin  = 52,
        //远征购买
        CarnivalTitle_Expedition    = 53,
    }

    /// <summary>
    /// Shows the days left out of seven, 7 - getOpenDay().
    /// </summary>
    public UILabel lab_days;
    /// <summary>
    /// Countdown to the next day boundary; when it ends it calls TimeEndFinal.
    /// </summary>
    public TimeWarch time;
    /// <summary>
    /// Shows 5 - getOpenDay() while that is positive; otherwise it and its description are moved
    /// off-screen.
    /// </summary>
    public UILabel labDayFinal;
    public UILabel labDayFinalDesc;

    /// <summary>
    /// Shown and hidden together with ruby_reward_final, from the same final-reward red dot flag.
    /// </summary>
    public GameObject btnAnimateCarnivalFinal;
    private CarnivalActivityPanel carnivalActivityPanel;
    /// <summary>
    /// Grid position saved in Awake, so initTitleBtns can move the grid off-screen while rebuilding
    /// and then put it back.
    /// </summary>
    private Vector3 titleGridPosition;

    protected int carnivalId;
    /// <summary>
    /// Config id of the selected title row, set in chargeIndexByBtnTitle.
    /// </summary>
    protected int titleId;

    /// <summary>
    /// btns and ruby run in parallel with listConfigCarnivalAct_2: entry i belongs to config row i
    /// and to the button with index i + 1.
    /// </summary>
    protected SelectBtn[] btns;
    protected GameObject[] ruby;
    protected ConfigCarnivalActivityPool_2 configCarnivalAct_2;
    /// <summary>
    /// Config rows for the current carnivalId. Its Count sets how many title buttons and red dots
    /// exist.
    /// </summary>
    protected List<CfgActCarnivalVo_2> listConfigCarnivalAct_2;

    private void Awake()
    {
        // Registered once per component lifetime, in Awake, so repeated initView calls do not
        // stack click handlers.
        UIEventListener.Get(btn_reward_final).onClick += btnClickRewardFinal;
        // Captured before any rebuild, because initTitleBtns temporarily moves the grid to
        // GameTools.BTN_HIDE_POSITION.
        titleGridPosition = title_grid.transform.localPosition;
    }

    void OnEnable()
    {
        // Subscribed only while enabled, and removed in OnDisable, so a hidden panel gets no red
        // dot updates. updateRubys reads the arrays that initView builds.
        GameMain.Instance.dataPool.updataReddot += updateRubys;
    }
    private void Start()
    {
    }

    void OnDisable()
    {
        GameMain.Instance.dataPool.updataReddot -= updateRubys;
    }

    /// <summary>
    /// 初始化视图
    /// </summary>
    public void initView( int carnivalId, CarnivalActivityPanel carnivalActivityPanel)
    {
        // The order matters. initTableData fills the row list that initTitleBtns sizes its arrays
        // from. updateRubys indexes those arrays. initDefauleView checks title_group.selects,
        // which initTitleBtns sets.
        this.carnivalActivityPanel = carnivalActivityPanel;

        initTableData(carnivalId);
        initTitleBtns();
      
        updateRubys(null);
        initDefauleView();
        initTime();
    }
    /// <summary>
    /// getOpenDay is 1 on the role's creation day. On day 3, for example, lab_days shows 4, the
    /// countdown starts, and labDayFinal shows 2.
    /// </summary>
    void initTime()
    {
        lab_days.text = (7 - getOpenDay()).ToString();
        // The countdown to the next day boundary runs only within the first seven days; after that
        // the timer is not restarted.
        if (getOpenDay() <= 7)
        {
            setStartTimeWarth();
        }
   

        // From day 5 on, 5 - getOpenDay() is zero or negative, so both final-day labels are hidden
        // by moving them to the hide position.
        if (5 - getOpenDay() > 0)
        {
            labDayFinal.text = (5 - getOpenDay()).ToString();
        }
        else
        {
            labDayFinal.transform.localPosition = GameTools.BTN_HIDE_POSITION;
            labDayFinalDesc.transform.localPosition = GameTools.BTN_HIDE_POSITION;
        }
    }
    /// <summary>
    /// Countdown completion callback, passed to time in setStartTimeWarth. It runs at each day
    /// boundary.
    /// </summary>
    public void TimeEndFinal()
    {
        // Past day seven the activity is over and every panel is closed.
        if (getOpenDay() > 7)
        {
            GameTools.CloseAllPanel();  
        }
        else 
        { 
            // Before day eight the parent panel re-evaluates its locks, but only if it is visible.
            if(Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalActivityPanel].isVisable)
            {
                carnivalActivityPanel.refreshLock();
            }
            // initTime refreshes the labels and starts a new countdown to the following boundary,
            // which keeps the daily cycle going.
            initTime();
            // The final reward panel keeps its own countdown, so it is refreshed too when it is
            // visible.
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].mRoot.GetComponent<ActCarnivalFinalRewardPanel>().initTime();
            }
        }
    }

    /// <summary>
    /// Returns the 1-based day of the activity, counted in calendar days from the role's creation
    /// date.
    /// </summary>
    public int getOpenDay()
    {
        int needSecond = GameMain.Instance.dataPool.roleCreateTime;
        DateTime dateTimeAllDay = GameTools.GetDateTimeFromNeedServerTime(needSecond);
        // Truncates the creation time to midnight of that date. Any time on the creation day
        // therefore counts as day 1.
        DateTime dateTimeDay = new DateTime(dateTimeAllDay.Year, dateTimeAllDay.Month, dateTimeAllDay.Day);

        DateTime dateTimeNow = GameTools.GetDateTimeFromServerTime();
        int timeDiff = (int)(dateTimeNow - dateTimeDay).TotalSeconds;
        // Whole days since that midnight, plus 1. For example, created yesterday at 22:00 and now
        // 10:00 today gives 34 hours = 122400 s; 122400 / 86400 = 1, and 1 + 1 = 2.
        timeDiff = timeDiff / (60 * 60 * 24) + 1;

        return timeDiff;
    }

    /// <summary>
    /// 活动开始时间
    /// </summary>
    public void setStartTimeWarth()
    {
        // Creation timestamp + openDay days - creation time of day gives the midnight that ends
        // the current open day. For example, created at 22:30:00 (81000 s into the day) with
        // openDay 2: creation + 172800 - 81000 = creation-day midnight + 2 days, which is the
        // start of day 3.
        int needSecond = GameMain.Instance.dataPool.roleCreateTime + getOpenDay() * 24 * 60 * 60 - GameTools.GetDateTimeFromNeedServerTime(GameMain.Instance.dataPool.roleCreateTime).Hour * 60 * 60 - GameTools.GetDateTimeFromNeedServerTime(GameMain.Instance.dataPool.roleCreateTime).Minute * 60 - GameTools.GetDateTimeFromNeedServerTime(GameMain.Instance.dataPool.roleCreateTime).Second;
        // Seconds from the server's current time until that boundary, plus 1.
        int timeDiff = (int)(GameTools.GetDateTimeFromNeedServerTime(needSecond) - GameTools.GetDateTimeFromServerTime()).TotalSeconds + 1;

        // A negative difference is only logged here; the countdown below is still started with it.
        if (timeDiff < 0) { Debugger.Log("-- silent -- time is error : ActCarnivalItemPanel.setStartTimeWarth()-->> line:167"); }
        // TimeEndFinal is the callback that runs when this interval elapses.
        time.SetIntervalTime(timeDiff, TimeEndFinal, string.Empty, string.Empty, false, true);
    }

    /// <summary>
    /// 初始化表格数据 查到对应id下的具体数据
    /// </summary>
    /// <param name="carnivalId">1累计登录，2拯救苍生，3决战前夕，4修罗战场，5远征傲世</param>
    private void initTableData(int carnivalId)
    {
        // carnivalId is kept because updateRubys and chargeIndexByBtnTitle combine it with a title
        // position into a CarnivalTitleType code.
        this.carnivalId = carnivalId;
        this.configCarnivalAct_2 = GameMain.Instance.staticDataPool.configCarnivalActivity_2;
        // The rows returned here decide the number, order and names of the title buttons.
        this.listConfigCarnivalAct_2 = configCarnivalAct_2.GetStaticDataVoByCarnivalId(this.carnivalId);
    }

    /// <summary>
    /// 初始化父类的标题按钮
    /// </summary>
    private void initTitleBtns()
    {
        // Both arrays are sized to the row count, so their indices line up with
        // listConfigCarnivalAct_2.
        int count = listConfigCarnivalAct_2.Count;
        btns = new SelectBtn[count];
        ruby = new GameObject[count];
        //clear history data first
        foreach (Transform child in title_grid.transform)
        {
            // Clears the previous carnival's buttons before cloning new ones. Unity defers Destroy
            // to the end of the frame.
            Destroy(child.gameObject);
        }

        // The grid is kept off-screen while it is being filled and is restored to
        // titleGridPosition at the end.
        title_grid.transform.localPosition = GameTools.BTN_HIDE_POSITION;

        for (int i = 0; i < listConfigCarnivalAct_2.Count; i++)
        {
            GameObject go = NGUITools.AddChild(title_grid.gameObject, title_item_template.gameObject);
            go.SetActive(true);
            // Buttons get names and indices from 1 upward. chargeIndexByBtnTitle subtracts 1 to
            // get back to the row.
            go.name = GameTools.GetArrStringToString("btn_title", (i + 1).ToString());
            go.GetComponent<SelectBtn>().index = i + 1;

            GameObject title = go.transform.Find("title").gameObject;
            if (title != null)
            {
                // The button label is the config row's name.
                title.GetComponent<UILabel>().text = listConfigCarnivalAct_2[i].name;
            }
            GameObject ruby1 = go.transform.Find("ruby").gameObject;
            if (ruby1 != null)
            {
                // The red dot is stored under the same index i that updateRubys uses for the same
                // row.
                ruby[i] = ruby1;
            }
            btns[i] = go.GetComponent<SelectBtn>();
        }

        // The group takes the new buttons and attaches its listeners. Selection is applied later,
        // in initDefauleView.
        title_group.selects = btns;
        title_group.addUIEventListener();
        // Asks NGUI to lay out the grid, then moves it back to its saved position.
        title_grid.repositionNow = true;
        title_grid.transform.localPosition = titleGridPosition;
    }
    /// <summary>
    /// 刷新红点
    /// </summary>
    /// <param name="obj"></param>
    private void updateRubys(object obj)
    {
        ruby_reward_final.SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_FINAL));
        // The final-reward animation button follows the same flag as the final-reward red dot.
        btnAnimateCarnivalFinal.SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_FINAL));
        for (int i = 0; i < listConfigCarnivalAct_2.Count; i++)
        {
            // Rebuilds the code each button maps to, for example carnivalId 4 with i = 0 gives 41,
            // CarnivalTitle_ArenaAtkNum.
            int carnivalTitleType = carnivalId*10 + (i+1);
            CarnivalTitleType enumTitleType = (CarnivalTitleType)carnivalTitleType;

            // Codes that match no case keep isV false, so their red dot is hidden.
            bool isV = false;
            switch (enumTitleType)
            {
                case CarnivalTitleType.CarnivalTitle_RoleLevel:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_ROLE_LEVEL);
                    break;
                case CarnivalTitleType.CarnivalTitle_EctypePass:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_ECTYPE_PASS);
                    break;
                case CarnivalTitleType.CarnivalTitle_HardEctypePass:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_HARD_ECTYPE_PASS);
                    break;
                case CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UNLOCK);
                    break;
                case CarnivalTitleType.CarnivalTitle_SoulSkillUp:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UP);
                    break;
                case CarnivalTitleType.CarnivalTitle_SoulQuality:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_QUALITY);
                    break;
                case CarnivalTitleType.CarnivalTitle_EquipQuality:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_QUALITY);
                    break;
                case CarnivalTitleType.CarnivalTitle_EquipStrength:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_STRENGTH);
                    break;
                case CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_GET_STRENGTH_MATERIAL);
                    break;
                //竞技场挑战
                case CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_ATK_NUM);
                    break;
                //竞技场获胜
                case CarnivalTitleType.CarnivalTitle_ArenaWinNum:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_WIN_NUM);
                    break;
                //竞技场最高排名
                case CarnivalTitleType.CarnivalTitle_ArenaTopRank:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_TOP_RANK);
                    break;
                //爬塔获胜
                case CarnivalTitleType.CarnivalTitle_TowerWin:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_TOWER_WIN);
                    break;
                //远征购买
                case CarnivalTitleType.CarnivalTitle_Expedition:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_EXPEDITION);
                    break;
                case CarnivalTitleType.CarnivalTitle_ForcesWarWin:
                    isV = GameTools.GetRubyView(RubyType.CARNIVAL_FORCES_WAR_WIN);
                    break;
            }
            // Relies on ruby[i] having been filled by initTitleBtns for every row.
            ruby[i].SetActive(isV);
        }
    }

	/// <summary>
    /// 按钮选择标题时，请求 cn_all 消息中某一项
	/// </summary>
    public void chargeIndexByBtnTitle(int title_index)
    {
        // Row title_index - 1 of the current carnival's config list.
        titleId = listConfigCarnivalAct_2[title_index - 1].id;
        
        int chargeCarnivalTitle = carnivalId * 10 + title_index;
        // Must be set before sending, because OnResponseCarnivalResponse reads carnivalTitle to
        // decide how to parse the reply.
        carnivalTitle = (CarnivalTitleType)chargeCarnivalTitle;
        Core.GGameMsgProcess.GetInstance().SendCarnivalAll(carnivalTitle);
    }
    /// <summary>
    /// 初始化默认视图
    /// </summary>
    public void initDefauleView()
    {
        // Skipped when initTitleBtns has not yet assigned any buttons.
        if (title_group.selects != null)
        {
           
            title_group.SetIndex(1);
            // The callback is attached after SetIndex, and the first title's request is then sent
            // directly on the next line.
            title_group.callBack = chargeIndexByBtnTitle;
            chargeIndexByBtnTitle(1);
        }
    }

    private void btnClickRewardFinal(GameObject go)
    {
        // Opens the final reward panel; the clicked object is not used.
        GameTools.OpenPanelID(PANEL_ID.CarnivalAct_finalreward);
    }
    /// <summary>
    /// 响应请求 cn_all 消息回调
    /// </summary>
    /// <param name="arg"></param>
    public void OnResponseCarnivalResponse(object arg)
    {
        byte[] bytArg = (byte[])arg;
        Stream st1 = new MemoryStream(bytArg);

        foreach (Transform child in reward_grid.transform)
        {
            // Removes the previous title's reward items before the new ones are spawned.
            Destroy(child.gameObject);
        }

        switch (carnivalTitle)
        {
            #region 11
            // Level rows leave unmet entries in Btn_No_touch, with no go-to button. Most other
            // single-value titles use Btn_Go_To.
            case CarnivalTitleType.CarnivalTitle_RoleLevel:
                CarnivalRoleLevelResponse carnivalRoleLevelResponse = Serializer.Deserialize<CarnivalRoleLevelResponse>(st1);
                Config_Carnival_All_Pool config_carnival_role_level_Pool = GameMain.Instance.staticDataPool.config_carnival_role_level_Pool;
                
                // role_lv is the single progress value compared against each row's condition1.
                // has_reward is the claimed bitmask.
                addRewardItemOneCondition(config_carnival_role_level_Pool, carnivalRoleLevelResponse.role_lv, carnivalRoleLevelResponse.has_reward,
                    ActCarnivalRewardItem.BtnState.Btn_No_touch);

                break;
            #endregion
            #region 12
            case CarnivalTitleType.CarnivalTitle_EctypePass:
                CarnivalEctypePassResponse carnivalEctypePassResponse = Serializer.Deserialize<CarnivalEctypePassResponse>(st1);
                Config_Carnival_All_Pool config_carnival_ectype_pass_Pool = GameMain.Instance.staticDataPool.config_carnival_ectype_pass_Pool;
                // The copy rows are matched by copy id against ectype_pass_lst; see
                // addRewardItemOneConditionEctype.
                addRewardItemOneConditionEctype(config_carnival_ectype_pass_Pool, carnivalEctypePassResponse.ectype_pass_lst, 
                    carnivalEctypePassResponse.has_reward, ActCarnivalRewardItem.BtnState.Btn_Go_To);

                break;
            #endregion
            #region 13
            case CarnivalTitleType.CarnivalTitle_HardEctypePass:
                CarnivalHardEctypePassResponse carnivalHardEctypePassResponse = Serializer.Deserialize<CarnivalHardEctypePassResponse>(st1);
                // Same handling as normal copies, but with the hard-copy config pool.
                Config_Carnival_All_Pool config_carnival_hard_ectype_pass_Pool = GameMain.Instance.staticDataPool.config_carnival_ectype_hard_pass_Pool;
                addRewardItemOneConditionEctype(config_carnival_hard_ectype_pass_Pool, carnivalHardEctypePassResponse.ectype_pass_lst,
                    carnivalHardEctypePassResponse.has_reward, ActCarnivalRewardItem.BtnState.Btn_Go_To);

                break;
            #endregion
            #region 21
            case CarnivalTitleType.CarnivalTitle_SoulSkillUnlock:
                // Needs per-unlock-count matching, so it goes through a dedicated helper instead
                // of addRewardItemOneCondition.
                addRewardItemSoulSkillUnlock(arg);

                break;
            #endregion
            #region 22
            case CarnivalTitleType.CarnivalTitle_SoulSkillUp:
                CarnivalSoulSkillUpResponse carnivalSoulSkillUpResponse = Serializer.Deserialize<CarnivalSoulSkillUpResponse>(st1);
                Config_Carnival_All_Pool config_carnival_soul_skill_up_num_Pool = GameMain.Instance.staticDataPool.config_carnival_soul_skill_up_num_Pool;
                // The number of skill upgrades is the single progress value.
                addRewardItemOneCondition(config_carnival_soul_skill_up_num_Pool, carnivalSoulSkillUpResponse.soul_skill_up_num, 
                    carnivalSoulSkillUpResponse.has_reward, ActCarnivalRewardItem.BtnState.Btn_Go_To);

                break;
            #endregion
            #region 23
            case CarnivalTitleType.CarnivalTitle_SoulQuality:
                // Needs per-quality matching, so it uses a dedicated helper.
                addRewardItemSoulQuality(arg);

                break;
            #endregion
            #region CarnivalTitle_EquipQuality
            case CarnivalTitleType.CarnivalTitle_EquipQuality:
                // Per-quality equipment counts, with unmet rows shown as Btn_No_touch.
                addRewardItemEquipQuality(arg);

                break;
            #endregion
            #region CarnivalTitle_EquipStrength
            case CarnivalTitleType.CarnivalTitle_EquipStrength:

                // Per-quality strengthen counts, with unmet rows shown as Btn_Go_To.
                addRewardItemEquipStrength(arg);
                break;
            #endregion
            #region CarnivalTitle_GetStrengthMaterial
            case CarnivalTitleType.CarnivalTitle_GetStrengthMaterial:

                // Matched per material id; see addRewardItemGetStrengthMaterial.
                addRewardItemGetStrengthMaterial(arg);

                break;
            #endregion
            #region CarnivalTitle_ArenaAtkNum
            //竞技场挑战
            case CarnivalTitleType.CarnivalTitle_ArenaAtkNum:
                CarnivalArenaAtkNumResponse carnivalArenaAtkNumResponse = Serializer.Deserialize<CarnivalArenaAtkNumResponse>(st1);
                Config_Carnival_All_Pool config_carnival_arena_atk_num_pool = GameMain.Instance.staticDataPool.config_carnival_arena_atk_num_pool;
                addRewardItemOneCondition(config_carnival_arena_atk_num_pool, carnivalArenaAtkNumResponse.num, carnivalArenaAtkNumResponse.has_reward,
                    ActCarnivalRewardItem.BtnState.Btn_Go_To);

                break;
            #endregion
            #region CarnivalTitle_ArenaWinNum
            //竞技场获胜
            case CarnivalTitleType.CarnivalTitle_ArenaWinNum:
                CarnivalArenaWinNumResponse carnivalArenaWinNumResponse = Serializer.Deserialize<CarnivalArenaWinNumResponse>(st1);
                Config_Carnival_All_Pool config_carnival_arena_win_num_Pool = GameMain.Instance.staticDataPool.config_carnival_arena_win_num_Pool;
                addRewardItemOneCondition(config_carnival_arena_win_num_Pool, carnivalArenaWinNumResponse.num, carnivalArenaWinNumResponse.has_reward,
                    ActCarnivalRewardItem.BtnState.Btn_Go_To);

                break;
            #endregion
            #region CarnivalTitle_ArenaTopRank
            //竞技场最高排名
            case CarnivalTitleType.CarnivalTitle_ArenaTopRank:
                CarnivalArenaTopRankResponse carnivalArenaTopRankResponse = Serializer.Deserialize<CarnivalArenaTopRankResponse>(st1);
                Config_Carnival_All_Pool config_carnival_arena_top_rank_Pool = GameMain.Instance.staticDataPool.config_carnival_arena_top_rank_Pool;
                // Passing the type switches the comparison so that a smaller rank number counts as
                // met.
                addRewardItemOneCondition(config_carnival_arena_top_rank_Pool, carnivalArenaTopRankResponse.rank, 
                    carnivalArenaTopRankResponse.has_reward, ActCarnivalRewardItem.BtnState.Btn_Go_To, CarnivalTitleType.CarnivalTitle_ArenaTopRank);
                this.reward_grid.repositionNow = true;
                break;
            #endregion
            #region CarnivalTitle_TowerWin
            //爬塔获胜
            case CarnivalTitleType.CarnivalTitle_TowerWin:
                CarnivalTowerWinResponse carnivalTowerWinResponse = Serializer.Deserialize<CarnivalTowerWinResponse>(st1);
                Config_Carnival_All_Pool config_carnival_tower_win_Pool = GameMain.Instance.staticDataPool.config_carnival_tower_win_Pool;
                addRewardItemOneCondition(config_carnival_tower_win_Pool, carnivalTowerWinResponse.num, carnivalTowerWinResponse.has_reward, 
                    ActCarnivalRewardItem.BtnState.Btn_Go_To);

                break;
            #endregion
            #region CarnivalTitle_Expedition
            //远征购买
            case CarnivalTitleType.CarnivalTitle_Expedition:
                CarnivalExpeditionResponse carnivalExpeditionResponse = Serializer.Deserialize<CarnivalExpeditionResponse>(st1);
                Config_Carnival_All_Pool config_carnival_expedition_Pool = GameMain.Instance.staticDataPool.config_carnival_expedition_Pool;
                addRewardItemOneCondition(config_carnival_expedition_Pool, carnivalExpeditionResponse.num, carnivalExpeditionResponse.has_reward,
                    ActCarnivalRewardItem.BtnState.Btn_Go_To);

                break;
            #endregion
            #region CarnivalTitle_ForcesWarWin
            case CarnivalTitleType.CarnivalTitle_ForcesWarWin:
                CarnivalForcesWarWinResponse carnivalForcesWarWinResponse = Serializer.Deserialize<CarnivalForcesWarWinResponse>(st1);
                Config_Carnival_All_Pool config_carnival_forces_war_win_Pool = GameMain.Instance.staticDataPool.config_carnival_forces_war_win_Pool;
                addRewardItemOneCondition(config_carnival_forces_war_win_Pool, carnivalForcesWarWinResponse.num, 
                    carnivalForcesWarWinResponse.has_reward, ActCarnivalRewardItem.BtnState.Btn_Go_To);
                break;
            #endregion
            // An unrecognised title code spawns nothing, which leaves the grid empty.
            default:
                break;
        }
        // Lays out the spawned items and scrolls the view back to its start for the new list.
        this.reward_grid.repositionNow = true;
        this.scrollView.ResetPosition();
    }

    /// <summary>
    /// Parses its own stream from arg. Each config row takes exactly one of three paths. If its bit
    /// in has_reward is set, it goes to the claimed list. If the material entry whose id equals
    /// condition1 has num &gt;= condition2, it is spawned at once as Btn_get. If the entry is below
    /// the target, it goes to the go list. A row with no matching entry is not displayed.
    /// </summary>
    private void addRewardItemGetStrengthMaterial(object arg)
    {
        byte[] bytArg = (byte[])arg;
        Stream st1 = new MemoryStream(bytArg);
        CarnivalGetStrengthMaterialResponse carnivalGetStrengthMaterialResponse = Serializer.Deserialize<CarnivalGetStrengthMaterialResponse>(st1);
        Config_Carnival_All_Pool config_carnival_get_strength_material_Pool = GameMain.Instance.staticDataPool.config_carnival_get_strength_material_Pool;
        List<Cfg_Carnival_All> getList = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> goList = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> noTouchList = new List<Cfg_Carnival_All>();
        
        for (int i = 0; i < config_carnival_get_strength_material_Pool._datapool.Count; i++)
        {
            Cfg_Carnival_All getStrengthMaterial = config_carnival_get_strength_material_Pool._datapool[i];
            // Bit id of has_reward marks a claimed row. For example, id 3 tests mask 8, so
            // has_reward 0b1010 marks it as claimed.
            bool canGetReward = (carnivalGetStrengthMaterialResponse.has_reward & (1 << getStrengthMaterial.id)) == 0;

            if (canGetReward)
            {
                for (int j = 0; j < carnivalGetStrengthMaterialResponse.material_num.Count; j++)
                {
                    MaterialNum materialNum = carnivalGetStrengthMaterialResponse.material_num[j];
                    if (materialNum.id == getStrengthMaterial.condition1)
                    {
                        //可以领取
                        if (materialNum.num < getStrengthMaterial.condition2)
                        {
                            goList.Add(getStrengthMaterial);
                        }
                        else
                        {
                            getList.Add(getStrengthMaterial);
                            // Met rows are spawned immediately, so they are requested ahead of the
                            // go and claimed rows. The item receives the current count and the
                            // material id.
                            addOneNewRewardItem(getStrengthMaterial.id, materialNum.num, (int)materialNum.id, 
                                ActCarnivalRewardItem.BtnState.Btn_get);
                            // Stops scanning materials once this row has been spawned.
                            break;
                        }
                    }
                }
            }
            else
            {
                noTouchList.Add(getStrengthMaterial);
            }

        }
        // Unmet rows are shown with the player's current count. Values stay 0 when no matching
        // material entry exists.
        for (int i = 0; i < goList.Count; i++)
        {
            int modelNum = 0;
            int modelId  = 0;
            Cfg_Carnival_All config_go_list = goList[i];
            for (int j = 0; j < carnivalGetStrengthMaterialResponse.material_num.Count; j++)
            {
                MaterialNum materialNum = carnivalGetStrengthMaterialResponse.material_num[j];
                if (materialNum.id == config_go_list.condition1)
                {
                    //参数1
                    modelNum = materialNum.num;
                    modelId  = (int)materialNum.id;
                    break;
                }
            }
            addOneNewRewardItem(goList[i].id, modelNum, modelId, ActCarnivalRewardItem.BtnState.Btn_Go_To);
        }

        // Claimed rows are looked up the same way, so they can show the final count next to
        // Btn_get_finish.
        for (int i = 0; i < noTouchList.Count; i++)
        {
            int modelNum = 0;
            int modelId  = 0;
            Cfg_Carnival_All config_noTouch_list = noTouchList[i];
            for (int j = 0; j < carnivalGetStrengthMaterialResponse.material_num.Count; j++)
            {
                MaterialNum materialNum = carnivalGetStrengthMaterialResponse.material_num[j];
                if (materialNum.id == config_noTouch_list.condition1)
                {
                    //参数1
                    modelNum = materialNum.num;
                    modelId  = (int)materialNum.id;
                    break;
                }
            }
            //显示 已领取
            addOneNewRewardItem(noTouchList[i].id, modelNum, modelId, ActCarnivalRewardItem.BtnState.Btn_get_finish);
        }
        // Requests a layout pass; OnResponseCarnivalResponse requests another after the switch.
        this.reward_grid.repositionNow = true;
    }

    /// <summary>
    /// Same three-way grouping as the strength-material helper. Rows are matched on equip_strength
    /// quality == condition2, and met when strength_num &gt;= condition1. For example, condition1 5
    /// with strength_num 3 is unmet and shown as Btn_Go_To.
    /// </summary>
    private void addRewardItemEquipStrength(object arg)
    {
        byte[] bytArg = (byte[])arg;
        Stream st1 = new MemoryStream(bytArg);
        CarnivalEquipStrengthResponse carnivalEquipStrengthResponse = Serializer.Deserialize<CarnivalEquipStrengthResponse>(st1);
        Config_Carnival_All_Pool config_carnival_equip_quality_strength_num_Pool = GameMain.Instance.staticDataPool.config_carnival_equip_quality_strength_num_Pool;
        List<Cfg_Carnival_All> getList = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> goList = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> noTouchList = new List<Cfg_Carnival_All>();

        for (int i = 0; i < config_carnival_equip_quality_strength_num_Pool._datapool.Count; i++)
        {
            Cfg_Carnival_All configEquipStrength = config_carnival_equip_quality_strength_num_Pool._datapool[i];
            bool canGetReward = (carnivalEquipStrengthResponse.has_reward & (1 << configEquipStrength.id)) == 0;

            if (canGetReward)
            {
                for (int j = 0; j < carnivalEquipStrengthResponse.equip_strength.Count; j++)
                {
                    EquipStrength equipStrength = carnivalEquipStrengthResponse.equip_strength[j];
                    if (equipStrength.quality == configEquipStrength.condition2)
                    {
                        //可以领取
                        if (equipStrength.strength_num < configEquipStrength.condition1)
                        {
                            goList.Add(configEquipStrength);
                        }
                        else
                        {
                            getList.Add(configEquipStrength);
                            // Passes the strengthen count and quality to the item as its two
                            // condition values.
                            addOneNewRewardItem(configEquipStrength.id, equipStrength.strength_num, equipStrength.quality, 
                                ActCarnivalRewardItem.BtnState.Btn_get);
                            break;
                        }
                    }
                }
            }
            else
            {
                noTouchList.Add(configEquipStrength);
            }

        }
        for (int i = 0; i < goList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality = 0;
            // Reuses the matching quality entry's count for display. Both values stay 0 when the
            // quality is absent.
            Cfg_Carnival_All config_go_list = goList[i];
            for (int j = 0; j < carnivalEquipStrengthResponse.equip_strength.Count; j++)
            {
                EquipStrength equipStrength = carnivalEquipStrengthResponse.equip_strength[j];
                if (equipStrength.quality == config_go_list.condition2)
                {
                    //强化次数
                    modelNum = equipStrength.strength_num;
                    modelQuality = equipStrength.quality;
                    break;
                }
            }
            addOneNewRewardItem(goList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_Go_To);
        }
        for (int i = 0; i < noTouchList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality = 0;
            // Claimed rows show the same count and quality lookup with Btn_get_finish.
            Cfg_Carnival_All config_noTouch_list = noTouchList[i];
            for (int j = 0; j < carnivalEquipStrengthResponse.equip_strength.Count; j++)
            {
                EquipStrength equipStrength = carnivalEquipStrengthResponse.equip_strength[j];
                if (equipStrength.quality == config_noTouch_list.condition2)
                {
                    //强化次数
                    modelNum = equipStrength.strength_num;
                    modelQuality = equipStrength.quality;
                    break;
                }
            }
            //显示 已领取
            addOneNewRewardItem(noTouchList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_get_finish);
        }
        this.reward_grid.repositionNow = true;
    }

    /// <summary>
    /// Matches equip_quality entries on quality == condition2, and a row is met when equip_num
    /// &gt;= condition1. Unmet rows use Btn_No_touch rather than Btn_Go_To.
    /// </summary>
    private void addRewardItemEquipQuality(object arg)
    {
        byte[] bytArg = (byte[])arg;
        Stream st1 = new MemoryStream(bytArg);
        CarnivalEquipQualityResponse carnivalEquipQualityResponse = Serializer.Deserialize<CarnivalEquipQualityResponse>(st1);
        Config_Carnival_All_Pool config_carnival_equip_quality_num_Pool = GameMain.Instance.staticDataPool.config_carnival_equip_quality_num_Pool;
        List<Cfg_Carnival_All> getList      = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> goList       = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> noTouchList  = new List<Cfg_Carnival_All>();
        
        for (int i = 0; i < config_carnival_equip_quality_num_Pool._datapool.Count; i++)
        {
            Cfg_Carnival_All configConfigEquipQualityNum = config_carnival_equip_quality_num_Pool._datapool[i];
            // The claimed bit is tested before any progress check, so a claimed row always shows
            // as finished.
            bool canGetReward = (carnivalEquipQualityResponse.has_reward & (1 << configConfigEquipQualityNum.id)) == 0;

            if (canGetReward)
            {
                for (int j = 0; j < carnivalEquipQualityResponse.equip_quality.Count; j++)
                {
                    EquipQuality equipQuality = carnivalEquipQualityResponse.equip_quality[j];
                    if (equipQuality.quality == configConfigEquipQualityNum.condition2)
                    {
                        //可以领取
                        if (equipQuality.equip_num < configConfigEquipQualityNum.condition1)
                        {
                            goList.Add(configConfigEquipQualityNum);
                        }
                        else
                        {
                            getList.Add(configConfigEquipQualityNum);
                            // Met rows are spawned immediately with the bought count and quality.
                            addOneNewRewardItem(configConfigEquipQualityNum.id, equipQuality.equip_num, equipQuality.quality, 
                                ActCarnivalRewardItem.BtnState.Btn_get);
                            break;
                        }
                    }
                }
            }
            else
            {
                noTouchList.Add(configConfigEquipQualityNum);
            }

        }
        for (int i = 0; i < goList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality =  0;
            Cfg_Carnival_All config_go_list = goList[i];
            for (int j = 0; j < carnivalEquipQualityResponse.equip_quality.Count; j++)
            {
                EquipQuality equipQuality = carnivalEquipQualityResponse.equip_quality[j];
                if (equipQuality.quality == config_go_list.condition2)
                {
                    //已购买装备数量
                    modelNum = equipQuality.equip_num;
                    modelQuality = equipQuality.quality;
                    break;
                }
            }
            // Unmet equipment rows get no go-to button.
            addOneNewRewardItem(goList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_No_touch);
        }
        for (int i = 0; i < noTouchList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality = 0;
            Cfg_Carnival_All config_noTouch_list = noTouchList[i];
            for (int j = 0; j < carnivalEquipQualityResponse.equip_quality.Count; j++)
            {
                EquipQuality equipQuality = carnivalEquipQualityResponse.equip_quality[j];
                if (equipQuality.quality == config_noTouch_list.condition2)
                {
                    //已购买装备数量
                    modelNum = equipQuality.equip_num;
                    modelQuality = equipQuality.quality;
                    break;
                }
            }
            //显示 已领取
            addOneNewRewardItem(noTouchList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_get_finish);
        }
        this.reward_grid.repositionNow = true;
    }

    /// <summary>
    /// Matches soul_quality entries on quality == condition2, and a row is met when soul_num &gt;=
    /// condition1. Unmet rows are shown as Btn_No_touch.
    /// </summary>
    private void addRewardItemSoulQuality(object arg)
    {
        byte[] bytArg = (byte[])arg;
        Stream st1 = new MemoryStream(bytArg);
        CarnivalSoulQualityResponse carnivalSoulQualityResponse = Serializer.Deserialize<CarnivalSoulQualityResponse>(st1);
        Config_Carnival_All_Pool config_carnival_soul_quality_num_Pool = GameMain.Instance.staticDataPool.config_carnival_soul_quality_num_Pool;
        List<Cfg_Carnival_All> getList      = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> goList       = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> noTouchList  = new List<Cfg_Carnival_All>();

        for (int i = 0; i < config_carnival_soul_quality_num_Pool._datapool.Count; i++)
        {
            Cfg_Carnival_All configConfigEquipQualityNum = config_carnival_soul_quality_num_Pool._datapool[i];
            // The claimed bitmask test is shared with all the other row helpers.
            bool canGetReward = (carnivalSoulQualityResponse.has_reward & (1 << configConfigEquipQualityNum.id)) == 0;

            if (canGetReward)
            {
                for (int j = 0; j < carnivalSoulQualityResponse.soul_quality.Count; j++)
                {
                    SoulQuality soulQuality = carnivalSoulQualityResponse.soul_quality[j];
                    if (soulQuality.quality == configConfigEquipQualityNum.condition2)
                    {
                        //可以领取
                        if (soulQuality.soul_num < configConfigEquipQualityNum.condition1)
                        {
                            goList.Add(configConfigEquipQualityNum);
                        }
                        else
                        {
                            getList.Add(configConfigEquipQualityNum);
                            // Met rows are spawned at once with soul_num and quality.
                            addOneNewRewardItem(configConfigEquipQualityNum.id, soulQuality.soul_num, soulQuality.quality, 
                                ActCarnivalRewardItem.BtnState.Btn_get);
                            break;
                        }
                    }
                }
            }
            else
            {
                noTouchList.Add(configConfigEquipQualityNum);
            }

        }

        // Unmet rows: the soul count for the matching quality, or 0 when that quality is missing.
        for (int i = 0; i < goList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality = 0;
            Cfg_Carnival_All config_go_list = goList[i];
            for (int j = 0; j < carnivalSoulQualityResponse.soul_quality.Count; j++)
            {
                SoulQuality soulQuality = carnivalSoulQualityResponse.soul_quality[j];
                if (soulQuality.quality == config_go_list.condition2)
                {
                    //参数1
                    modelNum = soulQuality.soul_num;
                    modelQuality = soulQuality.quality;
                    break;
                }
            }
            addOneNewRewardItem(goList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_No_touch);
        }
        
        // Claimed rows are spawned last with Btn_get_finish.
        for (int i = 0; i < noTouchList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality = 0;
            Cfg_Carnival_All config_noTouch_list = noTouchList[i];
            for (int j = 0; j < carnivalSoulQualityResponse.soul_quality.Count; j++)
            {
                SoulQuality soulQuality = carnivalSoulQualityResponse.soul_quality[j];
                if (soulQuality.quality == config_noTouch_list.condition2)
                {
                    //参数1
                    modelNum = soulQuality.soul_num;
                    modelQuality = soulQuality.quality;
                    break;
                }
            }
            //显示 已领取
            addOneNewRewardItem(noTouchList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_get_finish);
        }
        this.reward_grid.repositionNow = true;
    }

    /// <summary>
    /// Matches soul_skill_unlock entries on unlock_num == condition2, and a row is met when
    /// soul_num &gt;= condition1. Unmet rows use Btn_Go_To.
    /// </summary>
    private void addRewardItemSoulSkillUnlock(object arg)
    {
        byte[] bytArg = (byte[])arg;
        Stream st1 = new MemoryStream(bytArg);
        CarnivalSoulSkillUnlockResponse carnivalSoulSkillUnlockResponse = Serializer.Deserialize<CarnivalSoulSkillUnlockResponse>(st1);
        Config_Carnival_All_Pool config_carnival_soul_skill_unlock_Pool = GameMain.Instance.staticDataPool.config_carnival_soul_skill_unlock_Pool;
        List<Cfg_Carnival_All> getList      = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> goList       = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> noTouchList  = new List<Cfg_Carnival_All>();

        for (int i = 0; i < config_carnival_soul_skill_unlock_Pool._datapool.Count; i++)
        {
            Cfg_Carnival_All configConfigEquipQualityNum = config_carnival_soul_skill_unlock_Pool._datapool[i];
            bool canGetReward = (carnivalSoulSkillUnlockResponse.has_reward & (1 << configConfigEquipQualityNum.id)) == 0;

            if (canGetReward)
            {
                for (int j = 0; j < carnivalSoulSkillUnlockResponse.soul_skill_unlock.Count; j++)
                {
                    SoulSkillUnlock soulSkillUnlock = carnivalSoulSkillUnlockResponse.soul_skill_unlock[j];
                    // condition2 here is an unlock count rather than a quality, but it fills the
                    // same slot in the item.
                    if (soulSkillUnlock.unlock_num == configConfigEquipQualityNum.condition2)
                    {
                        //可以领取
                        if (soulSkillUnlock.soul_num < configConfigEquipQualityNum.condition1)
                        {
                            goList.Add(configConfigEquipQualityNum);
                        }
                        else
                        {
                            getList.Add(configConfigEquipQualityNum);
                            // Passes soul_num and unlock_num as the item's two condition values.
                            addOneNewRewardItem(configConfigEquipQualityNum.id, soulSkillUnlock.soul_num, soulSkillUnlock.unlock_num, 
                                ActCarnivalRewardItem.BtnState.Btn_get);
                            break;
                        }
                    }
                }
            }
            else
            {
                noTouchList.Add(configConfigEquipQualityNum);
            }

        }
        // Unmet rows get the matching entry's values, or 0 and 0 when there is no match.
        for (int i = 0; i < goList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality = 0;
            Cfg_Carnival_All config_go_list = goList[i];
            for (int j = 0; j < carnivalSoulSkillUnlockResponse.soul_skill_unlock.Count; j++)
            {
                SoulSkillUnlock soulSkillUnlock = carnivalSoulSkillUnlockResponse.soul_skill_unlock[j];
                if (soulSkillUnlock.unlock_num == config_go_list.condition2)
                {
                    modelNum = soulSkillUnlock.soul_num;
                    modelQuality = soulSkillUnlock.unlock_num;
                    break;
                }
            }
            addOneNewRewardItem(goList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_Go_To);
        }
        // Claimed rows are shown as Btn_get_finish with the same lookup.
        for (int i = 0; i < noTouchList.Count; i++)
        {
            int modelNum = 0;
            int modelQuality = 0;
            Cfg_Carnival_All config_noTouch_list = noTouchList[i];
            for (int j = 0; j < carnivalSoulSkillUnlockResponse.soul_skill_unlock.Count; j++)
            {
                SoulSkillUnlock soulSkillUnlock = carnivalSoulSkillUnlockResponse.soul_skill_unlock[j];
                if (soulSkillUnlock.unlock_num == config_noTouch_list.condition2)
                {
                    modelNum = soulSkillUnlock.soul_num;
                    modelQuality = soulSkillUnlock.unlock_num;
                    break;
                }
            }
            //显示 已领取
            addOneNewRewardItem(noTouchList[i].id, modelNum, modelQuality, ActCarnivalRewardItem.BtnState.Btn_get_finish);
        }
        this.reward_grid.repositionNow = true;
    }



    #region --条目填充逻辑方法--  
    /// <summary>
    /// condition1 is a copy id looked up in res_parameter1, and res_parameter2 is the claimed
    /// bitmask. Unclaimed rows whose copy has can_reward 0 go to the go list. Any other can_reward
    /// value spawns the row at once as Btn_get. Rows whose copy id is missing are not shown.
    /// </summary>
    private void addRewardItemOneConditionEctype(Config_Carnival_All_Pool config_carnival_All_Pool, List<EctypePass> res_parameter1, int res_parameter2,
        ActCarnivalRewardItem.BtnState btnStateNoTouch)
    {
        List<Cfg_Carnival_All> getList    = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> goList     = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> noTouchList = new List<Cfg_Carnival_All>();

        for (int i = 0; i < config_carnival_All_Pool._datapool.Count; i++)
        {
            Cfg_Carnival_All config_carnival_All = config_carnival_All_Pool._datapool[i];
            // Bit config id of the mask means the row is already claimed.
            bool canGetReward = (res_parameter2 & (1 << config_carnival_All.id)) == 0;

            if (canGetReward)
            {
                for (int j = 0; j < res_parameter1.Count; j++)
                {
                    EctypePass ectypePass = res_parameter1[j];
                    if (ectypePass.ectype_id == config_carnival_All.condition1)
                    {
                        //0.等待开启; 1.可领取; 2.已领取
                        if (ectypePass.can_reward == 0)
                        {
                            goList.Add(config_carnival_All);
                        }
                        else
                        {
                            getList.Add(config_carnival_All);
                            // The item receives the copy id and can_reward as its two condition
                            // values.
                            addOneNewRewardItem(config_carnival_All.id, ectypePass.ectype_id, ectypePass.can_reward, 
                                ActCarnivalRewardItem.BtnState.Btn_get);
                        }
                        // Stops at the first entry whose copy id matches, whether or not the row
                        // was met.
                        break;
                    }
                }
            }
            else
            {
                noTouchList.Add(config_carnival_All);
            }
        }

        for (int i = 0; i < goList.Count; i++)
        {
            int modelNum =0 ;
            int modelQuolity = 0;
            Cfg_Carnival_All config_list = goList[i];
            for (int j = 0; j < res_parameter1.Count; j++)
            {
                EctypePass ectypePass = res_parameter1[j];
                if (ectypePass.ectype_id == config_list.condition1)
                {
                    modelNum = ectypePass.ectype_id;
                    modelQuolity = ectypePass.can_reward;
                    break;
                }
            }
            //显示 去挑战
            addOneNewRewardItem(goList[i].id, modelNum, modelQuolity, btnStateNoTouch);
        }
        
        for (int i = 0; i < noTouchList.Count; i++)
        {
            int modelNum = 0;
            int modelQuolity = 0;
            Cfg_Carnival_All config_list = noTouchList[i];
            for (int j = 0; j < res_parameter1.Count; j++)
            {
                EctypePass ectypePass = res_parameter1[j];
                if (ectypePass.ectype_id == config_list.condition1)
                {
                    modelNum = ectypePass.ectype_id;
                    modelQuolity = ectypePass.can_reward;
                    break;
                }
            }
            //显示 已领取
            addOneNewRewardItem(noTouchList[i].id, modelNum, modelQuolity, ActCarnivalRewardItem.BtnState.Btn_get_finish);
        }
        // Lays out immediately. The caller also sets repositionNow afterwards.
        this.reward_grid.Reposition();
    }
    /// <summary>
    /// 初始化内容条目 参数有 1
    /// </summary>
    /// <param name="res_parameter1">奖励参数1</param>
    /// <param name="res_parameter2">是否领取过（能否领取），用二进制位数来判断 »</param>
    private void addRewardItemOneCondition(Config_Carnival_All_Pool config_carnival_All_Pool, int res_parameter1, int res_parameter2,
        ActCarnivalRewardItem.BtnState btnStateNoTouch, CarnivalTitleType type = CarnivalTitleType.CarnivalTitle_NoType)
    {
        List<Cfg_Carnival_All> getList    = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> goList     = new List<Cfg_Carnival_All>();
        List<Cfg_Carnival_All> noTouchList = new List<Cfg_Carnival_All>();

        for (int i = 0; i < config_carnival_All_Pool._datapool.Count; i++)
        {
            Cfg_Carnival_All config_carnival_All = config_carnival_All_Pool._datapool[i];
            // Row ids are bit positions in an int. C# masks the shift count to five bits, so an id
            // of 32 would test bit 0.
            bool canGetReward = (res_parameter2 & (1 << config_carnival_All.id)) == 0;

            if (canGetReward)
            {
                if (type == CarnivalTitleType.CarnivalTitle_ArenaTopRank)
                {
                    // A lower rank number is better. Rank r is met when 0 < r <= condition1, and a
                    // rank of 0 or less counts as unranked. For example, condition1 100 is met by
                    // rank 57, but not by rank 120 or rank 0.
                    if (res_parameter1 > config_carnival_All.condition1 || res_parameter1 <= 0)
                    {
                        goList.Add(config_carnival_All);
                    }
                    else
                    {
                        getList.Add(config_carnival_All);
                        addOneNewRewardItem(config_carnival_All.id, res_parameter1, 0, ActCarnivalRewardItem.BtnState.Btn_get);
                    }
                }
                else if (res_parameter1 < config_carnival_All.condition1)
                {
                    goList.Add(config_carnival_All);
                }
                else
                {
                    getList.Add(config_carnival_All);
                    addOneNewRewardItem(config_carnival_All.id, res_parameter1, 0, ActCarnivalRewardItem.BtnState.Btn_get);
                }
            }
            else
            {
                noTouchList.Add(config_carnival_All);
            }
        }
        for (int i = 0; i < goList.Count; i++)
        {
            //显示 去挑战
            addOneNewRewardItem(goList[i].id, res_parameter1, 0, btnStateNoTouch);
        }
        for (int i = 0; i < noTouchList.Count; i++)
        {
            //显示 已领取
            addOneNewRewardItem(noTouchList[i].id, res_parameter1, 0, ActCarnivalRewardItem.BtnState.Btn_get_finish);
        }
        // Immediate layout, in addition to the caller's deferred repositionNow.
        this.reward_grid.Reposition();
    }
    
    /// <summary>
    /// Spawns one reward item. The info carries this panel, the current carnivalTitle, the config
    /// row id as tableIndex, and the two display values. carnivalTitle is read at call time, so it
    /// must already match the reply being shown.
    /// </summary>
    private void addOneNewRewardItem(int itemId, int condition1, int condition2 , ActCarnivalRewardItem.BtnState btnState)
    {
        // The spawn helper takes a list; each call here wraps exactly one info object.
        ArrayList arr = new ArrayList();
        arr.Add(new ActCarnivalRewardItemInfo()
            {
                actCarnivalParent   = this,
                carnivalTitleType   = carnivalTitle,
                btnState            = btnState,
                tableIndex          = itemId,
                condition1         = condition1,
                condition2        = condition2,
            });
        string tmpStr = UI.DragItem.carnivalRewardItem;

        // Runs on GameMain's instance, so the spawn coroutine is not tied to this component. Each
        // call spawns separately, and the order items appear in follows the order of these calls.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(reward_grid, arr, tmpStr, 1f, null, null, true));
    }
    #endregion



}
