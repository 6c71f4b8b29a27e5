/*
 * Hides the target object on Awake and reactivates it after countDown seconds.
 */
using UnityEngine;

public class SetInvokeWidget : MonoBehaviour {
	[Header("多少秒后激活X控件")]
	public float countDown;
	[Header("要激活的控件")]
	public GameObject go;
	public void Awake () {
		go.SetActive(false);
		// Invoke finds the method by its name string, so renaming SetBtnEnable would silently stop
		// the reactivation.
		Invoke("SetBtnEnable",countDown);
	}
	public void SetBtnEnable(){
		go.SetActive(true);
	}
}
