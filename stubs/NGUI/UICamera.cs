// Stand-in for NGUI: UICamera, the event system of the UI (what is hovered or touched, and sending events).
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public delegate void OnScreenResize();

    /// <summary>One pointer: what it pressed, what it drags and how far it moved.</summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
    }

    public static Camera currentCamera;
    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;
    public static Vector3 lastWorldPosition = Vector3.zero;
    public static OnScreenResize onScreenResize;

    /// <summary>Sends an event (OnClick, OnPress, OnDrag...) to the object, as a touch on it does.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }
}
