/*
 * On Start, loads the sprite named by spriteName from the chosen directory type into this object's
 * UI2DSprite. It logs when the component or name is missing.
 */
using UnityEngine;
using CyraNia.Resource;

public class SpriteDynamicLoading : MonoBehaviour {

	/// <summary>
	/// 图片的名字包含路径 如： "Icon/item/1402"
	/// </summary>
	[Header("图片的名字包含路径，例子：Icon/item/1402")]
	public string spriteName;

	/// <summary>
	/// 图片的路径
	/// </summary>
	[Header("图片的路径的类型")]
	public ResourceCommon.MainDirectType spritePathType;

	// Use this for initialization
	void Start () {
		SetSpriteIcon ();
	}
	
	private void SetSpriteIcon(){

		UI2DSprite ui2DSprite = transform.GetComponent<UI2DSprite> ();

		// Only logs; execution continues either way.
		if (!ui2DSprite) {
			JNDebugger.Debugger.LogError("-- silent -- SpriteDynamicLoading 空间必须挂在UI2DSprite控间上，" + transform.name + "此对象上没有UI2DSprite");

		}

		// string.Empty.Equals(null) is false, so a null name is not logged.
		if (string.Empty.Equals (spriteName)) {
			JNDebugger.Debugger.LogError("-- silent -- SpriteDynamicLoading 控件 中 图片的名字不能为空");
		}

		ui2DSprite.sprite2D = GameTools.LoadAssetIconByType (spriteName, this.spritePathType);


	}

}
