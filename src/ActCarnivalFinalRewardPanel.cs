/*
 * Drives the carnival final prize panel. Start loads the reward table and asks the server for the
 * player's score and claimed-tier bitmask, and OnResponseCarnivalFinal stores both and builds the
 * view. The view shows the total score against the last tier's requirement, a day counter or
 * countdown based on the day since role creation, and one entry per table row. Entries are ordered
 * claimable, then locked, then claimed. The objects in hideGo are hidden on every enable until the
 * server reply arrives, and tapping mark closes the panel.
 */
using System;
using System.Collections;
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

/// <summary>
/// 嘉年华终极大奖
/// </summary>
public class ActCarnivalFinalRewardPanel : MonoBehaviour
{
    /// <summary>
    /// 待隐藏组件
    /// </summary>
    public GameObject[] hideGo;
    public GameObject mark;
    /// <summary>
    /// 总积分
    /// </summary>
    public UILabel labScoreAll;
    /// <summary>
    /// 倒计时
    /// </summary>
    public TimeWarch time;
    /// <summary>
    /// 注释
    /// </summary>
    public UILabel timeDesc;
    public UIGrid grid;
    /// <summary>
    /// 进度
    /// </summary>
    public UISlider sliderAll;
    public UILabel labDay;
    public UILabel labDayDesc;
    /// <summary>
    /// 领取任务
    /// </summary>
    public ActCarnivalFinalRewardItem currActCarnivalFinalRewardItem;

    /// <summary>
    /// 奖励表
    /// </summary>
    Config_carnival_final config_carnival_final;
    
    /// <summary>
    /// 当前总积分
    /// </summary>
    int currTotalScore;

    /// <summary>
    /// 领取的任务ID;
    /// </summary>
    int hasReward;

    /// <summary>
    /// Buckets filled by addItem, one each for locked, claimable and claimed tiers; arr ends up
    /// holding all three in the order claimable, locked, claimed.
    /// </summary>
    ArrayList arrNoTouch = new ArrayList();
    ArrayList arr = new ArrayList();
    ArrayList arrFinish = new ArrayList();

    void Awake()
    {
        // Attached in Awake, so the handler is added once per object rather than on every enable.
        UIEventListener.Get(mark).onClick += markClick;
    }

    void OnEnable()
    {
        // Hides the content until initView shows it again after the server reply.
        ShowOrHideGo(false);
    }

    // Use this for initialization
    void Start()
    {
        config_carnival_final = GameMain.Instance.staticDataPool.config_carnival_final;
        // The config is set before the request goes out because the response handler reads it
        // through initView.
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_packet();
    }

    /// <summary>
    /// 隐藏待隐藏Go
    /// </summary>
    void ShowOrHideGo(bool flag)
    {
        for (int i = 0; i < hideGo.Length; i++)
        {
            hideGo[i].SetActive(flag);
        }
    }

    /// <summary>
    /// 服务器返回的嘉年华终极大奖数据
    /// </summary>
    /// <param name="res"></param>
    public void OnResponseCarnivalFinal(CarnivalFinalResponse res)
    {
        currTotalScore = res.score;
        // has_reward is a bitmask in which bit n set means the tier with id n is claimed; for
        // example, 6 (binary 110) marks ids 1 and 2.
        hasReward = res.has_reward;
        initView();
    }

    private void addItem()
    {
        // Clearing the buckets lets a repeated response rebuild the list instead of appending to
        // it.
        arr.Clear();
        arrNoTouch.Clear();
        arrFinish.Clear();
        for (int i = 0; i < config_carnival_final._datapool.Count; i++)
        {
            // Rows are looked up by ids 1 to Count, so the table's ids must run without gaps from
            // 1.
            Cfg_carnival_final cfgCarnivalFinalTemp = config_carnival_final.GetStaticDataVoById(i + 1);

            //0：不可领取  1：可领取  2：已领取
            if (getOpenDay() < 5)
            {
                // Before day 5 after role creation, every tier is locked whatever the score.
                addArrayListContent(arrNoTouch , cfgCarnivalFinalTemp , ActCarnivalFinalRewardItemInfo.BtnState.BtnNoTouch);
            }
            else
            {
                // Tests the tier's own bit, for example 1 << 3 = 8 for id 3; a clear bit means the
                // tier is not yet claimed.
                bool isTouch = (hasReward & (1 << cfgCarnivalFinalTemp.id)) == 0;
                if (isTouch)
                {
                    // With a total of 250, a 300-point tier stays locked and a 200-point tier
                    // becomes claimable.
                    if (currTotalScore < cfgCarnivalFinalTemp.score)
                    {
                        //积分不够 , 不可领取
                        addArrayListContent(arrNoTouch , cfgCarnivalFinalTemp , ActCarnivalFinalRewardItemInfo.BtnState.BtnNoTouch);
                    }
                    else
                    {
                        //积分够 , 可领取
                        addArrayListContent(arr, cfgCarnivalFinalTemp, ActCarnivalFinalRewardItemInfo.BtnState.BtnGet);
                    }
                }
                else
                {
                    addArrayListContent(arrFinish, cfgCarnivalFinalTemp, ActCarnivalFinalRewardItemInfo.BtnState.BtnFinish);
                }
            }
        }
        // Appends the locked and then the claimed entries after the claimable ones.
        addArrayList();
        string prefbName = UI.DragItem.carnivalFinalRewardItem;
        // Spawns one prefab per entry in arr into grid, with the coroutine running on GameMain's
        // instance.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, arr, prefbName));
    }

    private void addArrayListContent(ArrayList array , Cfg_carnival_final cfgCarnivalFinalTemp, ActCarnivalFinalRewardItemInfo.BtnState btnStateTemp)
    {
        // Every entry gets a back-reference to this panel and the same snapshot of the total
        // score.
        array.Add(new ActCarnivalFinalRewardItemInfo()
        {
            parent = this,
            cfg_carnival_final = cfgCarnivalFinalTemp,
            btnState = btnStateTemp,
            currScore = currTotalScore
        });
    }

    private void addArrayList()
    {
        for (int i = 0; i < arrNoTouch.Count; i++)
        {
            arr.Add(arrNoTouch[i]);
        }
        for (int j = 0; j < arrFinish.Count; j++)
        {
            arr.Add(arrFinish[j]);
        }
    }

    /// <summary>
    /// 显示初始化
    /// </summary>
    private void initView()
    {
        // The row whose id equals Count is taken as the final target for the overall progress.
        int endId = config_carnival_final._datapool.Count;
        Cfg_carnival_final cfgCarnivalFinalTemp = config_carnival_final.GetStaticDataVoById(endId);

        labScoreAll.text = GameTools.GetArrStringToString(new string[] { currTotalScore.ToString() , "/" , cfgCarnivalFinalTemp.score.ToString() });
        // The float casts stop integer division from rounding partial progress down to 0; for
        // example, 150 of 600 gives 0.25.
        sliderAll.value = ((float)currTotalScore / (float)cfgCarnivalFinalTemp.score);
        initTime();
        addItem();
        ShowOrHideGo(true);
    }

    /// <summary>
    /// 初始化时间
    /// </summary>
    public void initTime()
    {
        // Days 1 to 3 show the days left until day 5 (day 2 shows 3). Day 4 runs a countdown to
        // the end of that day. From day 5 on, all timing widgets are hidden.
        if (getOpenDay() < 4)
        {
            labDay.text = (5 - getOpenDay()).ToString();
            time.gameObject.SetActive(false);
        }
        else if (getOpenDay() >= 4 && getOpenDay() < 5)
        {
            time.gameObject.SetActive(true);
            setStartTimeWarth();
            labDay.gameObject.SetActive(false);
            labDayDesc.gameObject.SetActive(false);
        }
        else if (getOpenDay() >= 5)
        {
            time.gameObject.SetActive(false);
            timeDesc.gameObject.SetActive(false);
            labDay.gameObject.SetActive(false);
            labDayDesc.gameObject.SetActive(false);
            TimeEnd();
        }
    }

    /// <summary>
    /// 今天是玩家创建第几天
    /// </summary>
    /// <returns></returns>
    public int getOpenDay()
    {
        int createTime = GameMain.Instance.dataPool.roleCreateTime;
        DateTime dateTimeCreateRole = GameTools.GetDateTimeFromNeedServerTime(createTime);
        DateTime dateTimeCreateRoleDay = new DateTime(dateTimeCreateRole.Year , dateTimeCreateRole.Month , dateTimeCreateRole.Day);
        DateTime dateTimeToday = GameTools.GetDateTimeFromServerTime();
        // Counting from midnight of the creation date makes the creation day day 1; a role created
        // yesterday at 23:00 gives about 34 hours at 10:00 today, and 122400 / 86400 = 1, plus 1
        // gives day 2.
        int interval = (int)(dateTimeToday - dateTimeCreateRoleDay).TotalSeconds;
        interval = (interval / 86400) + 1;
        return interval;
    }

    /// <summary>
    /// 设置嘉年华剩余时刻
    /// </summary>
    public void setStartTimeWarth()
    {
        int createTime = GameMain.Instance.dataPool.roleCreateTime;
        DateTime dateTimeCreateRole = GameTools.GetDateTimeFromNeedServerTime(createTime);
        // Adds the open day count in days to the creation time, then subtracts the creation hour,
        // minute and second. A role created at 10:30 on its day, checked on day 4, gets creation
        // midnight plus four days, which is the end of day 4.
        int timeCurr = createTime + getOpenDay() * 24 * 60 * 60 - dateTimeCreateRole.Hour * 60 * 60 - dateTimeCreateRole.Minute * 60 - dateTimeCreateRole.Second;
        // Seconds from the server's current time to that midnight, plus one; TimeEnd is called
        // when the timer finishes.
        int overTime = (int)(GameTools.GetDateTimeFromNeedServerTime(timeCurr) - GameTools.GetDateTimeFromServerTime()).TotalSeconds + 1;
        time.SetIntervalTime(overTime, TimeEnd);
    }

    /// <summary>
    /// 倒计时结束
    /// </summary>
    private void TimeEnd()
    {
        // Also called directly from initTime from day 5 on.
        time.gameObject.SetActive(false);
        timeDesc.gameObject.SetActive(false);
    }

    private void markClick(GameObject go)
    {
        // Closes the panel through its panel id.
        GameTools.ClosePanelID(PANEL_ID.CarnivalAct_finalreward);
    }
}
