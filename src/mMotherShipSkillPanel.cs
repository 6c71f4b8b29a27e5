/*
 * On every enable, lists each level-1 ship skill config, sorted by ShipSkillOpenLockSortOrder, as
 * a ShipSkillDetailGrid item in one grid.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using System;
using CyraNia.Resource;

public class mMotherShipSkillPanel : PanelUnit
{

	public UIGrid skill_grid { get { return basePanel.grid[0]; } }

	public ShipSkillDetailGrid childShipSkillDetailGrid;

	public override void OnEnable()
	{
		InitView();
	}

	public void InitView()
	{
		var configShipSkillDics = Singleton<StaticDataPool>.Instance.configShipSkillPool.getList();
		// Filtering to level 1 leaves one entry per skill level-1 config rather than one per
		// level.
		List<CfgShipskillVo> configShipSkillDicList = configShipSkillDics.Where(t => t.skill_level == 1).ToList();
        configShipSkillDicList.Sort(GameTools.ShipSkillOpenLockSortOrder);
		var positionsIds = new ArrayList();
		for (int j = 0; j < configShipSkillDicList.Count; j++)
		{
			// Each item receives its skill id plus a reference to this panel as its second
			// argument.
			positionsIds.Add(new object[]
			{
				configShipSkillDicList[j].skillId,
				this
			});
		}

		string path = GameTools.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.ShipSkillDetailGrid);

		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(skill_grid, positionsIds, path, 1, null, null, true));
	}

}
