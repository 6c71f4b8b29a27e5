/*
 * Drives the legion war main screen. Start wires the enemy ships and the rule button, shows the
 * win-streak panel, hides this panel and requests main data. UpdateMainDate copies the manager's
 * mainData onto countdowns, scores, rank hints, the score slider and the ships, then reactivates
 * the panel. Because Update only runs while the object is active, the 10-second re-request loop
 * runs only while the screen is shown. Clicking an enemy ship checks its dependency ships before
 * it sends an attack target, and the rank reward list is rebuilt per level from static config.
 */
using UnityEngine;
using CyraNia.Resource;
using JNDebugger;

public class MilitaryMainPanel : MonoBehaviour
{
    /// <summary>
    /// 排行榜 
    /// </summary>
    public GameObject goRankingList;
    //军团战宝箱预览
    public GameObject goMilitaryOrder;
    public GameObject goMilitaryOrder3;
    /// <summary>
    /// 活动剩余时间
    /// </summary>
    public TimeWarch labMilitaryCountDownTime;
    /// <summary>
    /// 双倍剩余时间
    /// </summary>
    public TimeWarch labDoubleCountDownTime;
    /// <summary>
    /// 奖励剩余时间
    /// </summary>
    public TimeWarch labAwardTime;

    [Header("我方主舰")]
    public GameObject myMainShip;
    [Header("敌方主舰")]
    public GameObject enemyMainShip;
    /// 赛事结算界面
    public GameObject goMilitaryClose;
    /// 赛事预览界面
    public GameObject goMilitaryAccount;
    /// 连胜界面
    public GameObject militaryRankWinPanel;

    /// <summary>
    /// 赛事结算剩余时间
    /// 赛事预览剩余时间//进入下一轮的时间
    /// </summary>
    public UILabel labMilitaryClose;
    /// 排行榜
    public UIGrid gridMilitaryRank;
    /// <summary>
    /// 活动时间
    /// </summary>
    public UILabel labActivityTime;
    /// <summary>
    /// 截止时间
    /// </summary>
    public UILabel labDayFinish;
    public GameObject[] arrMilitary;
    /// <summary>
    /// 连胜次数
    /// </summary>
    public UILabel labComboWin;
    /// <summary>
    /// 军团总积分
    /// </summary>
    public UILabel labScore;
    /// <summary>
    /// 军团排名
    /// </summary>
    public UILabel labScoreRank;
    /// <summary>
    /// 下一名次排名
    /// </summary>
    public UILabel labNextRank;
    /// <summary>
    /// 下一名次需要分数
    /// </summary>
    public UILabel labNextRankScore;
    /// <summary>
    /// Slots 0 to 3 take team_x_ships[0..3] in this order; the main ship uses index ShipNum.
    /// </summary>
    [Header("我方舰群 1-4注意顺序")]
    public GameObject[] myShip = new GameObject[4];
    [Header("敌方舰群 1-4注意顺序")]
    public GameObject[] enemyShip = new GameObject[4];

    /// 总体说明
    public UILabel labExplain;
    /// 我的军校
    public UILabel labLeftName;
    /// 敌方军团
    public UILabel labRightName;
    public UILabel labLeftScore;
    public UILabel labRightScore;
    /// 分数斜度条
    public UISlider sliderScore;
    /// 战斗模式
    public GameObject goMilitaryIcon1;
    //战斗规则
    public GameObject goMilitaryIcon3;
    //战斗规则按钮
    public GameObject goMilitaryRuleBtn;

    private MilitaryManager myMilitaryManager;
    /// <summary>
    /// Seconds left until the next main-data request; the first request from Update comes 10 s
    /// after the panel becomes active.
    /// </summary>
    float UpdateTime = 10f;
    /// <summary>
    /// Escort ships per side. The team ship arrays keep escorts at 0 to 3 and the main ship at
    /// index 4, so they need at least five entries.
    /// </summary>
    const int ShipNum = 4;
    const float cnUptateTime = 10.0f;
    /// <summary>
    /// Public strings that UpdateMainDate copies onto the activity and deadline labels unchanged.
    /// </summary>
    public string strActivityTime;
    public string strDayFinish;
    public UILabel labCurrRank;
    public GameObject gridRankRewardLevelBtn;
    public  UIScrollView scrollviewRankReward;
    /// <summary>
    /// The scroll view's starting position and clip offset, saved in Awake and restored each time a
    /// rank reward list is built so it opens at the top.
    /// </summary>
    Vector3 v3ScollViewRankRewardTransformDefault = Vector3.zero;
    Vector2 v2ScollViewRankRewardOffsetDefault = Vector2.zero;

    void Awake()
    {
        myMilitaryManager = DataPool.Instance.mMilitaryManager;
        v3ScollViewRankRewardTransformDefault = scrollviewRankReward.transform.localPosition;
        UIPanel scrollviewRankRewardPanel = scrollviewRankReward.GetComponent<UIPanel>();
        // The clip offset is read only when a UIPanel is present; otherwise the saved default
        // stays zero.
        if (scrollviewRankRewardPanel)
        {
            v2ScollViewRankRewardOffsetDefault = scrollviewRankRewardPanel.clipOffset;
        }
    
    }
    void Start()
    {
        myMilitaryManager.ResetShipDat();
        goMilitaryClose.SetActive(false);
        goMilitaryAccount.SetActive(false);
        goRankingList.SetActive(false);

        //点击相应的军舰，弹出相应军团选择英雄面板
        UIEventListener.Get(enemyMainShip).onClick += OnOpenMilitarySelectPkHeroPanel;

        UIEventListener.Get(goMilitaryRuleBtn).onClick += OnShowMilitaryRule;
      
        // Only the enemy ships get the attack handler; your own ships have no click action set
        // here.
        for (int i = 0; i < ShipNum; i++)
        {
            UIEventListener.Get(enemyShip[i]).onClick += OnOpenMilitarySelectPkHeroPanel;
        }
        OnOpenMilitaryRankPanelWin();
        //主面版进入协议
        gameObject.SetActive(false);
        // The object was deactivated just before this request. The view stays hidden and Update's
        // polling stays off until UpdateMainDate turns the panel back on.
        Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
    }
    /// <summary>
    /// 表示请求到后开始进行协议处理
    /// </summary>
    public void UpdateMainDate()
    {
        //活动时间
        labActivityTime.text = strActivityTime;
        //截止时间
        labDayFinish.text = strDayFinish;
        // With double time left, the countdown runs and calls DoubleTimeCountDownTimeEnd at zero;
        // otherwise it is disabled and shows 00:00.
        if (myMilitaryManager.mainData.double_second > 0)
        {
            labDoubleCountDownTime.enabled = true;
            Debugger.Log("myMilitaryManager.mainData.double_second" + Time.time);
            labDoubleCountDownTime.SetIntervalTime(myMilitaryManager.mainData.double_second, DoubleTimeCountDownTimeEnd);
        }
        else {
            labDoubleCountDownTime.enabled = false;
            labDoubleCountDownTime.txt_time.text = "00:00";
        }
        //如果不为0，活动开始
        if (myMilitaryManager.mainData.nAwardTimeCountDownTime > 0)
        {
            //倒计时
            labAwardTime.SetIntervalTime(myMilitaryManager.mainData.nAwardTimeCountDownTime, AwardTimeEnd);
        }
        else
        {
            // No award countdown is started here, so only the text is zeroed.
            labAwardTime.txt_time.text = "00:00";
        }
        //连胜次数
        labComboWin.text = myMilitaryManager.mainData.combo_win.ToString();
        //军团总积分
        labScore.text = myMilitaryManager.mainData.score.ToString();
        //军团排名
        labScoreRank.text = myMilitaryManager.mainData.score_rank.ToString();
        // Rank 1 has no rank above it, so the next-rank hint is hidden.
        if (myMilitaryManager.mainData.score_rank == 1)
        {
            labNextRank.gameObject.SetActive(false);
        }
        else
        {
            labNextRank.gameObject.SetActive(true);
            // Shows the rank just above; for example, score_rank 5 fills template 1029 with "4".
            labNextRank.text =  GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1029), new string[] { (myMilitaryManager.mainData.score_rank - 1).ToString()});
            //下一名次需要分数
            labNextRankScore.text = myMilitaryManager.mainData.next_rank_score.ToString();
        }

        //军团规则
        string strAllExplain = GameTools.GetErrCodeText(1022);//军团战规则
        // Puts group_rank and group_num into rule template 1022, which then gets the side's
        // commander text appended.
        strAllExplain = GameTools.GetReplaceStriing(strAllExplain, new string[] { myMilitaryManager.mainData.group_rank.ToString(), myMilitaryManager.mainData.group_num.ToString() });
        string str = null;
        // RED treats team_1 as own and team_2 as enemy, and BLUE does the reverse. Any other value
        // leaves str null, so the explanation and ship data are not updated.
        switch (myMilitaryManager.mainData.team)//判断红蓝方
        {
            case MilitaryManager.EnumMilitaryGroup.RED:
                str = GameTools.GetErrCodeText(1023);//红方指挥官
                // Index ShipNum (4) holds the main ship; escorts follow in the loop.
                myMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[ShipNum];
                enemyMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[ShipNum];
                for (int i = 0; i < ShipNum; i++)
                {
                    myShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[i];
                    enemyShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[i];
                }
                labLeftScore.text = myMilitaryManager.mainData.team_1_score.ToString();
                labRightScore.text = myMilitaryManager.mainData.team_2_score.ToString();
                if (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData.team_2_score != 0)
                {
                    // The slider shows the own side's share of the total; for example, 30 against
                    // 10 gives 0.75. A 0-0 score skips the division and centres the slider at 0.5.
                    sliderScore.value = (float)myMilitaryManager.mainData.team_1_score / (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData.team_2_score);
                }
                else
                {
                    sliderScore.value = 0.5f;
                }

                break;
            case MilitaryManager.EnumMilitaryGroup.BLUE:
                str = GameTools.GetErrCodeText(1024);//蓝方指挥官
                myMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[ShipNum];
                enemyMainShip.GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[ShipNum];
                for (int i = 0; i < ShipNum; i++)
                {
                    myShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_2_ships[i];
                    enemyShip[i].GetComponent<MilitaryShip>().ShipDat = myMilitaryManager.mainData.team_1_ships[i];
                }
                labLeftScore.text = myMilitaryManager.mainData.team_2_score.ToString();
                labRightScore.text = myMilitaryManager.mainData.team_1_score.ToString();
                if (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData.team_2_score != 0)
                {
                    // Same share for BLUE, using team_2 as the own side.
                    sliderScore.value = (float)myMilitaryManager.mainData.team_2_score / (myMilitaryManager.mainData.team_1_score + myMilitaryManager.mainData.team_2_score);
                }
                else
                {
                    sliderScore.value = 0.5f;
                }
                break;
        }
        if (str != null)
        {
            labExplain.text = GameTools.GetArrStringToString(new string[] { strAllExplain + str });
        }
        // Must come after the ShipDat assignments above, because it writes bOpposite on the data
        // just attached.
        SetShipView();
        // Reactivating here also restarts Update's polling.
        gameObject.SetActive(true);
    }
    void Update()
    {
        // Uses scaled Time.deltaTime, so a lower timeScale slows the polling.
        UpdateTime -= Time.deltaTime;

        if (UpdateTime <= 0)
        {
            UpdateTime = cnUptateTime;
            // Resets first, so requests go out once per cnUptateTime seconds while the panel is
            // active.
            Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
        }
    }
    public void ViewMilitaryAccount()
    {
        goMilitaryAccount.SetActive(true);
    }
    public void ViewMilitaryClose()
    {
        goMilitaryClose.SetActive(true);
        // Shares goMilitaryClose with ViewMilitaryWillOpen, which shows text 1030 instead of 1031.
        labMilitaryClose.text = GameTools.GetErrCodeText(1031);
    }
   public void ViewMilitaryWillOpen()
    {
        goMilitaryClose.SetActive(true);
        labMilitaryClose.text = GameTools.GetErrCodeText(1030);
    }
    /// <summary>
    /// 根据红蓝分开设置军舰
    /// </summary>
    void SetShipView()
    {
        // Own ships get their side's group and bOpposite false, enemy ships get the other group
        // and bOpposite true, and setHp runs after each change. The left name label always shows
        // the own side.
        if (myMilitaryManager.mainData.team == MilitaryManager.EnumMilitaryGroup.BLUE)
        {
            myMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
            myMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
            myMainShip.GetComponent<MilitaryShip>().setHp();

            enemyMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
            enemyMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
            enemyMainShip.GetComponent<MilitaryShip>().setHp();
            for (int i = 0; i < ShipNum; i++)
            {
                myShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
                myShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
                myShip[i].GetComponent<MilitaryShip>().setHp();
                enemyShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
                enemyShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
                enemyShip[i].GetComponent<MilitaryShip>().setHp();
            }

            // Texts 1024 and 1023 are the same blue and red commander texts UpdateMainDate appends
            // to the explanation.
            string strLable = GameTools.GetErrCodeText(1024);
            labLeftName.text = strLable;
            strLable = GameTools.GetErrCodeText(1023);
            labRightName.text = strLable;

        }
        else if (myMilitaryManager.mainData.team == MilitaryManager.EnumMilitaryGroup.RED)
        {
            myMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
            myMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
            myMainShip.GetComponent<MilitaryShip>().setHp();

            enemyMainShip.GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
            enemyMainShip.GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
            enemyMainShip.GetComponent<MilitaryShip>().setHp();
            for (int i = 0; i < ShipNum; i++)
            {
                myShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.RED;
                myShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = false;
                myShip[i].GetComponent<MilitaryShip>().setHp();
                enemyShip[i].GetComponent<MilitaryShip>().Group = MilitaryManager.EnumMilitaryGroup.BLUE;
                enemyShip[i].GetComponent<MilitaryShip>().ShipDat.bOpposite = true;
                enemyShip[i].GetComponent<MilitaryShip>().setHp();
            }
            string strLable = GameTools.GetErrCodeText(1023);
            labLeftName.text = strLable;
            strLable = GameTools.GetErrCodeText(1024);
            labRightName.text = strLable;
        }
    }
    /// <summary>
    /// 当军团时间到了的时候，请求军团战开始结束
    /// </summary>
    void MilitaryCountDownTimeEnd()
    {
        labMilitaryCountDownTime.txt_time.text = "00:00";
        // Asks the server for fresh main data once the legion countdown reaches zero.
        Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();

    }
    void DoubleTimeCountDownTimeEnd()
    {
        Debugger.Log("DoubleTimeCountDownTimeEnd" + Time.time);
        labDoubleCountDownTime.txt_time.text = "00:00";
        // Requests fresh main data so that the next UpdateMainDate shows the state after double
        // time has ended.
        Core.GGameMsgProcess.GetInstance().SendGetForcesWarMainMessage();
    }
    /// <summary>
    /// 活动时间倒计时结束
    /// </summary>
	void AwardTimeEnd()
    {
        // Passes the TimeWarch component itself to NGUITools.Destroy when the award countdown
        // ends.
        NGUITools.Destroy(labAwardTime);
    }
    void OnDestroy()
    {
    }
    /// <summary>
    /// 进入说明界面
    /// </summary>
    public void OnOpenMilitaryRegulationPanel()
    {
        GameTools.OpenPanelID(PANEL_ID.MilitaryRegulationPanel, null);
    }

    public void OnShowMilitaryRule(GameObject go)
    {
        GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.MilitaryBattleRule, ".prefab", ResourceType.ASSET, false);

    }
    /// <summary>
    /// 打开对话框选择英雄面板 
    /// </summary>
    public void OnOpenMilitarySelectPkHeroPanel(GameObject go)
    {
        MilitaryManager.ShipDat data = go.GetComponent<MilitaryShip>().ShipDat;
        // Ships with a count of 0 ignore clicks.
        if (data.count == 0)//z战机为0 不可点击
        {
            return;
        }
        // Ships this target depends on. It can only be attacked once every one of them has count
        // 0.
        var ships = GameMain.Instance.staticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetRelyOnShip(data.team_id, data.ship_id);
        int nCount = 0;
        if (ships.Count > 0)
        {
            if (data.team_id == MilitaryManager.EnumMilitaryGroup.RED)
            {
                for (int i = 0; i < ships.Count; i++)
                {
                    // ship_id is 1-based; ship_id 3 reads team_1_ships[2].
                    if (myMilitaryManager.mainData.team_1_ships[ships[i].ship_id - 1].count == 0)
                    {
                        nCount++;
                    }
                }
            }
            if (data.team_id == MilitaryManager.EnumMilitaryGroup.BLUE)
            {
                for (int i = 0; i < ships.Count; i++)
                {
                    if (myMilitaryManager.mainData.team_2_ships[ships[i].ship_id - 1].count == 0)
                    {
                        nCount++;
                    }
                }
            }
            // nCount counts dependencies already at 0. With two dependencies and one still above
            // 0, nCount is 1, not 2, so tip 1068 shows and nothing is sent. A team_id that is
            // neither RED nor BLUE leaves nCount at 0, so any dependency blocks the attack.
            if (ships.Count != nCount)//存在依赖数不为0
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1068));
                return;
            }
        }
        
        // The target goes to the server first; SetShipDat then hands the clicked ship's data to
        // the manager.
        Core.GGameMsgProcess.GetInstance().SendForcesWarAttackTargetMessage(data.ship_id);//告诉服务器你要进攻的战舰目标

        myMilitaryManager.SetShipDat(data);
    }
    /// <summary>
    /// 查看军团战排行榜
    /// </summary>
    public void OnOpenRankingListObject()
    {

        
        // Only sends the request; the list is filled by ShowRankingListDate.
        Core.GGameMsgProcess.GetInstance().SendForcesWarScoreRankMessage();
    }

    public void ShowRankingListDate() {



        labCurrRank.gameObject.SetActive(true);
        labCurrRank.text = GameTools.GetErrCodeText(3106, new string[] { myMilitaryManager.mainData.group_rank.ToString() });
       
        SelectGroup sel = gridRankRewardLevelBtn.GetComponent<SelectGroup>();
        if (sel) {
            // group_rank serves both as the selected button index and as the reward level. The
            // callback makes later selections rebuild the list.
            int index = myMilitaryManager.mainData.group_rank;
            sel.SetIndex(index);
            sel.callBack = ShowRankRewardItemByLevel;
            ShowRankRewardItemByLevel(index);
        }
    }

    /// <summary>
    /// 关闭军团战排行榜
    /// </summary>
    public void OnCloseRankingListObject()
    {
        //清除排行榜返回的数据
        for (int i = 0; i < gridMilitaryRank.transform.childCount; ++i)
        {

            // Unity's Destroy takes effect at frame end, so childCount stays the same during the
            // loop and every child is visited.
            GameObject.Destroy(gridMilitaryRank.transform.GetChild(i).gameObject);
        }
        goRankingList.SetActive(false);
    }
    /// <summary>
    /// 查看军团连胜界面
    /// </summary>
    public void OnOpenMilitaryRankPanelWin()
    {
        militaryRankWinPanel.GetComponent<MilitaryRankPanel>().panleState = MilitaryRankPanel.EnumPanelState.WIN;
        militaryRankWinPanel.GetComponent<MilitaryRankPanel>().ShowPanel();

    }
    /// <summary>
    /// 查看军团段位界面
    /// </summary>
    public void OnOpenMilitaryRankPanelGrade()
    {
        PanelUnit unit=GameTools.OpenPanelID(PANEL_ID.MilitaryRankPanel, null);
        unit.mRoot.GetComponent<MilitaryRankPanel>().panleState = MilitaryRankPanel.EnumPanelState.GRADE;
        unit.mRoot.GetComponent<MilitaryRankPanel>().ShowPanel();
    }

    /// <summary>
    /// Fixed entry points for reward levels 1 to 7.
    /// </summary>
    public void BtnClickRankRewardLevel1()
    {
        ShowRankRewardItemByLevel(1);
    }
    public void BtnClickRankRewardLevel2()
    {
        ShowRankRewardItemByLevel(2);
    }
    public void BtnClickRankRewardLevel3()
    {
        ShowRankRewardItemByLevel(3);
    }
    public void BtnClickRankRewardLevel4()
    {
        ShowRankRewardItemByLevel(4);
    }
    public void BtnClickRankRewardLevel5()
    {
        ShowRankRewardItemByLevel(5);
    }
    public void BtnClickRankRewardLevel6()
    {
        ShowRankRewardItemByLevel(6);
    }
    public void BtnClickRankRewardLevel7()
    {
        ShowRankRewardItemByLevel(7);
    }
    void ShowRankRewardItemByLevel(int level)
    {
        
        // Clears old rows before building; goRankingList becomes visible even if no rows are added
        // below.
        ClearRankRewardGrid();
        goRankingList.SetActive(true);
        var vos = GameMain.Instance.staticDataPool.staticCfgWarRankVoPool.GetDataVoByLevel(level);
        int indexMy = -1;

        // Finds the player's position in rank_lst by role id; if more than one entry matched, the
        // last would win.
        for (int i = 0; i < myMilitaryManager.mainData.rank_lst.Count; i++) {
            Debugger.Log("积分排行榜的名次" + i + "--id:" + myMilitaryManager.mainData.rank_lst[i].role_id + "--积分:" + myMilitaryManager.mainData.rank_lst[i].score);
            if (myMilitaryManager.mainData.rank_lst[i].role_id == DataPool.Instance.acountInfo.rolerId)
            {
                indexMy = i;
            }
        }
       
            // When the player is not in rank_lst, no rows are built and the grid stays empty.
            if (indexMy != -1)
            {
                for (int i = 0; i < vos.Count; i++)
                {
                    string strPath = GameTools.GetArrStringToString(new string[] { UI.DragItem.prePath, "/", UI.DragItem.MilitaryRankItemPanel });
                    GameObject go = GameTools.AddChildInitialize(gridMilitaryRank.gameObject, strPath, ".prefab", ResourceType.ASSET, false);
                    // The rank passed is 1-based, so index 0 becomes rank 1; each row also gets
                    // the player's score.
                    go.GetComponent<MilitaryRankItemPanel>().SetShowData(vos[i], indexMy + 1, myMilitaryManager.mainData.rank_lst[indexMy].score);
                }
                // Lays out the new rows, then restores the saved scroll position and clip offset
                // so the list starts at the top.
                gridMilitaryRank.Reposition();
                gridMilitaryRank.repositionNow = true;
                scrollviewRankReward.transform.localPosition = v3ScollViewRankRewardTransformDefault;
                scrollviewRankReward.panel.clipOffset = v2ScollViewRankRewardOffsetDefault;

            }
        
    }


    void ClearRankRewardGrid()
    {
        for (int i = 0; i < gridMilitaryRank.transform.childCount; ++i)
        {
            // Deferred destruction again keeps childCount fixed while the loop runs.
            GameObject.Destroy(gridMilitaryRank.GetChild(i).gameObject);
        }
    }
}
