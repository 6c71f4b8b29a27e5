/*
 * Requests the single-recharge-diamond activity data on Start, builds one info object per entry
 * sorted by ascending id, and spawns a list item for each into the grid. ShowReward pops up the
 * selected item's reward and then requests the data again, so the list is rebuilt with fresh claim
 * states.
 */
using com.torlebex.xxjn.proto;
using Core;
using DG.Tweening;
using System;
using System.Collections;
using static UI;
using UnityEngine;

public class SingelRechargeDiamondPanel : MonoBehaviour
{
	public UIGrid grid;

	public SingelRechargeDiamondItem selectItemRewardDiamond;

	private void Start()
	{
		GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();
	}

	public void ShowReward()
	{
		// selectItemRewardDiamond has to be set before this runs. The request that follows
		// refreshes the claimed and claimable flags.
		this.selectItemRewardDiamond.ShowReward(true);
		GGameMsgProcess.GetInstance().SendGetActSingleRechargeDiamond();
	}

	public void InitView(GetActSingleRechargeResponse res)
	{
		res.entries.Sort(new Comparison<ActSingleRechargeEntry>(this.SortById));
		ArrayList arrayList = new ArrayList();
		for (int i = 0; i < res.entries.Count; i++)
		{
			arrayList.Add(new SingelRechargeDiamondItemInfo
			{
				entry = res.entries[i],
				has_reward = res.has_reward.Contains(res.entries[i].id),
				can_reward = res.can_reward.Contains(res.entries[i].id),
				parent = this
			});
		}
		string arg = DragItem.singelRechargeDiamondItem;
		// The coroutine is started on GameMain, so its lifetime is tied to that object rather than
		// to this panel.
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(this.grid, arrayList, arg, 1f, null, null, true));
	}

	private int SortById(ActSingleRechargeEntry x, ActSingleRechargeEntry y)
	{
		if (x.id < y.id)
		{
			return -1;
		}
		if (x.id == y.id)
		{
			return 0;
		}
		return 1;
	}
}
