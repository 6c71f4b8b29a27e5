/*
 * Serves as a click target in the soul picker of ChangeGirlPanel. InitData must run before the
 * first click, because clicking moves the shared selection marker onto this button and writes this
 * button's soul id into the panel.
 */
using UnityEngine;

public class SelectSoulAddBtn : MonoBehaviour
{
	private GameObject selectSpriteItem;
	private ChangeGirlPanel parentChangeGirlPanel;
	private long soulDbId;
	void Awake ()
	{
		UIEventListener.Get(gameObject).onClick+=BtnSelectItem;
	}
	
	public void InitData (GameObject selectItem, ChangeGirlPanel parent, long dbid)
	{
		this.selectSpriteItem = selectItem;
		this.parentChangeGirlPanel = parent;
		this.soulDbId = dbid;
	}

	private void BtnSelectItem (GameObject go)
	{
		// SetParent keeps the marker's world position, so the local position must be overwritten
		// next to place it exactly where this button sits.
		this.selectSpriteItem.transform.SetParent (this.transform.parent);
		this.selectSpriteItem.transform.localPosition = this.transform.localPosition;
		this.parentChangeGirlPanel.selectSoulDbId = this.soulDbId;
	}
}
