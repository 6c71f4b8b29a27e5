/*
 * Highlights the easy, normal and hard mode icons for a star count. mReset paints every icon and
 * selection entry black. SetStar, for values zero to three, paints the three icons and the first
 * entry of each selection list white and gives those entries the click callback.
 */
using System.Collections.Generic;
using UnityEngine;

public class selectModeMgr : MonoBehaviour
{
	public GameObject easyIcon;

	public List<GameObject> easySelect;

	public GameObject normalIcon;

	public List<GameObject> normalSelect;

	public GameObject hardIcon;

	public List<GameObject> hardSelect;

	private void Awake()
	{
		mReset();
	}

	public void SetStar(mStarNum starNum, UIEventListener.VoidDelegate OnClickCallBack)
	{
		mReset();
		// Any other mStarNum value leaves everything black, and onClick handlers set by an earlier
		// call stay on their entries.
		switch (starNum)
		{
		case mStarNum.zero:
		case mStarNum.one:
		case mStarNum.two:
		case mStarNum.three:
			// Only element 0 of each selection list is lit and made clickable, so each list needs
			// at least one entry.
			easyIcon.GetComponent<UIWidget>().color = Color.white;
			easySelect[0].GetComponent<UIWidget>().color = Color.white;
			// The callback is assigned, so each SetStar call replaces the earlier one and a click
			// invokes it once.
			UIEventListener.Get(easySelect[0]).onClick = OnClickCallBack;
			normalIcon.GetComponent<UIWidget>().color = Color.white;
			normalSelect[0].GetComponent<UIWidget>().color = Color.white;
			UIEventListener.Get(normalSelect[0]).onClick = OnClickCallBack;
			hardIcon.GetComponent<UIWidget>().color = Color.white;
			hardSelect[0].GetComponent<UIWidget>().color = Color.white;
			UIEventListener.Get(hardSelect[0]).onClick = OnClickCallBack;
			break;
		}
	}

	private void mReset()
	{
		// Only colours are reset; click handlers are not cleared.
		easyIcon.GetComponent<UIWidget>().color = Color.black;
		easySelect.ForEach(delegate(GameObject t)
		{
			t.GetComponent<UIWidget>().color = Color.black;
		});
		normalIcon.GetComponent<UIWidget>().color = Color.black;
		normalSelect.ForEach(delegate(GameObject t)
		{
			t.GetComponent<UIWidget>().color = Color.black;
		});
		hardIcon.GetComponent<UIWidget>().color = Color.black;
		hardSelect.ForEach(delegate(GameObject t)
		{
			t.GetComponent<UIWidget>().color = Color.black;
		});
	}
}
