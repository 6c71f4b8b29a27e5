/*
 * On Start, copies the configured sorting layer name and sorting order onto every Renderer on this
 * GameObject, not on its children.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class CFX_EnvControl : MonoBehaviour
{
	public SortingLayerName curSortingLayer;
	public int curSortingOrder;
	public Renderer[] renderEntityList;


	// Use this for initialization
	void Start ()
	{
		renderEntityList = GetComponents<Renderer> ();
		foreach (Renderer r in renderEntityList) {
			r.sortingLayerName = curSortingLayer.ToString ();
			r.sortingOrder = curSortingOrder;
		}
	}
}
