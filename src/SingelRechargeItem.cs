/*
 * Defines the per-entry data handed to a single-recharge list item, and the item itself. The
 * parent panel builds a SingleRechargeItemInfo for each entry and passes it to InitModel.
 * InitModel fills the labels and the inline reward grid, and picks the button caption from the
 * claim state. Clicking a claimable entry sends a reward request and registers the item with its
 * parent. The parent's ShowReward later calls back into ShowReward(true) to show the popup.
 */
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class SingleRechargeItemInfo
{
	public ActSingleRechargeEntry entry;

	public bool has_reward;

	public bool can_reward;

	public SingelRechargePanel parent;
}

public class SingelRechargeItem : DragItemPanel
{
	public UILabel labName;

	public UILabel labNum;

	public UILabel labBtnName;

	public GameObject btnRecharge;

	public Color btnColor;

	public UIGrid grid;

	private SingleRechargeItemInfo itemInfo;

	public override void InitModel(object obj)
	{
		this.itemInfo = (SingleRechargeItemInfo)obj;
		this.InitView();
		UIEventListener.Get(this.btnRecharge).onClick = new UIEventListener.VoidDelegate(this.BtnOnClick);
		// has_reward is checked before can_reward, so an entry flagged as both shows the claimed
		// caption.
		if (this.itemInfo.has_reward)
		{
			this.labBtnName.text = GameTools.GetErrCodeText(3217, new string[0]);
			return;
		}
		if (this.itemInfo.can_reward)
		{
			this.labBtnName.text = GameTools.GetErrCodeText(3216, new string[0]);
			return;
		}
		this.labBtnName.text = GameTools.GetErrCodeText(3215, new string[0]);
	}

	private void BtnOnClick(GameObject go)
	{
		if (this.itemInfo.has_reward)
		{
			return;
		}
		if (this.itemInfo.can_reward)
		{
			GGameMsgProcess.GetInstance().SendGetActSingleRechargeReward(this.itemInfo.entry.id);
			// Lets the parent's ShowReward find this item and show its popup once the server
			// replies.
			this.itemInfo.parent.selectItemReward = this;
		}
		else
		{
			Messenger.Broadcast<bool>(2000000, false);
		}
	}

	private void InitView()
	{
		this.labName.text = GameTools.GetErrCodeText(3214, new string[]
		{
			this.itemInfo.entry.rmb.ToString()
		});
		this.ShowReward(false);
	}

	/// <summary>
	/// Builds one CommonReward from gold, diamond, items as type 0 and ship_equips as type 3. Zero
	/// ids are skipped and negative counts are clamped to 0. Passing true shows the reward as a
	/// popup panel; false fills this item's grid instead.
	/// </summary>
	public void ShowReward(bool isShow = false)
	{
		CommonReward commonReward = new CommonReward();
		if (this.itemInfo.entry.gold != 0)
		{
			commonReward.gold = this.itemInfo.entry.gold;
		}
		if (this.itemInfo.entry.diamond != 0)
		{
			commonReward.diamond = this.itemInfo.entry.diamond;
		}
		for (int i = 0; i < this.itemInfo.entry.items.Count; i++)
		{
			if (this.itemInfo.entry.items[i].id != 0)
			{
				commonReward.item.Add(new ItemDrop
				{
					type = 0,
					itemId = this.itemInfo.entry.items[i].id,
					num = ((this.itemInfo.entry.items[i].num >= 0) ? this.itemInfo.entry.items[i].num : 0)
				});
			}
		}
		for (int j = 0; j < this.itemInfo.entry.ship_equips.Count; j++)
		{
			if (this.itemInfo.entry.ship_equips[j].id != 0)
			{
				commonReward.item.Add(new ItemDrop
				{
					type = 3,
					itemId = this.itemInfo.entry.ship_equips[j].id,
					num = ((this.itemInfo.entry.ship_equips[j].num >= 0) ? this.itemInfo.entry.ship_equips[j].num : 0)
				});
			}
		}
		if (isShow)
		{
			Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
		}
		else
		{
			NGUITools.ShowCommonReward(this.grid, commonReward);
		}
	}
}
