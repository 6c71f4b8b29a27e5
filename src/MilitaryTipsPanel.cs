/*
 * Both buttons simply close the military tips panel.
 */
using UnityEngine;

public class MilitaryTipsPanel : MonoBehaviour {
	public void OnBtnCancel()
	{
		GameTools.ClosePanelID(PANEL_ID.MilitaryTipsPanel);
	}

	public void OnBtnUse()
	{
		GameTools.ClosePanelID(PANEL_ID.MilitaryTipsPanel);
	}
} // end class
