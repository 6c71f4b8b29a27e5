/*
 * Hosts the war window. On Start it opens the main panel and records it in curPanelId, so the
 * button handler skips reopening it. Closing shuts the recorded panel first and then this one.
 */
using UnityEngine;

public class MilitarySelectPanel : MonoBehaviour {
	
	PANEL_ID curPanelId;

	void Awake () {
	
	}
	
	//显示面板
	void SetShowPanel(PANEL_ID id)
	{
		// Only MilitaryMainPanel is handled; any other id leaves curPanelId and the open panels
		// unchanged.
		switch (id)
		{
		case PANEL_ID.MilitaryMainPanel:
			{
				//记录界面状态
				curPanelId = PANEL_ID.MilitaryMainPanel;
				GameTools.OpenPanelIDManage(PANEL_ID.MilitaryMainPanel);
			}
			break;
		}
	}
	
	//切换到国战主界面
	public void OnBtnShowMilitaryPanel()
	{
		if(curPanelId != PANEL_ID.MilitaryMainPanel)
		{
			SetShowPanel(PANEL_ID.MilitaryMainPanel);
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		//默认显示主界面
		SetShowPanel(PANEL_ID.MilitaryMainPanel);
	}
	
	void OnDestroy()
	{
	}

	//关闭国战界面
	public void OnBtnClosePanel()
	{
		if(curPanelId != PANEL_ID.PanelNull)
		{//关闭上一个Panel界面
			GameTools.ClosePanelIDManage(curPanelId);
		}
		GameTools.ClosePanelIDManage(PANEL_ID.MilitarySelectPanel);
	}
}
