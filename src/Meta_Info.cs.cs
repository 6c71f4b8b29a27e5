/*
 * Inspector-edited assets for skill effects: the spawn transform and looping flag for one effect,
 * a start delay for a highlight effect, and a list of blast points, each with a delay and an
 * angle.
 */
using UnityEngine;

/// <summary>
/// fx 特效
/// </summary>
public class SkillFx_Meta_Info : ScriptableObject {
	public Vector3 spawnPos = Vector3.zero;
	public Vector3 spawnRotation =  Vector3.zero;
	public Vector3 spawnScale = Vector3.one;
	public bool isLoop = false;
	public bool needBindingLocalPos = false;
}
public class trigger_highlight_effect : ScriptableObject
{
	public float delay = 0;//特效延迟播放的时间
}

public class trigger_jinzhan_baodian_effect : ScriptableObject
{
	public System.Collections.Generic.List<BaoDian> baodians = new System.Collections.Generic.List<BaoDian>();
	
	/// <summary>
	/// Marked Serializable so the baodians list is stored in the asset and can be edited there.
	/// </summary>
	[System.Serializable]
	public class BaoDian{
		public string fxName;
		public float delay = 0;//特效延迟播放的时间
		public float angle;
		
	}
}
