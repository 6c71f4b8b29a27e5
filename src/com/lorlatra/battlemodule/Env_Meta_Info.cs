/*
 * Battle-module assets: camera shake curves for each axis, each with a rate, and a default camera
 * position and size for the battle environment.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class Camera_Shake_Meta_Info : ScriptableObject {
		public int index ;
		public AnimationCurve xOffsetCurve;
		public AnimationCurve yOffsetCurve;
		public float xRate = 1;
		public float yRate = 1;

	}

	public class Env_Meta_Info : ScriptableObject {
		public Vector3 CameraPos = new Vector3(63f,24f,-10f);
		public int CamerzSize = 29;
	}
}
