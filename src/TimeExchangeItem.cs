/*
 * Shows one entry of a limited-time exchange list: what it gives, what it costs, how many
 * exchanges are left, and whether today is its day. The list passes a TimeExchangeItemInfo to
 * InitModel, which fills the grids and counter through InitView. ShowMark then sets the mask,
 * button and countdown by comparing the entry's day with the current day. Pressing the button
 * makes this item the owning panel's current one and sends the exchange request. A successful
 * TimeExchangeItemResponse raises the local used count, pops up the reward and refreshes the
 * counter.
 */
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class TimeExchangeItemInfo
{
	public TimeExchangeItem timeExchangeItem;

	public RoleNum roleNum;

	public LimitedTimeExchangePanel timeExchangePanel;

	public int day;
}

public class TimeExchangePanel : DragItemPanel
{
	public UIGrid outcomeGrid;

	public UIGrid costGrid;

	public BoxItemGrid gridItem;

	public GameObject btnExchange;

	public UILabel labExchangeNum;

	public UILabel labExchangeNumText;

	public UISprite sprMask;

	public UILabel labDay;

	public UILabel labDayText;

	public UISprite dueSprite;

	public UISprite yugaoSprite;

	public UILabel labText;

	/// <summary>
	/// Exchanges already made. Starts from roleNum.num and is raised locally by ShowRewardView.
	/// </summary>
	private int roleNums;

	public TimeExchangeItem timeExchangeItem;
    
	public LimitedTimeExchangePanel timeExchangePanel;

	private void Awake()
	{
		UIEventListener.Get(this.btnExchange).onClick = new UIEventListener.VoidDelegate(this.OnExchangeBtn);
	}

	public override void InitModel(object curargs)
	{
		TimeExchangeItemInfo timeExchangeItemInfo = (TimeExchangeItemInfo)curargs;
		// InitView must run first, because ShowMark reads timeExchangeItem, which InitView sets.
		this.InitView(timeExchangeItemInfo.timeExchangeItem, timeExchangeItemInfo.roleNum, timeExchangeItemInfo.timeExchangePanel);
		this.ShowMark(timeExchangeItemInfo.roleNum, timeExchangeItemInfo.day);
	}

	public void InitView(TimeExchangeItem item, RoleNum roleNum, LimitedTimeExchangePanel timeExchange)
	{
		this.timeExchangePanel = timeExchange;
		// Every spawned item assigns itself here, so the last one initialized stays current until
		// OnExchangeBtn reassigns it.
		this.timeExchangePanel.currTimeExchangeItem = this;
		this.timeExchangeItem = item;
		this.roleNums = roleNum.num;
		// A max_num of zero or less leaves the counter label untouched. A max_num of -1 is also
		// excluded from the mask check below.
		if (0 < item.max_num)
		{
			this.labExchangeNum.text = item.max_num.ToString();
		}
		this.addGridItem();
		if (item.max_num != -1 && this.roleNums >= item.max_num)
		{
			this.sprMask.gameObject.SetActive(true);
		}
		this.updateView();
	}

	/// <summary>
	/// The outcome grid gets up to two items as type 0 and one equip as type 3. The cost grid is
	/// built the same way from the cost fields. Zero ids are skipped and negative counts are shown
	/// as 0.
	/// </summary>
	private void addGridItem()
	{
		CommonReward commonReward = new CommonReward();
		if (this.timeExchangeItem.reward1 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.timeExchangeItem.reward1,
				num = ((this.timeExchangeItem.reward_num1 >= 0) ? this.timeExchangeItem.reward_num1 : 0)
			});
		}
		if (this.timeExchangeItem.reward2 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.timeExchangeItem.reward2,
				num = ((this.timeExchangeItem.reward_num2 >= 0) ? this.timeExchangeItem.reward_num2 : 0)
			});
		}
		if (this.timeExchangeItem.reward_equip1 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 3,
				itemId = this.timeExchangeItem.reward_equip1,
				num = ((this.timeExchangeItem.reward_equip_num1 >= 0) ? this.timeExchangeItem.reward_equip_num1 : 0)
			});
		}
		NGUITools.ShowCommonReward(this.outcomeGrid, commonReward);
		CommonReward commonReward2 = new CommonReward();
		if (this.timeExchangeItem.cost1 != 0)
		{
			commonReward2.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.timeExchangeItem.cost1,
				num = ((this.timeExchangeItem.cost_num1 >= 0) ? this.timeExchangeItem.cost_num1 : 0)
			});
		}
		if (this.timeExchangeItem.cost2 != 0)
		{
			commonReward2.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.timeExchangeItem.cost2,
				num = ((this.timeExchangeItem.cost_num2 >= 0) ? this.timeExchangeItem.cost_num2 : 0)
			});
		}
		if (this.timeExchangeItem.cost_equip1 != 0)
		{
			commonReward2.item.Add(new ItemDrop
			{
				type = 3,
				itemId = this.timeExchangeItem.cost_equip1,
				num = ((this.timeExchangeItem.cost_equip_num1 >= 0) ? this.timeExchangeItem.cost_equip_num1 : 0)
			});
		}
		NGUITools.ShowCommonReward(this.costGrid, commonReward2);
	}

	private void flushGrid(UIGrid grid)
	{
		grid.Reposition();
		grid.repositionNow = true;
		NGUITools.SetDirty(grid.gameObject);
	}

	public void ShowMark(RoleNum roleNum, int time)
	{
		// The button starts disabled and is re-enabled only on the entry's own day.
		this.btnExchange.collider.enabled = false;
		// Example with day 5. At time 6 the entry is masked as past. At time 5 it is open, unless
		// the used count equals max_num exactly. At time 3 it is masked, with the preview sprite
		// and a countdown label of 2.
		if (this.timeExchangeItem.day - time < 0)
		{
			this.sprMask.gameObject.SetActive(true);
		}
		else if (this.timeExchangeItem.day - time == 0)
		{
			this.sprMask.gameObject.SetActive(false);
			this.btnExchange.collider.enabled = true;
			if (roleNum.num == this.timeExchangeItem.max_num)
			{
				this.sprMask.gameObject.SetActive(true);
				this.btnExchange.collider.enabled = false;
			}
		}
		else if (this.timeExchangeItem.day - time > 0)
		{
			this.sprMask.gameObject.SetActive(true);
			this.dueSprite.gameObject.SetActive(false);
			this.yugaoSprite.gameObject.SetActive(true);
			this.labDayText.gameObject.SetActive(true);
			this.labDay.gameObject.SetActive(true);
			this.labDay.text = (this.timeExchangeItem.day - time).ToString();
		}
	}

	public void OnEnable()
	{
	}

	public void Disable()
	{
	}

	public void OnResponseTimeExchangeItem(TimeExchangeItemResponse res)
	{
		// Any other result leaves the count and the view unchanged.
		if (res.result == ActivityResult.ACTIVITY_SUCCESS)
		{
			this.ShowRewardView();
			this.updateView();
		}
	}

	private void ShowRewardView()
	{
		// The used count is raised locally; no new RoleNum is read here.
		this.roleNums++;
		if (0 < this.timeExchangeItem.max_num && this.roleNums >= this.timeExchangeItem.max_num)
		{
			this.sprMask.gameObject.SetActive(true);
		}
		CommonReward commonReward = new CommonReward();
		if (this.timeExchangeItem.reward1 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.timeExchangeItem.reward1,
				num = ((this.timeExchangeItem.reward_num1 >= 0) ? this.timeExchangeItem.reward_num1 : 0)
			});
		}
		if (this.timeExchangeItem.reward2 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.timeExchangeItem.reward2,
				num = ((this.timeExchangeItem.reward_num2 >= 0) ? this.timeExchangeItem.reward_num2 : 0)
			});
		}
		if (this.timeExchangeItem.reward_equip1 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 3,
				itemId = this.timeExchangeItem.reward_equip1,
				num = ((this.timeExchangeItem.reward_equip_num1 >= 0) ? this.timeExchangeItem.reward_equip_num1 : 0)
			});
		}
		Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
	}

	/// <summary>
	/// Example: with max_num 3 and two exchanges made, the label shows 1 left. At three exchanges
	/// it shows 0 and the mask is turned on.
	/// </summary>
	private void updateView()
	{
		if (0 < this.timeExchangeItem.max_num)
		{
			this.labExchangeNum.text = (this.timeExchangeItem.max_num - this.roleNums).ToString();
		}
		if (this.roleNums == this.timeExchangeItem.max_num)
		{
			this.sprMask.gameObject.SetActive(true);
		}
	}

	public void OnExchangeBtn(GameObject go)
	{
		// Set before the request, so the panel's currTimeExchangeItem points at the item whose
		// exchange is pending.
		this.timeExchangePanel.currTimeExchangeItem = this;
		GGameMsgProcess.GetInstance().SendTimeExchangeItemMessage(this.timeExchangeItem.id);
	}
}
