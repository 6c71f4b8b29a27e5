/*
 * Shows one exclusive-exchange row with its costs, rewards, remaining-use labels and an exchange
 * button. InitModel takes the ExclusiveExchangeItemInfo built by ExclusiveExchangePanel, wires the
 * button and calls InitView, which draws everything and copies the counts into local counters.
 * Pressing the button marks this row on the panel and sends the exchange request.
 * OnResponseExclusiveExchangeItem, on success, shows the rewards in a popup and raises both
 * counters by one. It then refreshes the labels and the finished state.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
using Core;

public class ExclusiveExchangePanelItem : DragItemPanel
{
    public UIGrid costGrid;						//花费
    public UIGrid outcomeGrid;					//奖励
    public GameObject btnExchange;				//兑换按钮
    public GameObject exchangeFinish;           //完成状态
    public UILabel labSurplusNumRole;			//角色剩余兑换次数
    public UILabel labSurplusNumServer;			//总的剩余兑换次数

    ExclusiveExchangeItem exclusiveExchangeItem;
    ExclusiveExchangePanel exclusiveExchangePanel;
    RoleNum roleNum;
    MultiNum multiNum;
    /// <summary>
    /// Start from the role and server counts and rise by one after each successful exchange.
    /// ShowLabSurplusNum and StateItemView both read them.
    /// </summary>
    int nLeftRoleNum;
    int nLeftMultiNum;




    void Awake()
    {
        btnExchange.SetActive(true);
        exchangeFinish.SetActive(false);

    }

    public override void InitModel(System.Object curargs)
    {
        ExclusiveExchangeItemInfo curItem = (ExclusiveExchangeItemInfo)curargs;

        // Assigned with = rather than +=, so reusing the row for another entry replaces the click
        // handler instead of stacking a second one.
        UIEventListener.Get(btnExchange).onClick = BtnCallBackEcchange;
        InitView(curItem.item, curItem.roleNum, curItem.multiNum, curItem.exclusiveExchangePanel);
    }
    /// <summary>
    /// 初始窗口
    /// </summary>
    /// <param name="item"></param>
    /// <param name="roleNum"></param>
    /// <param name="multiNum"></param>
    /// <param name="exclusiveExchangePanel"></param>
    public void InitView(ExclusiveExchangeItem item, RoleNum roleNum, MultiNum multiNum, ExclusiveExchangePanel exclusiveExchangePanel)
    {

        exclusiveExchangeItem = item;
        this.roleNum = roleNum;
        this.multiNum = multiNum;
        this.exclusiveExchangePanel = exclusiveExchangePanel;

        ShowCostView();
        ShowRewardView(false);
        nLeftMultiNum = multiNum.num;
        nLeftRoleNum = roleNum.num;
        // Reset here because StateItemView only ever hides the button and never shows it again.
        btnExchange.SetActive(true);
        exchangeFinish.SetActive(false);
        ShowLabSurplusNum();
        StateItemView();

    }
    /// <summary>
    /// 显示花费
    /// </summary>
    public void ShowCostView()
    {

        CommonReward reward = new CommonReward();
        ItemDrop cost;
        // A cost slot with id 0 is skipped. A negative amount is shown as 0, and every slot is
        // typed as an item, never a soul.
        if (exclusiveExchangeItem.cost1 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.cost1;
            cost.num = exclusiveExchangeItem.cost_num1 >= 0 ? exclusiveExchangeItem.cost_num1 : 0;
            reward.item.Add(cost);
        }
        if (exclusiveExchangeItem.cost2 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.cost2;
            cost.num = exclusiveExchangeItem.cost_num2 >= 0 ? exclusiveExchangeItem.cost_num2 : 0;
            reward.item.Add(cost);
        }
        if (exclusiveExchangeItem.cost3 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.cost3;
            cost.num = exclusiveExchangeItem.cost_num3 >= 0 ? exclusiveExchangeItem.cost_num3 : 0;
            reward.item.Add(cost);
        }
        if (exclusiveExchangeItem.cost4 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.cost4;
            cost.num = exclusiveExchangeItem.cost_num4 >= 0 ? exclusiveExchangeItem.cost_num4 : 0;
            reward.item.Add(cost);
        }

        NGUITools.ShowCommonReward(costGrid, reward);
    }
    /// <summary>
    /// 显示奖励
    /// </summary>
    /// <param name="flag">为true弹出奖励面板  为false显示按钮下方的奖励</param>
    public void ShowRewardView(bool flag = true)
    {
        CommonReward reward = new CommonReward();
        ItemDrop cost;
        if (exclusiveExchangeItem.reward1 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.reward1;
            cost.num = exclusiveExchangeItem.reward_num1 >= 0 ? exclusiveExchangeItem.reward_num1 : 0;
            reward.item.Add(cost);
        }
        if (exclusiveExchangeItem.reward2 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.reward2;
            cost.num = exclusiveExchangeItem.reward_num2 >= 0 ? exclusiveExchangeItem.reward_num2 : 0;
            reward.item.Add(cost);
        }
        if (exclusiveExchangeItem.reward3 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.reward3;
            cost.num = exclusiveExchangeItem.reward_num3 >= 0 ? exclusiveExchangeItem.reward_num3 : 0;
            reward.item.Add(cost);
        }
        if (exclusiveExchangeItem.reward4 != 0)
        {
            cost = new ItemDrop();
            cost.type = 0; // 0 for item 1 for soul
            cost.itemId = exclusiveExchangeItem.reward4;
            cost.num = exclusiveExchangeItem.reward_num4 >= 0 ? exclusiveExchangeItem.reward_num4 : 0;
            reward.item.Add(cost);
        }
        // The same reward list is used for the grid under the button at setup and for the popup
        // after a successful exchange.
        if (flag)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
        }
        else
        {
            NGUITools.ShowCommonReward(outcomeGrid, reward);
        }
    }
    /// <summary>
    /// 检查显示状态
    /// </summary>
    void StateItemView()
    {
        // A maximum of -1 means unlimited. Otherwise, reaching or passing the role or server
        // maximum switches the row to the finished state.
        if (exclusiveExchangeItem.role_max_num != -1 && roleNum.num >= exclusiveExchangeItem.role_max_num)
        {
            btnExchange.gameObject.SetActive(false);
            exchangeFinish.gameObject.SetActive(true);
        }
        if (exclusiveExchangeItem.server_max_num != -1 && exclusiveExchangeItem.server_max_num <= multiNum.num)
        {
            btnExchange.gameObject.SetActive(false);
            exchangeFinish.gameObject.SetActive(true);
        }

        // The limits are checked again against the local counters, which are raised after each
        // success. For example, role_max_num 3 with a count of 2 becomes finished after one more
        // exchange.
        if (exclusiveExchangeItem.server_max_num != -1 && nLeftMultiNum >= exclusiveExchangeItem.server_max_num)
        {
            btnExchange.gameObject.SetActive(false);
            exchangeFinish.gameObject.SetActive(true);
        }
        if (exclusiveExchangeItem.role_max_num != -1 && nLeftRoleNum >= exclusiveExchangeItem.role_max_num)
        {
            btnExchange.gameObject.SetActive(false);
            exchangeFinish.gameObject.SetActive(true);
        }
    }



    /// <summary>
    /// 兑换按钮回调
    /// </summary>
    /// <param name="go"></param>
    void BtnCallBackEcchange(GameObject go)
    {
        // Only one row is remembered at a time, so a second click on another row before a reply
        // arrives overwrites the first.
        exclusiveExchangePanel.selectExclusiveExchangeItem = this;
        GGameMsgProcess.GetInstance().SendExclusiveExchangeItemMessage(exclusiveExchangeItem.id);
    }
    /// <summary>
    /// 响应兑换
    /// </summary>
    /// <param name="res"></param>
    public void OnResponseExclusiveExchangeItem(ExclusiveExchangeItemResponse res)
    {

        // Only result 0 changes anything. Any other result leaves the counters and view as they
        // were.
        if (res.result == 0)
        {
            ShowRewardView(true);
            nLeftRoleNum += 1;
            nLeftMultiNum += 1;
            ShowLabSurplusNum();
            StateItemView();
        }
    }

    //设置实时显示剩余兑换次数
    void ShowLabSurplusNum()
    {
        // Shows count/max, for example 4/10 with 4 used and a limit of 10. A limit of -1 shows
        // text 8087 instead.
        if (exclusiveExchangeItem.server_max_num != -1)
            labSurplusNumServer.text = GameTools.GetArrStringToString((string[]) new[]
                {nLeftMultiNum.ToString(), "/", exclusiveExchangeItem.server_max_num.ToString()});
        else
        {
            labSurplusNumServer.text = GameTools.GetErrCodeText(8087);
        }
        if (exclusiveExchangeItem.role_max_num != -1)
            labSurplusNumRole.text = GameTools.GetArrStringToString((string[]) new[]
                {nLeftRoleNum.ToString(), "/", exclusiveExchangeItem.role_max_num.ToString()});
        else
        {
            labSurplusNumRole.text = GameTools.GetErrCodeText(8087);
        }

    }
}
