/*
 * Flipbook animation that sets the main texture's offset and scale so that one grid cell shows per
 * frame, looping over the whole sheet.
 */
using UnityEngine;

public class UvAnimator : MonoBehaviour {

	public float tileX = 24;  //X方向帧数
	public float tileY = 1;   //Y方向帧数
	public float fps = 10;

	void Update () {
		// With the defaults at 3.05 s, frame 30 wraps to 6, which gives column 6, row 0 and an
		// offset of 0.25, 0.
		int index = (int)(Time.time* fps);
		index %= (int)(tileX * tileY);
		Vector2 uv = new Vector2(1/tileX,1/tileY);

		int indexI = (int)(index%tileX);
		int indexJ = (int)(index/tileX);

		Vector2 pos = new Vector2(indexI*uv.x,indexJ*uv.y);
		renderer.material.SetTextureOffset("_MainTex",pos);
		renderer.material.SetTextureScale("_MainTex",uv);
	}
}
