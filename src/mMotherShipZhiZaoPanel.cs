/*
 * A PanelUnit subclass whose public InitView has an empty body.
 */
using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;
public class mMotherShipZhiZaoPanel : PanelUnit
{

	public void InitView()
	{
	}

}
