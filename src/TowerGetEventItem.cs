/*
 * A popup that offers tower events to choose from. InitModel takes the owning TowerItem and a list
 * of event ids, and InitView fills one icon and description per slot. A button click passes the
 * chosen id to the owner's requestGetEventSignal and destroys the popup.
 */
using UnityEngine;
using System.Collections.Generic;


public class TowerGetEventItem : DragItemPanel {
	public TowerItem owner;
	public List<int> curEventId;
	public Callback<int, int> curChoseIndexChangeSignal;
	public List<GameObject> btns;
	public List<UI2DSprite> icons;
	public selectManager mgr;
	public List<UILabel> descs;

	void Start()
	{
		btns.ForEach (t => {
			UIEventListener.Get (t.gameObject).onClick += BtnClick;
		});
	}

	public void BtnClick(GameObject btn)
	{
		if (owner.requestGetEventSignal != null) {
			// Each button's GameObject name must parse as an index into curEventId; a button named
			// "1" picks the second id.
			owner.requestGetEventSignal (curEventId [int.Parse (btn.name)]);
		}
		Destroy (this.gameObject);
	}

	public override void InitModel (object curargs)
	{
		object[] param = (object[])curargs;
		owner = param [0] as TowerItem;
		curEventId = param [1] as List<int>;
		InitView ();
	}

	void OnEnable()
	{

	}

	void OnDisable()
	{

	}

	public void InitView()
	{
		// The loop runs over icons.Count, so curEventId and descs need at least that many entries.
		for(int i=0;i<icons.Count;i++)
		{
			NGUITools.ShowTowerEventIcon (icons [i], curEventId [i]);
			var model = GameMain.Instance.staticDataPool.cfgTowerEventVoDataPool.configs.Find (t => t.id == curEventId[i]);
			descs [i].text = model.desc;
		}

	}
}
