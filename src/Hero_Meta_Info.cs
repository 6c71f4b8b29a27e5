using UnityEngine;

/// <summary>
/// A hero's animation setup plus its colliders and the place of its name label.
/// </summary>
public class Hero_Meta_Info : Solider_Meta_Info
{
	public Vector2 boxCenter;
	public Vector2 boxSize;
	public Vector3 box3Center;
	public Vector3 box3Size;
	public Vector3 localTopNameLablelPos;
	public Vector3 localTopNameLablelScale;
}
