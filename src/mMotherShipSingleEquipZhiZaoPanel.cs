/*
 * Closes via ShipCtrl.CloseHeChengPanel whenever the bG view, view[2], is clicked.
 */
using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;

public class mMotherShipSingleEquipZhiZaoPanel : PanelUnit
{
	public GameObject bG { get { return basePanel.view[2]; } }

	public override void InitWidget()
	{
		UIEventListener.Get(bG).onClick += OnClick;
	}

	public void OnClick(GameObject btn)
	{
		Singleton<ShipCtrl>.Instance.CloseHeChengPanel();
	}

}
