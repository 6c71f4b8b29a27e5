/*
 * Lists hero souls in a scrolling grid with type filters. updateView splits the hero config into
 * souls that can be built from fragments and souls already owned, and orders the owned ones.
 * SwitchBingZhongType then builds argList from the active filter and resizes the UIWrapContent,
 * and InitItem feeds each visible cell from argList. Filter buttons toggle flags in
 * selectSoulType, and a soul-creation response rebuilds everything. Scroll repositioning is
 * deferred to OnLateUpdate through two flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MainScene_SoulPanel : PanelUnit
{
	#region 字段

	/// <summary>
	/// 已召唤的灵魂
	/// </summary>
	public List<SoulModel> listHasHero = new List<SoulModel>();
	/// <summary>
	/// 可合成的灵魂
	/// </summary>
	public List<SoulModel> listCanBuild = new List<SoulModel>();

	/// <summary>
	/// Each entry is an object[] holding one SoulModel, the argument mSoulGrid.InitModel receives,
	/// in filtered display order.
	/// </summary>
	ArrayList argList = new ArrayList();

	public UnityEngine.GameObject backBtn;

	private UIWrapContent wrapContent;

	/// <summary>
	/// Index 0 is the all-types flag; the other indices are compared directly with heroVo.type when
	/// filtering.
	/// </summary>
	bool[] selectSoulType = new bool[7];

	/// <summary>
	/// Number of individual type filters switched on; 0 or 6 resets the view to show all types.
	/// </summary>
	int selectSoulTypeBtnCount = 0;

	/// <summary>
	/// Set by a rebuild or a creation so the scroll fix-up runs once in the next OnLateUpdate.
	/// </summary>
	bool isviewView, isonCreateSoulView;

	private const int wrapContentChildNum = 6;
	#endregion

	#region 初始化监听 / 触发

	public int nowCreateSoul;

	public override void InitWidget()
	{
		backBtn = this.mRoot.transform.Find("fanghui/fanghuiB").gameObject;
		UIEventListener.Get(backBtn).onClick += BtnClick;

		for (int i = 0; i < basePanel.btns.Length; i++)
		{
			UIEventListener.Get(basePanel.btns[i]).onClick += SelectBtnClick;
		}

		wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
		wrapContent.onInitializeItem = InitItem;
	}

	public override void OnEnable()
	{
		// The lists are cleared before the rebuild because updateView only appends.
		argList.Clear();
		listHasHero.Clear();
		listCanBuild.Clear();
		SelectAllBtn(com.lorlatra.battlemodule.BingZhongType.all);
		updateView();
		
	}

    public override void OnLateUpdate()
    {
        base.OnLateUpdate();
        if (isviewView)
        {
            UIPanel pan = basePanel.scrollViews[0].GetComponent<UIPanel>();
            pan.clipOffset = UI.sv_offsetSelectSoulModulePanle;
            basePanel.scrollViews[0].transform.localPosition = UI.sv_PosSelectSoulModulePanle;
            // Counts the whole pages of six items that the restored offset skips; for example, an
            // x offset of 1200 with item size 100 gives 1200 / 600 = 2 WrapContent calls. The
            // offset is truncated to int before dividing.
            int count = (int)pan.clipOffset.x / (wrapContent.itemSize * wrapContentChildNum);
            for (int i = 0; i < count; i++)
            {
                wrapContent.WrapContent();
            }
            isviewView = false;
        }

        if (isonCreateSoulView)
        {
            wrapContent.WrapContent();
            isonCreateSoulView = false;
        }
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CREATESOUL, onCreateSoul);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CREATESOUL, onCreateSoul);
    }

    #endregion

    #region 按钮的响应

    private void BtnClick(UnityEngine.GameObject goObj)
	{
		string btnName = goObj.name;
		switch (btnName)
		{
			case "fanghuiB":
				GameTools.ClosePanelIDManage(panelId);
				break;
		}
	}

	private void SelectBtnClick(GameObject goObj)
	{
		string btnName = goObj.name;
		switch (btnName)
		{
			case "selectFrameAll":
				SelectAllBtn(com.lorlatra.battlemodule.BingZhongType.all);
				break;
			case "selectFrameFighter":
				SelectSoulTypeBtn(com.lorlatra.battlemodule.BingZhongType.gedou);
				break;
			case "selectFrameAssaulter":
				SelectSoulTypeBtn(com.lorlatra.battlemodule.BingZhongType.tuji);
				break;
			case "selectFrameArmorer":
				SelectSoulTypeBtn(com.lorlatra.battlemodule.BingZhongType.zhuangjia);
				break;
			case "selectFramePistoler":
				SelectSoulTypeBtn(com.lorlatra.battlemodule.BingZhongType.zhiyuan);
				break;
			case "selectFrameShotter":
				SelectSoulTypeBtn(com.lorlatra.battlemodule.BingZhongType.sheji);
				break;
			case "selectFrameSniper":
				SelectSoulTypeBtn(com.lorlatra.battlemodule.BingZhongType.juji);
				break;
		}

		// Selecting all six types, or deselecting the last one, falls back to the all filter.
		if (selectSoulTypeBtnCount == 6 || selectSoulTypeBtnCount == 0)
		{
			SelectAllBtn(com.lorlatra.battlemodule.BingZhongType.all);
		}

		SwitchBingZhongType();
		wrapContent.SortBasedOnScrollMovement();
	}

	private void SelectAllBtn(com.lorlatra.battlemodule.BingZhongType bingZhongType)
	{
		int int_bztype = (int)bingZhongType;
		selectSoulType[int_bztype] = true;
		basePanel.normal_sprite[0].gameObject.SetActive(true);

		for (int i = 1; i < basePanel.normal_sprite.Length; i++)
		{
			basePanel.normal_sprite[i].gameObject.SetActive(false);
		}
		for (int i = 1; i < selectSoulType.Length; i++)
		{
			selectSoulType[i] = false;
		}

		selectSoulTypeBtnCount = 0;
	}

	private void SelectSoulTypeBtn(com.lorlatra.battlemodule.BingZhongType bingZhongType)
	{
		int int_bztype = (int)bingZhongType;
		basePanel.normal_sprite[0].gameObject.SetActive(false);
		selectSoulType[0] = false;
		selectSoulType[int_bztype] = !selectSoulType[int_bztype];
		basePanel.normal_sprite[int_bztype].gameObject.SetActive(selectSoulType[int_bztype]);
		// The counter follows the flag's new state: +1 when it turned on, -1 when it turned off.
		selectSoulTypeBtnCount = !selectSoulType[int_bztype] ? selectSoulTypeBtnCount - 1 : selectSoulTypeBtnCount + 1;
	}

	#endregion

	#region 逻辑

	private void updateView()
	{
		List<ConfigHeroVo> temp = Singleton<StaticDataPool>.Instance.configHeroPool.GetList();
		// Sorted by descending id but walked from the end, so heroes are visited in ascending id
		// order; walking backwards also lets RemoveAt drop entries without skipping any.
		temp = temp.OrderByDescending(s => s.id).ToList();

		List<SoulModel> temp_hasHero = new List<SoulModel>();
		for (int i = temp.Count - 1; i >= 0; i--)
		{
			ConfigHeroVo heroVo = temp[i];
            // Heroes whose avatar_id ends in 51 or higher (1052 gives 52) are left out of both
            // lists.
            if (heroVo.avatar_id % 100 >= 51)
            {
                continue;
            }
            com.torlebex.xxjn.proto.CacheSoul soul;
            if ((soul = GameMain.Instance.dataPool.HasHero(heroVo.id)) != null)
			{
				temp_hasHero.Add(new SoulModel(heroVo, soul, SoulModel.State.has, SoulListType.NORMAL));
				// Owned heroes are removed so the fragment pass below only considers heroes not
				// yet owned.
				temp.RemoveAt(i);
			}
		}

		List<SoulModel> temp_useFrag = new List<SoulModel>();
		for (int i = temp.Count - 1; i >= 0; i--)
		{
			ConfigHeroVo heroVo = temp[i];
            if (heroVo.avatar_id % 100 >= 51)
            {
                continue;
            }
            if (GameMain.Instance.dataPool.HasEngoushHeroFragment(heroVo))
			{
				temp_useFrag.Add(new SoulModel(heroVo, null, SoulModel.State.notHas_canBuild, SoulListType.NORMAL));
				temp.RemoveAt(i);
			}
		}
		foreach (SoulModel model in temp_useFrag)
		{
			argList.Add(new object[] { model });
			listCanBuild.Add(model);
		}

		// Owned souls are ordered in tiers: canGaiZo true before false, then within each,
		// canJinJie true before false, then SoulPanelSoulOrder inside each tier.
		List<IGrouping<bool, SoulModel>> ok_ok_else = temp_hasHero.GroupBy(t => t.canGaiZo).ToList();
		List<IGrouping<bool, SoulModel>> ok_ok2 = new List<IGrouping<bool, SoulModel>>();
		var temp_ok = ok_ok_else.Find(t => t.Key == true);
		if (temp_ok != null)
			ok_ok2.Add(temp_ok);
		temp_ok = ok_ok_else.Find(t => t.Key == false);
		if (temp_ok != null)
			ok_ok2.Add(temp_ok);

		foreach (var item in ok_ok2)
		{
			List<IGrouping<bool, SoulModel>> temp_else_Lv = item.GroupBy(t => t.canJinJie).ToList();
			List<IGrouping<bool, SoulModel>> ok_ok3 = new List<IGrouping<bool, SoulModel>>();
			temp_ok = temp_else_Lv.Find(t => t.Key == true);
			if (temp_ok != null)
				ok_ok3.Add(temp_ok);
			temp_ok = temp_else_Lv.Find(t => t.Key == false);
			if (temp_ok != null)
				ok_ok3.Add(temp_ok);

			foreach (var item_ok3 in ok_ok3)
			{
				List<SoulModel> sortList = item_ok3.ToList();
				sortList.Sort(GameTools.SoulPanelSoulOrder);
				for (int i = 0; i < sortList.Count; i++)
				{
					argList.Add(new object[] { sortList[i] });
					listHasHero.Add(sortList[i]);
				}
			}
		}

		// SwitchBingZhongType clears argList and rebuilds it from the two lists, so the entries
		// added above are replaced.
		SwitchBingZhongType();
	}

	private void SwitchBingZhongType()
	{
		argList.Clear();

		// With the all flag off, a model is kept when its heroVo.type equals the index of a
		// selected flag; build-ready souls still come before owned ones.
		if (selectSoulType[0] == false)
		{
			for (int i = 0; i < listCanBuild.Count; i++)
			{
				SoulModel model = listCanBuild[i];

				for (int j = 0; j < selectSoulType.Length; j++)
				{
					if (selectSoulType[j] == true)
					{
						 if (model.heroVo.type == j)
						{
							argList.Add(new object[] { model });
						}
					}
				}
			}

			for (int i = 0; i < listHasHero.Count; i++)
			{
				SoulModel model = listHasHero[i];

				for (int j = 0; j < selectSoulType.Length; j++)
				{
					if (selectSoulType[j] == true)
					{
						if (model.heroVo.type == j)
						{
							argList.Add(new object[] { model });
						}
					}
				}
			}
		}
		else
		{
			for (int i = 0; i < listCanBuild.Count; i++)
			{
				argList.Add(new object[] { listCanBuild[i] });
			}

			for (int i = 0; i < listHasHero.Count; i++)
			{
				argList.Add(new object[] { listHasHero[i] });
			}
		}

		wrapContent.minIndex = 0;
		// A single entry sets maxIndex to 1, not 0; InitItem hides the cell for index 1 because it
		// is past the end of argList.
		if (argList.Count - 1 == 0)
		{
			wrapContent.maxIndex = 1;
		}
		else
		{
			wrapContent.maxIndex = argList.Count - 1;
		}
		wrapContent.enabled = true;

		isviewView = true;
	}

	private void InitItem(GameObject go, int wrapIndex, int nIndex)
	{
		// Indices past the end of argList hide the cell instead of binding it.
		if (nIndex < argList.Count)
		{
			go.SetActive(true);
			go.GetComponent<mSoulGrid>().InitModel(argList[nIndex]);
		}
		else
		{
			go.SetActive(false);
		}
	}

	/// <summary>
	/// 创建英雄了要刷下界面
	/// </summary>
	void onCreateSoul(object obj)
	{
		// Shows the new soul, then rebuilds both lists from scratch; the extra flag asks
		// OnLateUpdate for one more WrapContent pass after the scroll restore.
		Singleton<SceneMgr>.Instance.ShowGetSoul(nowCreateSoul, null);
		argList.Clear();
		listCanBuild.Clear();
		listHasHero.Clear();
		updateView();
		wrapContent.SortBasedOnScrollMovement();

		isonCreateSoulView = true;
	}
	#endregion
}
