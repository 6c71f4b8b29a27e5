/*
 * ScriptableObject asset storing a muzzle's local position and a local scale, both set in the
 * Inspector.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class FuYouPao_Meta_Info : ScriptableObject{
	[UnityEngine.Header("枪口的位置")]
	public Vector3 localPos;
	[Header("浮游炮的大小")]
	public Vector3 localScale ;
}
