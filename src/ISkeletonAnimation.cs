/*
 * Spine animator contract: bone-update events, a LateUpdate step, and the Skeleton.
 */
using UnityEngine;

public interface ISkeletonAnimation {
	event UpdateBonesDelegate UpdateLocal;
	event UpdateBonesDelegate UpdateWorld;
	event UpdateBonesDelegate UpdateComplete;
	void LateUpdate();
	Spine.Skeleton Skeleton { get; }
}
