/*
 * Holds the dbId of the hero in one slot, with -1 meaning empty and set on each enable; dragging a
 * filled slot pops that hero's model from the pool and starts its drag.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class GuildResWarHeroPos : MonoBehaviour {
	private long dbid;
	
	public long DBID
	{
		get { return dbid; }
		
		set
		{
			dbid = value;
		}
	}
	
	public void OnEnable() 
	{
		dbid = -1;
	}
	
	void  OnDragStart()
	{
		OnDragDropStart();
	}
	
	public virtual void OnDragDropStart()
	{
		if(dbid != -1 && transform.childCount == 1)
		{
			GuildResWarDragHeroGrid drag = GuildResWarDragHeroPool.Instance.PopDragHeroModel(dbid);
			UICamera.currentTouch.dragged = drag.gameObject;
			drag.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
			drag.Start();
			drag.OnDragDropStart();
		}
	}
	
	
}
