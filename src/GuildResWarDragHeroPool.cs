/*
 * Keeps the draggable hero models for this screen. SpawnDragHeroModel builds one per PkData, and
 * the other methods find models by dbId. Pop shows a model and Push hides it and parents it back
 * under the selection panel, so models are reused instead of destroyed. ClearModel destroys every
 * spawned GameObject and empties both lists.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class GuildResWarDragHeroPool : Singleton<GuildResWarDragHeroPool>
{
	/// <summary>
	/// All lookups use Find, so if two models share a dbId, only the first one is ever returned.
	/// </summary>
	public List<GuildResWarDragHeroGrid> dragHeroModelPool = new List<GuildResWarDragHeroGrid>();
	/// <summary>
	/// Root objects of the spawned models. ClearModel destroys them.
	/// </summary>
	public List<GameObject> listHeroModelPool = new List<GameObject>();

	public void ClearModel()
	{
		for (int i = 0; i < listHeroModelPool.Count; i++)
		{
			GameObject.Destroy(listHeroModelPool[i]);
		}
		listHeroModelPool.Clear();
		dragHeroModelPool.Clear();
	}

	/// <summary>
	/// Returns the first model with this dbId without changing its state, or null if there is none.
	/// </summary>
	public GuildResWarDragHeroGrid HasHeroModel(long dbId)
	{
		return dragHeroModelPool.Find(t =>t.dbId == dbId);
	}
	
	/// <summary>
	/// Activates and returns the matching model; when there is none, it logs an error and returns
	/// null.
	/// </summary>
	public GuildResWarDragHeroGrid PopDragHeroModel(long dbId)
	{
		GuildResWarDragHeroGrid drag = dragHeroModelPool.Find(t =>t.dbId == dbId);
		
		if (drag!=null)
		{
			drag.gameObject.SetActive(true); return drag; 
		}
		else
		{
			UnityEngine.Debug.LogError(" 没有 机娘 ? "+ dbId);

			return null;
		} 
	}
	
	/// <summary>
	/// Hides the model and reparents it under the selection panel, returning true; returns false
	/// and logs when no model matches.
	/// </summary>
	public bool PushDragHeroModel(long dbId)
	{
		GuildResWarDragHeroGrid drag = dragHeroModelPool.Find(t =>t.dbId == dbId);
		
		if (drag!=null){
			drag.gameObject.SetActive(false);
			drag.transform.parent =  GuildResWarSelectHeroPanel.instance.transform;
			return true;
		}
		else
		{
			UnityEngine.Debug.LogError(" 没有 机娘 ? "+ dbId);
			return false;
		} 
	}

	public GuildResWarDragHeroGrid SpawnDragHeroModel(PkData info)
	{
		GameObject gameObject = UnityEngine.GameObject.Instantiate(Singleton<HeroResUnitPool>.Instance.LoadDragHeroRes(info.heroID).Asset) as UnityEngine.GameObject;
		// The shadow and topHUD_bg children are hidden when the prefab has them.
		Transform shadow = gameObject.transform.FindChild("shadow");
		Transform topHUD_bg = gameObject.transform.FindChild("topHUD_bg");
		if(shadow){shadow.gameObject.SetActive(false);}
		if(topHUD_bg){topHUD_bg.gameObject.SetActive(false);}
		
		gameObject.name = info.dbID +" : " + info.heroID + " :  " + info.heroName;
		listHeroModelPool.Add(gameObject);
		// The model is scaled to 0.1 and takes the layer of the "2DUI" object.
		gameObject.transform.localScale = new Vector3(0.1f,0.1f, 0.1f);  
		gameObject.transform.localPosition = new Vector3(0,0,0);
		gameObject.layer = GameObject.Find("2DUI").layer;
		ReadyFightScene_DragHeroGrid dragHeroGird =gameObject.GetComponent<ReadyFightScene_DragHeroGrid>();
		// The prefab's ReadyFightScene_DragHeroGrid component is removed and this screen's drag
		// component is added in its place.
		GameObject.Destroy(dragHeroGird);
		gameObject.AddComponent<GuildResWarDragHeroGrid>();
		GuildResWarDragHeroGrid drag = gameObject.GetComponent<GuildResWarDragHeroGrid>();
		drag.dbId = info.dbID;
		drag.heroInfo = info;
		drag.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(info.heroID, gameObject);
		drag.heroAnimGameObject.GetComponent<MeshRenderer>().sortingLayerName =SortingLayerName.Default.ToString();
		drag.heroAnimGameObject.layer = 5;
		// Called after heroAnimGameObject is set, so the model gets a single box collider sized
		// from its hero data.
		AddBoxCollider(gameObject);
		dragHeroModelPool.Add(drag);
		
		return drag;
	}
	
	/// <summary>
	/// Removes every BoxCollider2D and BoxCollider at once with DestroyImmediate, so the box added
	/// next is the only one; Destroy would keep them until the frame ends.
	/// </summary>
	private void RemoveAllBoxColliderOr2D(GameObject go)
	{
		List<BoxCollider2D> c2ds =go.GetComponents<BoxCollider2D>().ToList();
		for (int i = 0; i < c2ds.Count; i++)
		{
			GameObject.DestroyImmediate(c2ds[i]);
		}
		
		List<BoxCollider> cds =go.GetComponents<BoxCollider>().ToList();
		for (int i = 0; i < cds.Count; i++)
		{
			GameObject.DestroyImmediate(cds[i]);
		}
	}
	
	/// <summary>
	/// Center and size come from HeroControl's hero_Meta_Info; without HeroControl no collider is
	/// added and an error is logged.
	/// </summary>
	private void AddBoxCollider(GameObject go)
	{
		RemoveAllBoxColliderOr2D(go);
		HeroControl hc = go.GetComponent<HeroControl>();
		if(hc)
		{
			BoxCollider bc =	 go.AddComponent<BoxCollider>();
			bc.center = hc.hero_Meta_Info.box3Center;
			bc.size = hc.hero_Meta_Info.box3Size;
		}
		else
		{
			JNDebugger.Debugger.LogError(GameTools.GetArrStringToString(go.name," no exist !!!"));
		}
		
	}
	
}
