/*
 * Shows a prompt whose ok button restarts the game through GameMain and then destroys the prompt.
 */
using UnityEngine;

public class common_reconnect : MonoBehaviour
{
    public NetType netType;
    public GameObject ok;
	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(ok.gameObject).onClick += this.OnBtnClick;
	}

    public void OnBtnClick(GameObject btn)
    {
        GameMain.Instance.GameReStart();
        GameObject.Destroy(this.gameObject);
    }
}
