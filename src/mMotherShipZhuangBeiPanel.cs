/*
 * Drives a ship-equip screen: a carousel of every level-1 ship config, with a side view that
 * depends on whether the centred ship is owned. On enable it spawns one ShipGrid per config, then
 * shows the side view for ShipModel.zhuangPei_shipId. Centring a card writes its shipId into the
 * model, and the selection-change and ship-create-effect-finished messages both rerun
 * OnSelectShipChange. Disabling the screen hides the ShipEquipUsePanel.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using System;
using JNDebugger;
using CyraNia.Resource;

public class mMotherShipZhuangBeiPanel : PanelUnit
{
	public UIGrid shipGird { get { return basePanel.grid[0]; } }

	public UICenterOnChild center_onchild { get { return shipGird.GetComponent<UICenterOnChild>(); } }

	/// <summary>
	/// Reset before each spawn in InitShips and refilled as cards arrive from the spawn coroutine.
	/// </summary>
	public List<ShipGrid> shipGrids = new List<ShipGrid>();
	
	public GameObject leftBtn { get { return basePanel.btns[0]; } }
	public GameObject rightBtn { get { return basePanel.btns[1]; } }
	
	public GameObject zhaungPeiPanel { get { return basePanel.view[0]; } }

	public GameObject buildPanel { get { return basePanel.view[1]; } }
	
	
	public override void InitWidget()
	{
		foreach (GameObject btn in basePanel.btns)
		{
			UIEventListener.Get(btn).onClick += OnBtnClick;
		}
	}

	public override void OnEnable()
	{
		InitView();
	}
	
	public override void OnDisable()
	{
		// The panel is looked up directly by id, so this expects ShipEquipUsePanel to be present
		// in the current scene's panels.
		Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipEquipUsePanel].Hide();
	}
	protected override void OnAddListener()
	{
		center_onchild.centerSignal += OnDragCenterStart;
		Messenger.AddListener(NotiConst.gameModel_ship_zhuangpei_curSelectShip_changeSignal, OnSelectShipChange);
		Messenger.AddListener(NotiConst.gameView_ship_create_effectFinish, OnSelectShipChange);
	}

	protected override void OnRemoveListener()
	{
		center_onchild.centerSignal -= OnDragCenterStart;
		Messenger.RemoveListener(NotiConst.gameModel_ship_zhuangpei_curSelectShip_changeSignal, OnSelectShipChange);
		Messenger.RemoveListener(NotiConst.gameView_ship_create_effectFinish, OnSelectShipChange);
	}

	void OnDragCenterStart()

	{
            // With no centred card, both ship ids in the model keep their previous values.
            if (center_onchild.mCenteredObject==null) {
                Debugger.Log(" this !^^^^^^^^^");
                return;
            }
		var m_ShipShowGrid = center_onchild.mCenteredObject.GetComponent<ShipGrid>();
		Singleton<ShipModel>.Instance.zhuangPei_shipId = m_ShipShowGrid.shipId;
		// Both model fields receive the same config ship id from the centred card.
		Singleton<ShipModel>.Instance.curZhuangPeiToMuJianShipId = m_ShipShowGrid.shipId;
	}

	public void OnBtnClick(GameObject btn)
	{
		string name = btn.name;
		switch (name)
		{
			case "jiantouL":
				center_onchild.SwitchOffset(-1, 0);
				break;
			case "jiantouR":
				center_onchild.SwitchOffset(1, 0);
				break;
		}
	}

	public void InitView()
	{
		InitShips();

		OnSelectShipChange();
		
	}

	private void InitShips()
	{

		var positionsIds = new ArrayList();

		var configShipDics = Singleton<StaticDataPool>.Instance.configShipPool._datapool;
		List<CfgShipVo> configShipDicList = configShipDics.Where(t => t.level == 1).ToList();
		// Without the BUILD_SHIP ruby view flag, the configs stay in the pool's order.
		if (GameTools.GetRubyView(RubyType.BUILD_SHIP))
		{
			configShipDicList.Sort(GameTools.ShipHaveBuildSortOrder);
		}

		
		for (int j = 0; j < configShipDicList.Count; j++)
		{
			positionsIds.Add(new object[]
			{
				configShipDicList[j].id,
			});
		}

		int _index = 0;
		shipGrids.Clear();
		string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipGrid;
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(shipGird, positionsIds, path, 1, (DragItemPanel dragItemPanel) =>
		{
			var cardBase = dragItemPanel as ShipGrid;
			shipGrids.Add(cardBase);
			// Cards are named by spawn order, and the grid is recentred only after the last one is
			// spawned.
			cardBase.transform.name = _index + "";
			_index++;
		}, () =>
		{
			shipGird.GetComponent<UICenterOnChild>().Recenter();
		}, true));
	}

	public void OnSelectShipChange()
	{

		// zhaungPeiPanel is shown and initialised with false in both branches; the build panel is
		// shown and initialised only when no owned ship matches the id.
		Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
		if (ship != null)
		{
			zhaungPeiPanel.gameObject.SetActive(true);
			zhaungPeiPanel.GetComponent<ship_zhuangpei_panel>().InitView(false);
			buildPanel.gameObject.SetActive(false);
		}
		else
		{
			zhaungPeiPanel.gameObject.SetActive(true);
			zhaungPeiPanel.GetComponent<ship_zhuangpei_panel>().InitView(false);
			buildPanel.gameObject.SetActive(true);
			buildPanel.GetComponent<ship_build_panel>().InitView();
		}
	}
}
