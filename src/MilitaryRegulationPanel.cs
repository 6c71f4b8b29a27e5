/*
 * Closes the war rules panel by its panel id when its close button is pressed.
 */
using UnityEngine;

public class MilitaryRegulationPanel : MonoBehaviour 
{

	//关闭国战规则界面
	public void OnBtnCloseRegulationPanel()
	{
		GameTools.ClosePanelID(PANEL_ID.MilitaryRegulationPanel);
	}

}
