/*
 * Puts every renderer under a MonoBehaviour onto one named sorting layer and order so they draw by
 * layer and order instead of by z position, then moves any particle systems among them to the FX
 * layer. The icon helpers and texture lookup in this class have no behaviour here.
 */
using UnityEngine;

using com.lorlatra.battlemodule;

public class DebugUtil
{	
	static GUIContent[] labelIcons;
	static GUIContent[] largeIcons;

	public static void SetIcon (GameObject gObj, LabelIcon icon)
	{
	}
	

	public static void SetIcon (GameObject gObj, Icon icon)
	{
	}
	
	static void SetIcon (GameObject gObj, Texture2D texture)
	{
	}
	
	static GUIContent[] GetTextures (string baseName, string postFix, int startIndex, int count)
	{
		return null;
	}
	
	/// <summary>
	/// 设置所有子层级在固定层级和固定排序而不使用 z 坐标排序
	/// </summary>
	/// <param name="parent">MonoBehaviour.</param>
	/// <param name="sortingLayerName">Sorting layer.</param>
	/// <param name="sortingOrder">Sorting order.</param>
	public static void SetChildsLayer(MonoBehaviour parent,com.lorlatra.battlemodule.SortingLayerName sortingLayerName, int sortingOrder = 0){
		Renderer[] children = parent.GetComponentsInChildren<Renderer>();
		foreach(Renderer r in children)
		{
			r.sortingLayerName = sortingLayerName.ToString();
			// The stored order is one above the argument, so the default of 0 gives every renderer
			// order 1.
			r.sortingOrder = sortingOrder+1;
		}
		
		// This loop must run after the first one. Particle renderers were already set by it, and
		// here only their layer is changed to FX, so they keep order sortingOrder+1.
		ParticleSystem[] pChildren = parent.GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem p in pChildren)
		{
			p.renderer.sortingLayerName = SortingLayerName.FX.ToString();
		}
	}
}
