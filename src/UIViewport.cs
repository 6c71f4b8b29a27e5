using UnityEngine;


/// <summary>
/// The viewport camera simply adjusts the camera rect to match the bounding box of the specified target UI rectangle.
/// Keep in mind that if you want your 3D models to line up with your UI elements, you should keep them as children of
/// the UI's anchor.
/// In any case, it doesn't matter if you have your UI as a child of the viewport, or the viewport with a child of UI.
/// Keeping them as children of the anchor simply makes it easier to move the UI using the transform, and the font size
/// will be correct.
/// You can also adapt in a similar setup for a minimap or figure out your own wildest ambitions regarding this system.
/// </summary>
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// By default we'll use the main camera for source.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// The upper-left corner of the UI viewport.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// The lower-right corner of the UI viewport.
	/// </summary>

	public Transform bottomRight;

	/// <summary>
	/// Full size of the viewport.
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;

	/// <summary>
	/// Find the source camera and cache it.
	/// </summary>

	void Start()
	{
		// LateUpdate relies on this cache, so Start must have run first.
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	/// <summary>
	/// Constantly adjust the camera's rect to match the bounding box of the specified UI virtual area.
	/// </summary>

	void LateUpdate ()
	{
		// Nothing is fitted while either corner is unassigned, so the camera keeps its last rect.
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom-right corner gives the rect's bottom edge. On a
			// 1000x500 screen with corners at (100,400) and (600,150), the rect is x 0.1, y 0.3, w
			// 0.5, h 0.5.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width,
				(tl.y - br.y) / Screen.height);

			// Scaling by the height fraction keeps world units per pixel the same as a full-screen
			// camera of size fullSize. With h 0.5 and fullSize 1, the size is 0.5.
			float size = fullSize * rect.height;

			// Avoid setting values that are already set as doing so results in unnecessary re-draws
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
