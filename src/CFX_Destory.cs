/*
 * Destroys an effect on request, first passing this GameObject to destroySignal, then removing
 * reallyDestroy or, if it is unset, this GameObject itself.
 */
using UnityEngine;

public class CFX_Destory : MonoBehaviour {
	public Callback<GameObject> destroySignal;
	public GameObject reallyDestroy;
	public void CustomDestroy(){
		if (destroySignal != null) {
			destroySignal (gameObject);
		}

		Object.Destroy (reallyDestroy != null ? reallyDestroy : gameObject);
	}
}
