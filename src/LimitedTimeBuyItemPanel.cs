/*
 * Drives one cell of the limited-time shop grid. InitModel receives a LimitedTimeBuyItemInfo;
 * InitView stores the item and counters, shows the reward preview and price, and evaluates the
 * hour window. ShowMark then compares the item's day with the current day and re-applies the
 * window for today's item. StateTime switches between waiting, open and ended states and arms
 * TimeWarch callbacks for the next change, while StateItemView swaps the buy controls for the
 * exchanged marker once a purchase limit is reached. OnBuyBtn sends a purchase request after local
 * checks, and OnResponseTimeBuyItem applies the returned counts and shows the reward popup.
 */
using System;
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

/// <summary>
/// Argument bundle for InitModel; time is the day number that ShowMark compares with item.day.
/// </summary>
public class LimitedTimeBuyItemInfo
{
    public com.torlebex.xxjn.proto.TimeBuyItem item;
    public RoleNum roleNum;
    public MultiNum multiNum;
    public LimitedTimeBuyPanel timeBuyPanel;
    public int time;
}
public class LimitedTimeBuyItemPanel : DragItemPanel 
{
    public UIGrid outcomeGrid;
    public UIButton btnBuy;


    //露出数字
    public UILabel labSurplusNum; 
    public UISprite sprMask;
    public UILabel labTime;

    public UILabel labDiamondNum;
    public UISprite sprMoney;

    public GameObject goExchange;
    public GameObject goButtonGroup;
    /// <summary>
    /// Template cell that addGridItem clones for each reward.
    /// </summary>
    public BoxItemGrid gridItem;

    public TimeWarch time;

    public UILabel labDay;
    public UILabel labDayText;

    public UISprite dueSprite;
    public UISprite yugaoSprite;

    public UILabel labText;

    //数据源
    private com.torlebex.xxjn.proto.TimeBuyItem timeBuyItem;
    private LimitedTimeBuyPanel timeBuyPanel;
    private RoleNum roleNum;
    private MultiNum multiNum;
    /// <summary>
    /// Price in diamonds; it stays 0 for an item without cost, so the diamond checks pass for any
    /// non-negative balance.
    /// </summary>
    private int nDiamond;
    //记录已买个数
    private int nLeftSingleNum;
    /// <summary>
    /// nLeftSingleNum and this field start from roleNum and multiNum and are replaced by server
    /// counts in UpdateView; StateItemView and OnBuyBtn compare them with the limits.
    /// </summary>
    private int nLeftMultiNum;
    //物品不属于当天
    private bool bOtherDay;

    /// <summary>
    /// Clicks reach OnBuyBtn through goButtonGroup; btnBuy gets no listener here and only shows
    /// state through visibility, color and isEnabled.
    /// </summary>
    void Awake()
    {
        goExchange.SetActive(false);
        btnBuy.gameObject.SetActive(false);
        goButtonGroup.SetActive(true);
        UIEventListener.Get(goButtonGroup).onClick = OnBuyBtn;
    }

    /// <summary>
    /// Order matters: InitView must set timeBuyItem before ShowMark reads it.
    /// </summary>
    public override void InitModel(object curargs)
    {
        LimitedTimeBuyItemInfo args = (LimitedTimeBuyItemInfo)curargs;
        InitView(args.item, args.roleNum, args.multiNum, args.timeBuyPanel);
        ShowMark(args.roleNum,args.multiNum,args.time);
    }

    public void InitView(com.torlebex.xxjn.proto.TimeBuyItem item, RoleNum roleNum, MultiNum multiNum, LimitedTimeBuyPanel timeBuyPanel)
    {
        timeBuyItem = item;
        this.roleNum = roleNum;
        this.multiNum = multiNum;
        this.timeBuyPanel = timeBuyPanel;

        ShowRewardView(false);

        // A cost of 0 leaves the price label and sprite as they are and keeps nDiamond at 0.
        if (item.cost != 0)
        {
            labDiamondNum.text = item.cost.ToString();
            sprMoney.spriteName = "zuanshi";
            nDiamond = item.cost;
        }
        // A value of -1 means no shared limit and shows text 8087; otherwise remaining is the
        // limit minus the count, e.g. 100 - 37 = 63.
        if (item.multi_num != -1)
        {
            labSurplusNum.text = (item.multi_num - multiNum.num).ToString();

        }
        else
        {
            labSurplusNum.text = GameTools.GetErrCodeText(8087);
        }

        nLeftSingleNum = roleNum.num;
        nLeftMultiNum = multiNum.num;

        StateTime(item.start_time, item.end_time);

        StateItemView();
    }

    /// <summary>
    /// Adds one reward cell under grid. Id 0 marks an empty slot and is skipped, and a negative
    /// count becomes 0.
    /// </summary>
    void addGridItem(int itemId, int itemNum, UIGrid grid)
    {
        if (itemId == 0)
        {
            return;
        }

        GameObject child = NGUITools.AddChild(grid.gameObject, gridItem.gameObject);
        child.gameObject.SetActive(true);
        BoxItemGrid itemGrid = child.GetComponent<BoxItemGrid>();
        itemGrid.InitModel(new object[] { BoxRewardType.item, new com.torlebex.xxjn.proto.ItemDrop() { type = 0, itemId = itemId, num = (itemNum >= 0 ? itemNum : 0) } });
    }

    /// <summary>
    /// time is the current day number. An earlier item day is masked and disabled; the same day is
    /// enabled, subject to limits and the hour window; a later day is masked with a preview sprite
    /// and the days still to wait.
    /// </summary>
    public void ShowMark(RoleNum roleNum, MultiNum multiNum, int time)
    {
        btnBuy.isEnabled = false;
        // Also read by TimeStart, so a start timer expiring on another day's item does not reopen
        // it.
        bOtherDay = timeBuyItem.day != time;
        if (timeBuyItem.day - time < 0)
        {
            sprMask.gameObject.SetActive(true);
        }
        else if (timeBuyItem.day - time == 0)
        {
            sprMask.gameObject.SetActive(false);
            btnBuy.isEnabled = true;

            // Either limit set to -1 is ignored; single_num is checked against roleNum.num and
            // multi_num against multiNum.num, and reaching either re-masks the cell and disables
            // the button.
            if (timeBuyItem.single_num != -1 && roleNum.num >= timeBuyItem.single_num)
            {
                sprMask.gameObject.SetActive(true);
                btnBuy.isEnabled = false;
            }

            if (timeBuyItem.multi_num != -1 && timeBuyItem.multi_num <= multiNum.num)
            {
                sprMask.gameObject.SetActive(true);
                btnBuy.isEnabled = false;
            }

            // The hour window is applied last, so it sets the final button and timer state for
            // today's item.
            StateTime(timeBuyItem.start_time, timeBuyItem.end_time);
        }
        else if (timeBuyItem.day - time > 0)
        {
            sprMask.gameObject.SetActive(true);

            dueSprite.gameObject.SetActive(false);
            yugaoSprite.gameObject.SetActive(true);
            labDayText.gameObject.SetActive(true);
            labDay.gameObject.SetActive(true);
            // Shows the days until the item's day, e.g. an item for day 5 seen on day 3 shows 2.
            labDay.text = (timeBuyItem.day - time).ToString();
        }

        StateItemView();
    }

    /// <summary>
    /// startTime and endTime are hours of the day, multiplied by 3600 below; a negative value
    /// returns before anything changes.
    /// </summary>
    private void StateTime(int startTime, int endTime)
    {
        if (startTime < 0 || endTime < 0)
        {
            return;
        }

        int i = startTime;
        int j = endTime;

        DateTime dateTime = GameTools.GetDateTimeFromServerTime();
        // Hour of day from server seconds with 8 hours added, e.g. 1000000 s gives 277 h, 277 % 24
        // = 13, so 21. The sum is wrapped to stay within 0-23.
        int nServerTime = Singleton<DataPool>.Instance.GetServerTime() / 3600;
        int nIntHour = nServerTime % 24;
        int currentTime = (nIntHour + 8) % 24;

        sprMask.gameObject.SetActive(false);
        // Before the window, the button is visible but grey and disabled, and the timer counts to
        // the start hour and then calls TimeStart. For example, start hour 20 at 18:30 gives 72000
        // - 66600 = 5400 s.
        if (currentTime < i && currentTime < j)
        {
            btnBuy.gameObject.SetActive(true);
            btnBuy.defaultColor = Color.grey;
            btnBuy.isEnabled = false;
            TimeSpan timeSpanDay = (dateTime - dateTime.Date);
            int nDayTime = (int)timeSpanDay.TotalSeconds;
            int intervalTime = startTime * 3600 - nDayTime;

            time.SetIntervalTime(intervalTime, TimeStart, GameTools.GetErrCodeText(8088));
            labTime.color = Color.red;

        }
        else if (currentTime >= i && currentTime <= j)
        {
            // Inside the window, with both hour bounds inclusive, the button is enabled and the
            // timer counts to endTime * 3600 seconds after midnight, then calls TimeEnd.
            btnBuy.gameObject.SetActive(true);
            btnBuy.isEnabled = true;

            int nCurrenTime = (int)(dateTime - dateTime.Date).TotalSeconds;
            int intervalTime = endTime * 3600 - nCurrenTime;
            time.SetIntervalTime(intervalTime, TimeEnd, GameTools.GetErrCodeText(8089));
            labTime.color = Color.green;

            // Too few diamonds only greys the button; isEnabled stays true.
            if (GameMain.Instance.dataPool.roleInfo.diamond < nDiamond)
            {
                btnBuy.defaultColor = Color.grey;
            }
        }
        else
        {
            // Any other hour, such as one past endTime, shows the item as ended.
            TimeEnd();
        }

        StateItemView();
    }

    //状态栏切换时间
    void TimeStart()
    {
        // Only the current day's item re-enters StateTime when the start countdown finishes.
        if (bOtherDay)
        {
            return;
        }
        StateTime(timeBuyItem.start_time, timeBuyItem.end_time);
    }

    void TimeEnd()
    {
        // Ended state: the cell is masked and both the button and the timer label are hidden.
        sprMask.gameObject.SetActive(true);
        btnBuy.gameObject.SetActive(false);
        labTime.gameObject.SetActive(false);
    }

    public void OnResponseTimeBuyItem(com.torlebex.xxjn.proto.TimeBuyItemResponse res)
    {
        //成功刷新View显示
        if (res.result == Result.SUCCESS)
        {
            // Only a SUCCESS result changes anything: counts are updated first, then the reward
            // popup opens, then limits are re-checked against the new counts.
            UpdateView(res);
            ShowRewardView(true);
            StateItemView();
        }
    }

    void StateItemView()
    {
        // The first two checks use the roleNum and multiNum from init, and the last two use counts
        // updated from responses. Reaching a limit swaps the buy controls for goExchange, except
        // that the response-updated shared count only greys and disables btnBuy.
        if (timeBuyItem.single_num != -1 && roleNum.num >= timeBuyItem.single_num)
        {
            btnBuy.gameObject.SetActive(false);
            goExchange.SetActive(true);
            goButtonGroup.SetActive(false);
        }
        if (timeBuyItem.multi_num != -1 && timeBuyItem.multi_num <= multiNum.num)
        {
            btnBuy.gameObject.SetActive(false);
            goExchange.SetActive(true);
            goButtonGroup.SetActive(false);
        }
        if (timeBuyItem.multi_num != -1 && nLeftMultiNum >= timeBuyItem.multi_num)
        {
            btnBuy.defaultColor = Color.grey;
            btnBuy.isEnabled = false;
        }
        if (timeBuyItem.single_num != -1 && nLeftSingleNum >= timeBuyItem.single_num)
        {
            btnBuy.gameObject.SetActive(false);
            goExchange.SetActive(true);
            goButtonGroup.SetActive(false);
        }
    }

    /// <summary>
    /// Collects up to three items from the item, skipping zero ids and clamping negative counts to
    /// 0. With flag true it opens a popup; with flag false it draws the rewards into outcomeGrid as
    /// the cell's preview.
    /// </summary>
    public void ShowRewardView(bool flag = true)
    {
        com.torlebex.xxjn.proto.CommonReward reward = new com.torlebex.xxjn.proto.CommonReward();

        if (timeBuyItem.item_1 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = timeBuyItem.item_1,
                num = (timeBuyItem.item_num_1 >= 0 ? timeBuyItem.item_num_1 : 0)
            });
        }

        if (timeBuyItem.item_2 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = timeBuyItem.item_2,
                num = (timeBuyItem.item_num_2 >= 0 ? timeBuyItem.item_num_2 : 0)
            });
        }

        if (timeBuyItem.item_3 != 0)
        {
            reward.item.Add(new com.torlebex.xxjn.proto.ItemDrop
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = timeBuyItem.item_3,
                num = (timeBuyItem.item_num_3 >= 0 ? timeBuyItem.item_num_3 : 0)
            });
        }

        if (flag == true)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
        }
        else
        {
            NGUITools.ShowCommonReward(outcomeGrid, reward);
        }
    }

    /// <summary>
    /// The response's single_num replaces the role count directly. multi_num is searched for this
    /// item's entry_id, and for an item with no shared limit the loop stops without touching the
    /// label or the count.
    /// </summary>
    void UpdateView(com.torlebex.xxjn.proto.TimeBuyItemResponse res)
    {
        nLeftSingleNum = res.single_num;
        foreach (MultiNum m in res.multi_num)
        {
            if (timeBuyItem.id == m.entry_id)
            {
                if (timeBuyItem.multi_num == -1) break;
                labSurplusNum.text = (timeBuyItem.multi_num - m.num).ToString();
                nLeftMultiNum = m.num;
            }
        }
    }

    public void OnBuyBtn(GameObject go)
    {
        // Set before the checks, so the panel points at this cell even when no request is sent.
        timeBuyPanel.curTimeBuyItem = this;

        //钻石不足
        if (GameMain.Instance.dataPool.roleInfo.diamond < nDiamond)
        {
            // Message 8085 is filled with the current diamond balance.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8085, GameMain.Instance.dataPool.roleInfo.diamond.ToString()));
            return;
        }
        // The role limit check uses the count from the latest response, or the init count before
        // any response.
        if (timeBuyItem.single_num != -1 && nLeftSingleNum >= timeBuyItem.single_num)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8086));
            return;
        }

        // Only the item id is sent.
        Core.GGameMsgProcess.GetInstance().SendTimeBuyItemMessage(timeBuyItem.id);
    }

}
