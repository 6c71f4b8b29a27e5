/*
 * Drives the VIP recharge gift panel. It requests the gift states, finds the lowest entry not yet
 * bought, and shows either a claim prompt or how much more is needed for the next VIP level, along
 * with up to four reward boxes. InitView takes the status response and fills currentActVipVo,
 * which the get button and showRewardTip then read. The background stays hidden from each enable
 * until a response arrives.
 */
using com.torlebex.xxjn.proto;
using Core;
using System;
using System.Collections.Generic;
using UnityEngine;

public class VipReward : MonoBehaviour
{
	public UILabel tipLab;

	public UILabel buttonLab;

	public UIButton getBtn;

	public UIGrid grid;

	public GameObject[] box;

	public List<int> rewardId;

	public List<int> rewardNum;

	public GetVIPRechargeGiftStatusResponse unit;

	public CfgActVipVo currentActVipVo;

	public GameObject bg;

	/// <summary>
	/// Set at the end of Start. Unity calls OnEnable before the first Start, so the first enable
	/// leaves the request to Start, and later enables send it themselves.
	/// </summary>
	private bool started;

	private void OnEnable()
	{
		this.bg.SetActive(false);
		if (this.started)
		{
			GGameMsgProcess.GetInstance().SendGetVIPRechargeGiftStatesPacket();
		}
	}

	private void Start()
	{
		for (int i = 0; i < this.box.Length; i++)
		{
			this.box[i].SetActive(false);
		}
		UIEventListener.Get(this.getBtn.gameObject).onClick += new UIEventListener.VoidDelegate(this.BtnClick);
		GGameMsgProcess.GetInstance().SendGetVIPRechargeGiftStatesPacket();
		this.started = true;
	}

	public void InitView(GetVIPRechargeGiftStatusResponse res)
	{
		this.bg.SetActive(true);
		this.unit = res;
		int vipLv = GameMain.Instance.dataPool.roleModel.vipLv;
		int maxVipLevel = Singleton<StaticDataPool>.Instance.configVipPool.MaxVipLevel;
		int totoalExp = Singleton<DataPool>.Instance.roleModel.getCurTotoalExp();
		// Caps the next level at the maximum, so at max VIP the target exp is that of the top
		// level.
		int num = Mathf.Min(vipLv + 1, maxVipLevel);
		int vipTotalExp = Singleton<DataPool>.Instance.roleModel.getVipTotalExp(num);
		// Sorted by ascending entry_id, so the loop below picks the lowest unbought entry.
		this.unit.role_buy.Sort(new Comparison<RoleBuy>(this.compare));
		int num2 = 0;
		foreach (RoleBuy current in res.role_buy)
		{
			if (!current.buy)
			{
				num2 = (int)current.entry_id;
				break;
			}
		}
		// Zero means every entry is bought or the list was empty. The tip, button and grid are
		// hidden, and the boxes are left as they were.
		if (num2 == 0)
		{
			this.tipLab.gameObject.SetActive(false);
			this.getBtn.gameObject.SetActive(false);
			this.grid.gameObject.SetActive(false);
			return;
		}
		CfgActVipVo staticDataVo = GameMain.Instance.staticDataPool.configActVip.GetStaticDataVo(num2);
		// If the player's VIP level already meets this entry, it is offered for claiming.
		// Otherwise the config for the next VIP level is shown instead.
		if (staticDataVo.vip <= vipLv)
		{
			this.currentActVipVo = staticDataVo;
			string empty = string.Empty;
			empty = GameTools.GetErrCodeText(2019, new string[0]);
			empty = GameTools.GetReplaceStriing(empty, new string[]
			{
				this.currentActVipVo.vip.ToString()
			});
			this.tipLab.text = empty;
			this.buttonLab.text = GameTools.GetErrCodeText(2008, new string[0]);
		}
		else
		{
			this.currentActVipVo = GameMain.Instance.staticDataPool.configActVip.GetStaticDataVoByVip(vipLv + 1);
			string empty2 = string.Empty;
			empty2 = GameTools.GetErrCodeText(2018, new string[0]);
			// Example: a target of 5000 and a current total of 3200 give (5000 - 3200) / 10 = 180,
			// shown alongside the next level's vip.
			empty2 = GameTools.GetReplaceStriing(empty2, new string[]
			{
				((vipTotalExp - totoalExp) / 10).ToString(),
				this.currentActVipVo.vip.ToString()
			});
			this.tipLab.text = empty2;
			this.buttonLab.text = GameTools.GetErrCodeText(2010, new string[0]);
		}
		this.rewardId.Clear();
		this.rewardNum.Clear();
		this.rewardId.Add(this.currentActVipVo.item_1);
		this.rewardId.Add(this.currentActVipVo.item_2);
		this.rewardId.Add(this.currentActVipVo.item_3);
		this.rewardId.Add(this.currentActVipVo.item_4);
		this.rewardNum.Add(this.currentActVipVo.num_1);
		this.rewardNum.Add(this.currentActVipVo.num_2);
		this.rewardNum.Add(this.currentActVipVo.num_3);
		this.rewardNum.Add(this.currentActVipVo.num_4);
		// rewardId always holds four ids, so boxes past index 3, or with id 0, stay hidden. Counts
		// are passed to the boxes unclamped.
		for (int i = 0; i < this.box.Length; i++)
		{
			this.box[i].SetActive(false);
			if (i < this.rewardId.Count && this.rewardId[i] != 0)
			{
				this.box[i].SetActive(true);
				BoxItemGrid component = this.box[i].GetComponent<BoxItemGrid>();
				object[] args = new object[2];
				args[0] = BoxRewardType.item;
				args[1] = new ItemDrop
				{
					type = 0,
					itemId = this.rewardId[i],
					num = this.rewardNum[i]
				};
				component.InitModel(args);
			}
		}
		if (this.grid != null)
		{
			this.grid.repositionNow = true;
		}
	}

	/// <summary>
	/// Returns 1 only when unit1 has the larger entry_id; otherwise it returns -1.
	/// </summary>
	public int compare(RoleBuy unit1, RoleBuy unit2)
	{
		if (unit1.entry_id > unit2.entry_id)
		{
			return 1;
		}
		return -1;
	}

	/// <summary>
	/// Shows the same four rewards as the boxes in a popup panel, skipping zero ids and showing
	/// negative counts as 0.
	/// </summary>
	public void showRewardTip()
	{
		CommonReward commonReward = new CommonReward();
		if (this.currentActVipVo.item_1 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.currentActVipVo.item_1,
				num = ((this.currentActVipVo.num_1 >= 0) ? this.currentActVipVo.num_1 : 0)
			});
		}
		if (this.currentActVipVo.item_2 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.currentActVipVo.item_2,
				num = ((this.currentActVipVo.num_2 >= 0) ? this.currentActVipVo.num_2 : 0)
			});
		}
		if (this.currentActVipVo.item_3 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.currentActVipVo.item_3,
				num = ((this.currentActVipVo.num_3 >= 0) ? this.currentActVipVo.num_3 : 0)
			});
		}
		if (this.currentActVipVo.item_4 != 0)
		{
			commonReward.item.Add(new ItemDrop
			{
				type = 0,
				itemId = this.currentActVipVo.item_4,
				num = ((this.currentActVipVo.num_4 >= 0) ? this.currentActVipVo.num_4 : 0)
			});
		}
		Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
	}

	private void BtnClick(GameObject goObj)
	{
		string name = goObj.name;
		if (name != null)
		{
			switch (name)
			{
				case "getBtn":
					// Compares against roleInfo.vipLv. Below the entry's vip, it broadcasts
					// 2000000 with false instead of sending the claim.
					if (this.currentActVipVo.vip > GameMain.Instance.dataPool.roleInfo.vipLv)
					{
						Messenger.Broadcast<bool>(2000000, false);
					}
					else
					{
						GGameMsgProcess.GetInstance().SendGetVipRechargeGiftPacket(this.currentActVipVo.id);
					}
					break;
			}
		}
	}
}
