/*
 * Three NGUI activity panels share this file. ActExpenseGiftItemPanel shows one gift row: its
 * diamond progress toward a cost, its reward icons and a buy button; it sends a buy request and
 * updates itself from the response. ActFundBackPanel fills seven reward slots from the fund-back
 * static pool and sets each slot's countdown, enabled, overdue and received state from its private
 * fields. ActLoginRewardPanel requests login-reward info on Start, then shows the config row for
 * one selected day, with its rewards, texts and a claim button whose state comes from
 * ActivityGameModel.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the expense gift list; it is filled through InitModel and registers itself on its
/// parent panel when the buy button is pressed.
/// </summary>
public class ActExpenseGiftItemPanel : DragItemPanel
{
	public UIGrid outcomeGrid;

	public UIButton btnBuy;

	public UILabel labDiamondNum;

	public UISprite sprMask;

	public UISlider slider;

	public UILabel labProgress;

	public BoxItemGrid gridItem;

	private AcExpenseGiftPanel expenseGiftPanel;

	private CostGiftItem expenseGiftItem;

	/// <summary>
	/// Diamond count passed in at init, reused for the progress label once the purchase succeeds.
	/// </summary>
	private int curDiamondNums;

	public override void InitModel(object objs)
	{
		// objs must be an object[] of at least four elements in this order: CostGiftItem, RoleBuy,
		// AcExpenseGiftPanel, int; any other type throws InvalidCastException.
		object[] array = (object[])objs;
		this.InitView((CostGiftItem)array[0], (RoleBuy)array[1], (AcExpenseGiftPanel)array[2], (int)array[3]);
	}

	public void InitView(CostGiftItem item, RoleBuy roleBuy, AcExpenseGiftPanel parentPanel, int currDiamondNum)
	{
		this.expenseGiftPanel = parentPanel;
		this.expenseGiftItem = item;
		this.curDiamondNums = currDiamondNum;
		// The fields must be assigned before this call, because ShowRewardView reads
		// expenseGiftItem; false lays the icons into outcomeGrid instead of opening a popup.
		this.ShowRewardView(false);
		this.labDiamondNum.text = item.cost.ToString();
		string text = currDiamondNum.ToString() + "/" + item.cost;
		this.labProgress.text = text;
		// Disables the buy button unless the count reaches the cost, e.g. 300 of 500 gives a
		// slider of 0.6 and a grey, disabled button.
		this.setSliderValue(currDiamondNum, item.cost);
		// An already-bought row shows the mask, hides the button and forces the slider full even
		// when the count is below the cost.
		if (roleBuy.buy)
		{
			this.sprMask.gameObject.SetActive(true);
			this.btnBuy.gameObject.SetActive(false);
			this.slider.value = 1f;
			this.labProgress.text = currDiamondNum + "/" + item.cost;
		}
		else
		{
			this.sprMask.gameObject.SetActive(false);
		}
	}

	public void OnResponseExpenseGiftItem(CostGiftItemResponse res)
	{
		// Only result 0 with role_buy.buy set switches the row to the bought state and pops up the
		// rewards; any other response leaves the view as it was.
		if (res.result == 0)
		{
			if (res.role_buy.buy)
			{
				this.sprMask.gameObject.SetActive(true);
				this.btnBuy.gameObject.SetActive(false);
				this.slider.value = 1f;
				this.labProgress.text = this.curDiamondNums + "/" + this.expenseGiftItem.cost;
				this.ShowRewardView(true);
			}
		}
	}

	public void ShowRewardView(bool flag = true)
	{
		// Builds the reward from up to three item slots: an id of 0 skips the slot, and a negative
		// count becomes 0, e.g. item_2 with num -3 gives one entry of 0.
		CommonReward commonReward = new CommonReward();
		if (this.expenseGiftItem.item_1 != 0)
		{
			List<ItemDrop> rewardItems1 = commonReward.item;
			rewardItems1.Add(new ItemDrop
			{
				type = 0,
				itemId = this.expenseGiftItem.item_1,
				num = ((this.expenseGiftItem.item_num_1 < 0) ? 0 : this.expenseGiftItem.item_num_1)
			});
		}
		if (this.expenseGiftItem.item_2 != 0)
		{
			List<ItemDrop> rewardItems2 = commonReward.item;
			rewardItems2.Add(new ItemDrop
			{
				type = 0,
				itemId = this.expenseGiftItem.item_2,
				num = ((this.expenseGiftItem.item_num_2 < 0) ? 0 : this.expenseGiftItem.item_num_2)
			});
		}
		if (this.expenseGiftItem.item_3 != 0)
		{
			List<ItemDrop> rewardItems3 = commonReward.item;
			rewardItems3.Add(new ItemDrop
			{
				type = 0,
				itemId = this.expenseGiftItem.item_3,
				num = ((this.expenseGiftItem.item_num_3 < 0) ? 0 : this.expenseGiftItem.item_num_3)
			});
		}
		// true opens the reward popup through SceneMgr; false draws the icons in place inside
		// outcomeGrid.
		if (flag)
		{
			Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
		}
		else
		{
			NGUITools.ShowCommonReward(this.outcomeGrid, commonReward);
		}
	}

	private void setSliderValue(int curNum, int MaxNum)
	{
		// The ratio is clamped into 0..1, and the button is disabled whenever it is below 1; at
		// 500 of 500 the slider is full and the button state is left as it was.
		float num = (float)curNum / (float)MaxNum;
		if (num >= 1f)
		{
			this.slider.value = 1f;
		}
		else if (num <= 0f)
		{
			this.slider.value = 0f;
			this.btnBuy.defaultColor = Color.grey;
			this.btnBuy.SetState(UIButtonColor.State.Disabled, true);
			this.btnBuy.isEnabled = false;
		}
		else
		{
			this.slider.value = num;
			this.btnBuy.defaultColor = Color.grey;
			this.btnBuy.SetState(UIButtonColor.State.Disabled, true);
			this.btnBuy.isEnabled = false;
		}
	}

	public void OnBuyBtn()
	{
		// parentPanel must already be set by InitView; the row records itself on the parent before
		// the item id is sent.
		this.expenseGiftPanel.curExpenseGiftItem = this;
		GGameMsgProcess.GetInstance().SendExpenseGiftItemMessage(this.expenseGiftItem.id);
	}
}
/// <summary>
/// The fund-back static pool entries from id 4 up to the pool count map to slot index id - 4 in
/// every per-slot array.
/// </summary>
public class ActFundBackPanel : MonoBehaviour
{
	/// <summary>
	/// Number of entries in staticActFundBackPool, read in Awake and used as the last id to show.
	/// </summary>
	private int m_ActDataVoNum;

	/// <summary>
	/// -1 makes UpdatePanel return at once.
	/// </summary>
	private int m_DataID = -1;

	private string m_Cost = string.Empty;

	/// <summary>
	/// 0 selects the not-bought branch of UpdatePanel and hides goMaskBuy.
	/// </summary>
	private int m_num = -1;

	private const int days = 7;

	/// <summary>
	/// Matches the literal offset 4 that the methods below use to turn a pool id into a slot index.
	/// </summary>
	private const int startDay = 4;

	public DragItemPanel[] itemPanel;

	public GameObject[] labAlreadyReceive;

	public GameObject[] labOverdue;

	public UILabel[] labIsCanReceive;

	public UIButton[] btnAccept;

	public UILabel labStartTime;

	public UILabel labDiamondNum;

	public GameObject goMaskBuy;

	public GameObject goMaskOver;

	public UILabel labProgress;

	public UIGrid grid;

	private List<int> listRepeated;

	public UILabel desc;

	private void Awake()
	{
		// Each of the four per-slot arrays needs at least 7 elements, or this loop throws.
		for (int i = 0; i < 7; i++)
		{
			this.labIsCanReceive[i].gameObject.SetActive(false);
			this.labOverdue[i].gameObject.SetActive(false);
			this.labAlreadyReceive[i].gameObject.SetActive(false);
			this.btnAccept[i].enabled = false;
		}
		this.m_ActDataVoNum = Singleton<StaticDataPool>.Instance.staticActFundBackPool._datapool.Count;
	}

	private void Start()
	{
		// Pool entry 1 supplies the cost string shown as the diamond number.
		this.labDiamondNum.text = Singleton<StaticDataPool>.Instance.staticActFundBackPool.GetStaticDataVo(1).cost;
		int i = 4;
		int num = 0;
		// Ids 4..count fill itemPanel[0], [1], ...; a count of 10 fills slots 0..6. Only the first
		// item of each parsed outcome is shown, so each outcome must hold at least one item.
		while (i <= this.m_ActDataVoNum)
		{
			CommonReward commonReward = NGUITools.ParseReward(Singleton<StaticDataPool>.Instance.staticActFundBackPool.GetStaticDataVo(i).outcome, 2147483647);
			this.itemPanel[num].InitModel(new object[]
			{
				BoxRewardType.item,
				commonReward.item[0]
			});
			i++;
			num++;
		}
	}

	private void UpdatePanel()
	{
		if (this.m_DataID == -1)
		{
			return;
		}
		// OnAcceptBtn reads whether goMaskBuy is active, so this choice also decides whether it
		// shows its error tip.
		if (this.m_num == 0)
		{
			this.goMaskBuy.SetActive(false);
		}
		else
		{
			this.goMaskBuy.SetActive(true);
		}
		// The countdown starts at slot 6 with count - m_DataID and drops by one per slot leftward;
		// values of 0 or less are hidden. With a count of 10 and id 6, slots 6..3 show 4, 3, 2, 1
		// and slots 2..0 are hidden.
		int num = this.m_ActDataVoNum - this.m_DataID;
		int num2 = num;
		for (int i = 6; i >= 0; i--)
		{
			this.labIsCanReceive[i].text = num2.ToString();
			this.labIsCanReceive[i].gameObject.SetActive(true);
			if (num2 <= 0)
			{
				this.labIsCanReceive[i].gameObject.SetActive(false);
			}
			num2--;
		}
		// Enables the slot of the current id; an id below 4 enables none.
		if (this.m_DataID >= 4)
		{
			this.btnAccept[this.m_DataID - 4].enabled = true;
		}
		if (this.m_num != 0)
		{
			if (this.m_DataID >= 4)
			{
				// Bought branch: slots for ids 4 through the current one are enabled. When m_num
				// is above 4, the first m_num - 4 slots are disabled and marked overdue. Ids in
				// listRepeated are then marked received and disabled, overriding the earlier
				// enabling; listRepeated must be non-null and hold ids of 4 or more.
				for (int j = 4; j <= this.m_DataID; j++)
				{
					this.btnAccept[j - 4].enabled = true;
				}
				if (this.m_num > 4)
				{
					for (int k = 0; k < this.m_num - 4; k++)
					{
						this.btnAccept[k].enabled = false;
						this.labOverdue[k].gameObject.SetActive(true);
					}
				}
				for (int l = 0; l < this.listRepeated.Count; l++)
				{
					this.labAlreadyReceive[this.listRepeated[l] - 4].gameObject.SetActive(true);
					this.btnAccept[this.listRepeated[l] - 4].enabled = false;
				}
			}
		}
		else
		{
			// Not bought: a cost of "0" shows goMaskOver and stops; otherwise the slots before the
			// current id are marked overdue, e.g. id 6 marks slots 0 and 1.
			if (this.m_Cost == "0")
			{
				this.goMaskOver.SetActive(true);
				return;
			}
			if (this.m_DataID >= 4)
			{
				for (int m = 4; m < this.m_DataID; m++)
				{
					this.labOverdue[m - 4].gameObject.SetActive(true);
				}
			}
		}
	}

	public void OnAcceptBtn(GameObject go)
	{
		// With goMaskBuy inactive, the tip for error text 1005 is shown; with it active, this
		// method does nothing.
		if (!this.goMaskBuy.activeSelf)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1005, new string[0]), 0f, false);
			return;
		}
	}

	public void SetStartTime(int startTime, int endAt)
	{
		// Both times go through MyDateTime, and the label reads Y.M.D-Y.M.D inside an NGUI colour
		// tag. The description comes from activity entry 11.
		MyDateTime myDateTime = new MyDateTime(startTime);
		MyDateTime myDateTime2 = new MyDateTime(endAt);
		string text = string.Concat(new object[]
		{
			"[00ff2a]",
			myDateTime.time.Year,
			".",
			myDateTime.time.Month,
			".",
			myDateTime.time.Day,
			"-",
			myDateTime2.time.Year,
			".",
			myDateTime2.time.Month,
			".",
			myDateTime2.time.Day,
			"[-]"
		});
		this.labStartTime.text = text;
		StaticActivityVo staticDataVo = Singleton<StaticDataPool>.Instance.staticActivityPool.GetStaticDataVo(11);
		this.desc.text = staticDataVo.desc;
	}
}
/// <summary>
/// Covers reward days 2 to 7, 9, 12 and 15, with one preview object and one text pair for each day.
/// </summary>
public class ActLoginRewardPanel : MonoBehaviour
{
	public SelectGroup btnSelectGroup;

	public UILabel labRewardDayTips;

	public UILabel labRewardInfo;

	public GameObject Day2RewardItemShow;

	public GameObject Day3RewardItemShow;

	public GameObject Day4RewardItemShow;

	public GameObject Day5RewardItemShow;

	public GameObject Day6RewardItemShow;

	public GameObject Day7RewardItemShow;

	public GameObject Day9RewardItemShow;

	public GameObject Day12RewardItemShow;

	public GameObject Day15RewardItemShow;

	/// <summary>
	/// The selected day, replaced by BtnChangeIndex; it must match a config row for InitView to
	/// find one.
	/// </summary>
	public int currDay = 2;

	public GameObject btnGet;

	public UILabel labBtnGet;

	public GameObject btnCanel;

	public UIGrid gridItem;

	private Cfg_Login_Reward currDayOfCfgLoginReward;

	private void Awake()
	{
		this.HideAllDayRewardItemLeft();
		this.btnGet.SetActive(false);
		this.labBtnGet.gameObject.SetActive(false);
		this.gridItem.gameObject.SetActive(false);
		UIEventListener.Get(this.btnCanel).onClick = delegate(GameObject go)
		{
			GameTools.ClosePanelIDManage(PANEL_ID.Act_Login_Reward_Panel);
		};
		// The day selector stays disabled until ShowRewardView enables it.
		this.btnSelectGroup.enabled = false;
	}

	private void Start()
	{
		this.btnSelectGroup.callBack = new CallBackWithInt(this.BtnChangeIndex);
		UIEventListener.Get(this.btnGet).onClick = new UIEventListener.VoidDelegate(this.BtnGetOnClick);
		// The handlers are wired before the info request goes out.
		GGameMsgProcess.GetInstance().SendGetLoginRewardInfo();
	}

	private void InitView()
	{
		// The cached row is read later by ShowOrCreateReward, BtnStateAndLabel and BtnGetOnClick.
		// The day switches have no default, so an unlisted day leaves the labels and previews
		// unchanged.
		this.currDayOfCfgLoginReward = Singleton<StaticDataPool>.Instance.configLoginRewardPool.GetLoginRewardVoByDay(this.currDay);
		this.ShowDayRewardItemLeft(this.currDay);
		this.ShowOrCreateReward(true);
		this.InitRewardDayLabel(this.currDay);
		this.InitRewardInfoLabel(this.currDay);
		this.gridItem.gameObject.SetActive(true);
	}

	private void InitRewardDayLabel(int day)
	{
		switch (day)
		{
		case 2:
			// Turns a literal backslash-n in the text into a real line break.
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3156, new string[0]).Replace("\\n", "\n");
			break;
		case 3:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3157, new string[0]).Replace("\\n", "\n");
			break;
		case 4:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3158, new string[0]).Replace("\\n", "\n");
			break;
		case 5:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3159, new string[0]).Replace("\\n", "\n");
			break;
		case 6:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3160, new string[0]).Replace("\\n", "\n");
			break;
		case 7:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3161, new string[0]).Replace("\\n", "\n");
			break;
		case 9:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3162, new string[0]).Replace("\\n", "\n");
			break;
		case 12:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3163, new string[0]).Replace("\\n", "\n");
			break;
		case 15:
			this.labRewardDayTips.text = GameTools.GetErrCodeText(3164, new string[0]).Replace("\\n", "\n");
			break;
		}
	}

	private void InitRewardInfoLabel(int day)
	{
		switch (day)
		{
		case 2:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3165, new string[0]).Replace("\\n", "\n");
			break;
		case 3:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3166, new string[0]).Replace("\\n", "\n");
			break;
		case 4:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3167, new string[0]).Replace("\\n", "\n");
			break;
		case 5:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3168, new string[0]).Replace("\\n", "\n");
			break;
		case 6:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3169, new string[0]).Replace("\\n", "\n");
			break;
		case 7:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3170, new string[0]).Replace("\\n", "\n");
			break;
		// Days 9 and 12 reuse texts 3167 and 3168, the same as days 4 and 5.
		case 9:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3167, new string[0]).Replace("\\n", "\n");
			break;
		case 12:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3168, new string[0]).Replace("\\n", "\n");
			break;
		case 15:
			this.labRewardInfo.text = GameTools.GetErrCodeText(3171, new string[0]).Replace("\\n", "\n");
			break;
		}
	}

	public void ShowOrCreateReward(bool rewardFlag)
	{
		CommonReward commonReward = new CommonReward();
		this.AddRewardToCommonReward(this.currDayOfCfgLoginReward.item1_id, this.currDayOfCfgLoginReward.item1_type, this.currDayOfCfgLoginReward.item1_num, commonReward);
		this.AddRewardToCommonReward(this.currDayOfCfgLoginReward.item2_id, this.currDayOfCfgLoginReward.item2_type, this.currDayOfCfgLoginReward.item2_num, commonReward);
		this.AddRewardToCommonReward(this.currDayOfCfgLoginReward.item3_id, this.currDayOfCfgLoginReward.item3_type, this.currDayOfCfgLoginReward.item3_num, commonReward);
		this.AddRewardToCommonReward(this.currDayOfCfgLoginReward.item4_id, this.currDayOfCfgLoginReward.item4_type, this.currDayOfCfgLoginReward.item4_num, commonReward);
		this.AddRewardToCommonReward(this.currDayOfCfgLoginReward.item5_id, this.currDayOfCfgLoginReward.item5_type, this.currDayOfCfgLoginReward.item5_num, commonReward);
		this.AddRewardToCommonReward(this.currDayOfCfgLoginReward.item6_id, this.currDayOfCfgLoginReward.item6_type, this.currDayOfCfgLoginReward.item6_num, commonReward);
		// true draws the icons into gridItem; false opens the reward popup.
		if (rewardFlag)
		{
			NGUITools.ShowCommonReward(this.gridItem, commonReward);
		}
		else
		{
			Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
		}
	}

	public void AddRewardToCommonReward(int item_id, int item_type, int item_num, CommonReward commonReward)
	{
		// An id of 0 or a null reward is skipped. Type 1 adds a ship-equip drop and type 2 a hero
		// drop. Types 3 and 4 store item_id itself as the gold or diamond amount, so a later slot
		// of the same type replaces an earlier one. Any other type is dropped.
		if (item_id == 0 || commonReward == null)
		{
			return;
		}
		switch (item_type)
		{
		case 1:
			commonReward.item.Add(new ItemDrop
			{
				itemId = item_id,
				type = (int)BoxRewardType.BOX_TABLE_SHIP_EQUIP,
				num = item_num
			});
			break;
		case 2:
			commonReward.item.Add(new ItemDrop
			{
				itemId = item_id,
				type = (int)BoxRewardType.BOX_TYPE_HERO,
				num = item_num
			});
			break;
		case 3:
			commonReward.gold = item_id;
			break;
		case 4:
			commonReward.diamond = item_id;
			break;
		}
	}

	private void HideAllDayRewardItemLeft()
	{
		this.Day2RewardItemShow.SetActive(false);
		this.Day3RewardItemShow.SetActive(false);
		this.Day4RewardItemShow.SetActive(false);
		this.Day5RewardItemShow.SetActive(false);
		this.Day6RewardItemShow.SetActive(false);
		this.Day7RewardItemShow.SetActive(false);
		this.Day9RewardItemShow.SetActive(false);
		this.Day12RewardItemShow.SetActive(false);
		this.Day15RewardItemShow.SetActive(false);
	}

	private void ShowDayRewardItemLeft(int day)
	{
		this.HideAllDayRewardItemLeft();
		switch (day)
		{
		case 2:
			this.Day2RewardItemShow.SetActive(true);
			break;
		case 3:
			this.Day3RewardItemShow.SetActive(true);
			break;
		case 4:
			this.Day4RewardItemShow.SetActive(true);
			break;
		case 5:
			this.Day5RewardItemShow.SetActive(true);
			break;
		case 6:
			this.Day6RewardItemShow.SetActive(true);
			break;
		case 7:
			this.Day7RewardItemShow.SetActive(true);
			break;
		case 9:
			this.Day9RewardItemShow.SetActive(true);
			break;
		case 12:
			this.Day12RewardItemShow.SetActive(true);
			break;
		case 15:
			this.Day15RewardItemShow.SetActive(true);
			break;
		}
	}

	public void BtnStateAndLabel()
	{
		// A received id shows text 2007 and a grey button. Otherwise num = currDay - loginDays: 0
		// or less is claimable (2008), 1 shows 3172, and above 1 shows 3173 with num, e.g. day 5
		// with 3 login days gives 2.
		if (Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward.Contains(this.currDayOfCfgLoginReward.id))
		{
			this.labBtnGet.text = GameTools.GetErrCodeText(2007, new string[0]);
			NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
		}
		else
		{
			int num = this.currDay - Singleton<ActivityGameModel>.Instance.loginDaysLoginReward;
			if (num <= 0)
			{
				this.labBtnGet.text = GameTools.GetErrCodeText(2008, new string[0]);
				NGUITools.SetButtonStateNormal(this.btnGet.GetComponent<UIButton>());
			}
			else if (num == 1)
			{
				this.labBtnGet.text = GameTools.GetErrCodeText(3172, new string[0]);
				NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
			}
			else if (num > 1)
			{
				this.labBtnGet.text = GameTools.GetErrCodeText(3173, new string[]
				{
					num.ToString()
				});
				NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
			}
		}
		this.labBtnGet.gameObject.SetActive(true);
		this.btnGet.SetActive(true);
	}

	public void ShowRewardView()
	{
		// Selects the first config row, in pool order, that is not received and enables the
		// selector; when all rows are received, it redraws currDay and leaves the selector
		// disabled.
		for (int i = 0; i < GameMain.Instance.staticDataPool.configLoginRewardPool._datapool.Count; i++)
		{
			Cfg_Login_Reward cfg_Login_Reward = GameMain.Instance.staticDataPool.configLoginRewardPool._datapool[i];
			if (!Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward.Contains(cfg_Login_Reward.id))
			{
				this.BtnChangeIndex(cfg_Login_Reward.day);
				this.btnSelectGroup.nowSelect = cfg_Login_Reward.day;
				this.btnSelectGroup.enabled = true;
				return;
			}
		}
		this.BtnChangeIndex(this.currDay);
	}

	private void BtnChangeIndex(int day)
	{
		// currDay must be set first, because InitView loads the config row for it.
		this.currDay = day;
		this.InitView();
		this.BtnStateAndLabel();
	}

	private void BtnGetOnClick(GameObject go)
	{
		// Sends the id of the row cached by InitView, which must have run first.
		GGameMsgProcess.GetInstance().SendReceiveLoginReward(this.currDayOfCfgLoginReward.id);
	}
}
