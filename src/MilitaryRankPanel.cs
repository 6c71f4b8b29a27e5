/*
 * Shows one of two tabs of the war rank window, chosen by panleState, which callers set before
 * ShowPanel. Each tab clears its grid, adds one prefab item per config row and then repositions
 * the grid. The win tab lists every CfgWarWinVo row. The grade tab lists the rows returned for the
 * player's group_rank.
 */
using UnityEngine;
using System.Collections.Generic;
using CyraNia.Resource;
using static UI;

public class MilitaryRankPanel : MonoBehaviour 
{
	public enum EnumPanelState{
		PANLENULL = 0,
		WIN ,// 势力排名
		GRADE ,// 军衔说明
	};
	public GameObject goWin;
	public GameObject goGrade;
	public UIGrid WinGrids;// 战报
	public UIGrid IntegralGrids;// 军衔列表
	[HideInInspector]
	public EnumPanelState panleState ;

	///<summary>
	///面板根据状态显示
	///</summary>
	public void ShowPanel()
	{
		// Any other state, including PANLENULL, changes nothing.
		switch (panleState) {
		case EnumPanelState.WIN :
			goWin.SetActive(true);
			if(goGrade != null)
				goGrade.SetActive(false);
			ArrWinShow();
			break;
		case EnumPanelState.GRADE:
			goWin.SetActive(false);
			goGrade.SetActive(true);
			IntergralShow();
			break;
		}
	}

	///<summary>
	///赛事排名界面数据
	///</summary>
	private void ArrWinShow()
	{
		int count = GameMain.Instance.staticDataPool.staticCfgWarWinVoPool._datapool.Count;

		//先要把预制体都删除，我之前没有弄这个玩意
		if (!(WinGrids.GetChildList().size == 0))
		{
			foreach (Transform t in WinGrids.transform)
			{
				Destroy (t.gameObject);
			}
		}
		// Rows are fetched by id i + 1, so the pool's count is read as ids 1 through count.
		for (int i = 0; i < count; i++) 
		{
			///获得路径资源
			string path = GameTools.GetArrStringToString(new string[] {DragItem.commonPrePath, "/", DragItem.MilitaryArrWinItemPanle});
			GameObject go = GameTools.AddChildInitialize(WinGrids.gameObject, path ,".prefab", ResourceType.ASSET);
			//设置数据显示
			go.GetComponent<MilitaryArrWinItemPanle>().SetViewPanelData(GameMain.Instance.staticDataPool.staticCfgWarWinVoPool.GetStaticDataVo(i + 1));
		}
		// Setting repositionNow and calling Reposition lays out the newly added items in the grid.
		WinGrids.repositionNow = true;
		WinGrids.Reposition ();
	}

	///<summary>
	///军衔说明界面数据，显示当前军衔之前的一个军衔和现在当前军衔
	///</summary>
	private void IntergralShow()
	{
		// IntegralGrids is cleared first so each call shows only the current rank rows.
		if (!(IntegralGrids.GetChildList().size == 0))
		{
			foreach (Transform t in IntegralGrids.transform)
			{
				Destroy (t.gameObject);
			}
		}
		List<CfgWarIntegralVo>  list =  GameMain.Instance.staticDataPool.staticCfgWarIntegalVoPool.GetTodayAndAdvance(Singleton<DataPool>.Instance.mMilitaryManager.mainData.group_rank);//得到当前对象军衔等级及之前的一个军衔
		for (int i = 0; i < list.Count; i++) 
		{
			string path = GameTools.GetArrStringToString(new string[] {DragItem.prePath + "/" + DragItem.MilitaryIntegralItemPanel});
			GameObject go = GameTools.AddChildInitialize(IntegralGrids.gameObject, path ,".prefab", ResourceType.ASSET);
			go.GetComponent<MilitaryIntegralItemPanel>().SetShowData(list[i]);
		}
		IntegralGrids.repositionNow = true;
		IntegralGrids.Reposition();
	}
	public void OnBtnClose()
	{
		GameTools.ClosePanelID(PANEL_ID.MilitaryRankPanel);
	}

}
