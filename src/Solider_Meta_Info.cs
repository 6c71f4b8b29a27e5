using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;

/// <summary>
/// Per-unit animation setup: for each clip name, how the played clip is chosen (read by
/// AnimatorMgr.GetClipInfo).
/// </summary>
public class Solider_Meta_Info : ScriptableObject
{
	/// <summary>
	/// Single plays the clip named after the enum; Mutiply_Random appends one of the
	/// comma-separated suffixes in paramters; Mutiply_Specifiy plays the name the caller passes.
	/// </summary>
	public enum CurAnimationClipType
	{
		Single,
		Mutiply_Random,
		Mutiply_Specifiy,
	}

	[System.Serializable]
	public class AnimationClipInfo
	{
		public AnimationClipNameEnum curAnimationName;
		public CurAnimationClipType curAnimationClipType;
		public string paramters;
		public bool needLoop;
	}

	public List<AnimationClipInfo> animationInfos = new List<AnimationClipInfo>();
}
