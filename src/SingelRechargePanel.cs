/*
 * Same flow as the diamond panel, but for the plain single-recharge activity. Start requests the
 * data, and InitView sorts entries by ascending id and spawns one SingelRechargeItem per entry
 * with its claimed and claimable flags. ShowReward shows the selected item's popup, then requests
 * fresh data.
 */
using com.torlebex.xxjn.proto;
using Core;
using DG.Tweening;
using System;
using System.Collections;
using static UI;
using UnityEngine;

public class SingelRechargePanel : MonoBehaviour
{
	public UIGrid grid;

	public SingelRechargeItem selectItemReward;

	private void Start()
	{
		GGameMsgProcess.GetInstance().SendGetActSingleRecharge();
	}

	public void ShowReward()
	{
		// selectItemReward is assigned by an item's click handler, so this expects a click to have
		// happened first.
		this.selectItemReward.ShowReward(true);
		GGameMsgProcess.GetInstance().SendGetActSingleRecharge();
	}

	public void InitView(GetActSingleRechargeResponse res)
	{
		res.entries.Sort(new Comparison<ActSingleRechargeEntry>(this.SortById));
		ArrayList arrayList = new ArrayList();
		for (int i = 0; i < res.entries.Count; i++)
		{
			arrayList.Add(new SingleRechargeItemInfo
			{
				entry = res.entries[i],
				has_reward = res.has_reward.Contains(res.entries[i].id),
				can_reward = res.can_reward.Contains(res.entries[i].id),
				parent = this
			});
		}
		string arg = DragItem.singelRechargeItem;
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
