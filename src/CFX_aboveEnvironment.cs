/*
 * Each time it is enabled, moves this object's and its active children's renderers onto the
 * Environment sorting layer, leaving sorting orders unchanged.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class CFX_aboveEnvironment : MonoBehaviour
{

	void OnEnable()
	{
		SetRenderers();
	}

	public void SetRenderers()
	{
		Renderer[] renders = GetComponentsInChildren<Renderer>();
		foreach (Renderer r in renders)
		{
			r.sortingLayerName = SortingLayerName.Environment.ToString();
		}
	}
}
