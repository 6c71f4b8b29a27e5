/*
 * Lists the owned heroes that the expedition model accepts, strongest first, in a recycling wrap
 * grid so the player can pick one. OnEnable clears both lists and rebuilds them through
 * updateView. updateView filters the heroes, sorts them, wraps each one as a one-element argument
 * array and sets the grid's index range. The grid then calls InitItem for each cell it shows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using Core;


public class ExpeditionChooseHeroPanel : PanelUnit
{

	public GameObject backBtn;
	private UIWrapContent wrapContent;
	ArrayList argList = new ArrayList ();
	public List<SoulModel> listHasHero = new List<SoulModel> ();//已经拥有的武将
	
	public override void InitWidget ()
	{
		
		backBtn = mRoot.transform.Find ("fanghui/fanghuiB").gameObject;
		UIEventListener.Get (backBtn).onClick += BtnClick;
		wrapContent = basePanel.grid [0].GetComponent<UIWrapContent> ();
		wrapContent.onInitializeItem = InitItem;		
	}
	
	public override void OnEnable ()
	{
		argList.Clear ();
		listHasHero.Clear ();
		updateView ();
	}
	
	protected override void OnAddListener ()
	{
	}
	
	protected override void OnRemoveListener ()
	{
	}
	
	private void BtnClick (GameObject goObj)
	{
		switch (goObj.name) {
		case "fanghuiB":
			GameTools.ClosePanelID (PANEL_ID.ExpeditionChooseHeroPanel);
			break;
		}
	}
	
	private void updateView ()
	{
		foreach (CacheSoul temp in GameMain.Instance.dataPool.herosDic.Values) {
			if (GameMain.Instance.dataPool.expeditionModel.isMeetConditions (temp)) {//满足条件的武将	
				ConfigHeroVo configHeroVO = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo (temp.soulId);
				listHasHero.Add (new SoulModel (configHeroVO, temp, SoulModel.State.has, SoulListType.EXPEDITION));
			}
		}
		// compare orders by battle power descending, then level descending, then id descending:
		// heroes with powers 800 and 500 sort with the 800 hero first.
		listHasHero.Sort (compare);
		foreach (SoulModel temp in listHasHero) {
			argList.Add (new System.Object[]{temp});
		}
		
		wrapContent.minIndex = 0;
		// With exactly one hero the range becomes 0..1 rather than 0..0, and InitItem hides the
		// cell for index 1 because 1 is not below argList.Count. With no heroes maxIndex is -1.
		if ((argList.Count - 1) == 0) {
			wrapContent.maxIndex = 1;
		} else {
			wrapContent.maxIndex = argList.Count - 1;
		}
		wrapContent.enabled = true;
		
	}
	
	
	public int compare (SoulModel soul1, SoulModel soul2)
	{
		// Battle power is computed again on each call, up to four times per comparison.
		if (Formula.GetSoulBattlePower (soul1.cacheSoul.id) < Formula.GetSoulBattlePower (soul2.cacheSoul.id)) {
			return 1;
		} else if (Formula.GetSoulBattlePower (soul1.cacheSoul.id) == Formula.GetSoulBattlePower (soul2.cacheSoul.id)) {
			if (soul1.cacheSoul.level < soul2.cacheSoul.level) {
				return 1;
			} else if (soul1.cacheSoul.level == soul2.cacheSoul.level) {
				if (soul1.cacheSoul.id < soul2.cacheSoul.id) {
					return 1;
				} else if (soul1.cacheSoul.id == soul2.cacheSoul.id) {
					return 0;
				} else {
					return -1;
				}
			} else {
				return -1;
			}
		} else {
			return -1;
		}
	}
	
	
	private void InitItem (GameObject go, int wrapIndex, int nIndex)
	{
		if (nIndex < argList.Count) {
			go.SetActive (true);	
			go.GetComponent<mSoulGrid> ().InitModel (argList [nIndex]);
		} else {
			go.SetActive (false);
		}
	}
}
