/*
 * Lets the player browse owned ships in a centred carousel, pick one, and toggle a skill list and
 * an info view. On enable it sorts the ship manager's ships, stamps each with its sorted position
 * in index, and spawns one ShipShowGrid per ship. Centring on a card writes that card's DB id into
 * ShipModel.defaultShipDBid, which both the select button and the arrow visibility read. The skill
 * grid is built from level-1 ship skill configs passed as rows. Listeners on the centre signal and
 * both toggles are added and removed in the base listener hooks, and the cached card list is
 * cleared on disable.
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
public class mCurMotherShipPanel : PanelUnit
{ 
	public UIGrid shipGird { get { return basePanel.grid[0]; } }

	public UIGrid shipSkillGrid { get { return basePanel.grid[1]; } }

	public UICenterOnChild center_onchild { get { return shipGird.GetComponent<UICenterOnChild>(); } }

	/// <summary>
	/// Holds the cards spawned by InitShips, filled one by one from the spawn coroutine's callback;
	/// both toggle handlers switch the colliders of every card in it.
	/// </summary>
	public List<ShipShowGrid> shipGrids = new List<ShipShowGrid>();

	public GameObject leftBtn { get { return basePanel.btns[0]; } }
	public GameObject rightBtn { get { return basePanel.btns[1]; } }
	public GameObject chooseBtn { get { return basePanel.btns[2]; } }

	public UIToggle yingCangB { get { return basePanel.toggle[0]; } }
	public UIToggle genghuanjinengB { get { return basePanel.toggle[1]; } }

    public GameObject shipInfoView { get { return basePanel.view[0]; } }
    public GameObject shipInfoShow { get { return basePanel.view[1]; } }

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
        // InitShips appends without clearing, so emptying the list here keeps each enable from
        // adding a second set of cards to it.
        shipGrids.Clear();
    }
	protected override void OnAddListener()
	{
		center_onchild.centerSignal += OnDragCenterStart;
		EventDelegate.Add(genghuanjinengB.onChange, OnShowSkillsInfoViewToggle);
		EventDelegate.Add(yingCangB.onChange, OnyingCangBToggle);
	}

	protected override void OnRemoveListener()
	{
		center_onchild.centerSignal -= OnDragCenterStart;
		EventDelegate.Remove(genghuanjinengB.onChange, OnShowSkillsInfoViewToggle);
		EventDelegate.Remove(yingCangB.onChange, OnyingCangBToggle);
        
	}

	void OnDragCenterStart()
{
    // With no centred card the default ship id keeps its previous value.
    if (center_onchild.mCenteredObject==null) {
        Debugger.Log(" this !^^^^^^^^^");
        return;
    }
        var m_ShipShowGrid = center_onchild.mCenteredObject.GetComponent<ShipShowGrid>();
     Singleton<ShipModel>.Instance.defaultShipDBid = m_ShipShowGrid.shipDBId;
}

	public void OnBtnClick(GameObject btn)
	{
		// The arrows find the centring component by a fixed child path under mRoot rather than
		// through center_onchild; they pass -1 or 1 as the first SwitchOffset argument.
		var dragScrollView = mRoot.transform.Find("Sprite/Scroll View/Grid").GetComponent<UICenterOnChild>();
		string name = btn.name;
		switch (name)
		{
			case "jiantouL":
				dragScrollView.SwitchOffset(-1, 0);
				break;
			case "jiantouR":
				dragScrollView.SwitchOffset(1, 0);
				break;
			case "shengjiB":
				Singleton<ShipCtrl>.Instance.AskShipUpdateLevel();
				break;
            case "selectShip":
			// A ship that is on expedition can't be chosen: the error text for code 2023 is shown
			// as a tip and the panel stays open.
			if (Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid).onExpedition) {
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2023), 0, false); return;
                        }
                        // Choosing clears isExpedition, stores the ship as the expedition model's
                        // current selection, and then closes this panel.
                        Singleton<ShipModel>.Instance.isExpedition = false;
                        GameMain.Instance.dataPool.expeditionModel.curSelectShip
                             = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
                        GameTools.ClosePanelID(PANEL_ID.MainScene_mCurMotherShipPanel);
 
				break;
			case "mask":
				// The mask flips the skill toggle and then runs the toggle handler itself to
				// refresh the skill view, colliders and arrows.
				genghuanjinengB.value = !genghuanjinengB.value;
				OnShowSkillsInfoViewToggle();
				break;
            case "ruleInfoBtn":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.CarrierBattleRulePanel, ".prefab", ResourceType.ASSET, false);
                break;
        }
	}

	public void InitView()
	{
		InitShips();
		InitShipSkill();
	}

	private void InitShips()
	{
		var positionsIds = new ArrayList();
		
		// Ships are copied out of the manager's dictionary into a list so they can be sorted with
		// ShipHaveSkillEmptySortOrder.
		var ships = new List<Ship>();
		foreach (var item in Singleton<ShipMgr>.Instance.ships)
		{
			ships.Add(item.Value);
		}
        ships.Sort(GameTools.ShipHaveSkillEmptySortOrder);
        for (int i = 0; i < ships.Count; i++)
        {
            // index stores each ship's sorted position; SetShipSwitchBtn compares it with 0 and
            // with ShipMgr.index - 1. For example, if ShipMgr.index is 3, the ship at index 1
            // shows both arrows while the skill view is hidden.
            ships[i].index = i;
        }
        
        foreach (var item in ships)
		{
			positionsIds.Add(new object[]
			{
				item,
			});
		}

		int _index = 0;
		string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipShowGrid;
		// Cards are named 0, 1, 2… in spawn order, and the grid is recentred once every card has
		// been spawned.
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(shipGird, positionsIds, path, 1, (DragItemPanel dragItemPanel) =>
		{
			var cardBase = dragItemPanel as ShipShowGrid;
			shipGrids.Add(cardBase);
			cardBase.transform.name = _index + "";
			_index++;
		}, () =>
		{
			shipGird.GetComponent<UICenterOnChild>().Recenter();
        }, true));
	}

	private void InitShipSkill()
	{
		var configShipSkillDics = Singleton<StaticDataPool>.Instance.configShipSkillPool.getList();
		// Only level-1 configs are kept. They are split with 4 as the column count, and each
		// resulting inner array becomes one row of skill ids for SpawnDrag2dArrayItems.
		List<CfgShipskillVo> configShipSkillDicList = configShipSkillDics.Where(t => t.skill_level == 1).ToList();

		var ShipOfSkillOfSlot = Util.SpliteToArrays_CertainCols(configShipSkillDicList.ToArray(), 4);
		var positionsIds = new ArrayList[ShipOfSkillOfSlot.Length];
		for (int i = 0; i < positionsIds.Length; i++)
		{
			positionsIds[i] = new ArrayList();
			for (int j = 0; j < ShipOfSkillOfSlot[i].Length; j++)
			{
				positionsIds[i].Add(new object[]
				{
					ShipOfSkillOfSlot[i][j].skillId,
				});
			}
		}

		string pathRow = UI.DragItem.prePath + "/" + UI.DragItem.ShipSkillGridRow;
		string pathCol = UI.DragItem.prePath + "/" + UI.DragItem.ShipSkillGrid;

		GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(
			shipSkillGrid, pathRow, positionsIds,
			pathCol, 1,
			null,
			() =>
			{
				// Once the grid is built, the skill view follows the toggle. In expedition mode it
				// is forced hidden and both arrows are recomputed, so they then depend only on the
				// selected ship's index.
				shipSkillGrid.transform.parent.gameObject.SetActive(genghuanjinengB.value);
				if (Singleton<ShipModel>.Instance.isExpedition)
				{
                                shipSkillGrid.transform.parent.gameObject.SetActive(false);
					SetShipSwitchBtn(true);
					SetShipSwitchBtn(false);
				}
			}));
		// The choose button appears only in expedition mode, and the skill toggle only outside it.
		chooseBtn.SetActive(Singleton<ShipModel>.Instance.isExpedition);
		genghuanjinengB.gameObject.SetActive(!Singleton<ShipModel>.Instance.isExpedition);
	}
public void SetShipSwitchBtn(bool isLeft) {
               var selectShipDBid=Singleton<ShipModel>.Instance.defaultShipDBid;
		Ship selectShip = Singleton<ShipMgr>.Instance.GetByDBID(selectShipDBid);
		// The selected ship comes from defaultShipDBid; while the skill view is active, both
		// arrows are hidden whatever the ship's position.
		bool isShiptLeftOrRight= shipSkillGrid.transform.parent.gameObject.activeSelf;
            if (isLeft)
            {
			leftBtn.gameObject.SetActive(isShiptLeftOrRight ?false: selectShip.index > 0);
            }
            else
            {
			rightBtn.gameObject.SetActive(isShiptLeftOrRight ? false : selectShip.index < Singleton<ShipMgr>.Instance.index - 1);
            }
}
	public void OnShowSkillsInfoViewToggle()
	{
        
        // Showing skills disables every card's collider, recomputes both arrows, and hides the
        // yingCangB toggle; hiding skills reverses each of these.
        shipSkillGrid.transform.parent.gameObject.SetActive(genghuanjinengB.value);
        foreach (var item in shipGrids)
        {
            item.transform.collider.enabled = !genghuanjinengB.value;
        }
        SetShipSwitchBtn(true);
		SetShipSwitchBtn(false);
		yingCangB.gameObject.SetActive(!genghuanjinengB.value);
	}
public void OnyingCangBToggle()
{
    foreach (var item in shipGrids)
    {
        // Card colliders follow the toggle, while shipInfoView and shipInfoShow take opposite
        // visibility.
        item.transform.collider.enabled = yingCangB.value;
    }

    shipInfoView.gameObject.SetActive(yingCangB.value);
    shipInfoShow.gameObject.SetActive(!yingCangB.value);

    var content = yingCangB.transform.Find("content").GetComponent<UISprite>();
    // The sprite name is looked up as error text 8179 when the toggle is on and 8180 when it is
    // off.
    content.spriteName=yingCangB.value?GameTools.GetErrCodeText(8179):GameTools.GetErrCodeText(8180);
}

}
