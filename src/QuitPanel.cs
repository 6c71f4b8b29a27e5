/*
 * Quit confirmation dialog. Its buttons either restart the game, exit through the platform SDK, or
 * just close the dialog.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class QuitPanel : MonoBehaviour
{
    public GameObject btnQuit;
    public GameObject btnBackServer;
    public GameObject btnMark;

    #region pager implements

    void Start()
    {
        UIEventListener.Get(btnQuit).onClick += this.BtnClick;
        UIEventListener.Get(btnBackServer).onClick += this.BtnClick;
        UIEventListener.Get(btnMark).onClick += this.BtnClick;
    }

    void BtnClick(GameObject go)
    {
        // Picks the action by the clicked object's name, not by field. The `btnBack`, `btnQuit`
        // and `zezhao` objects must carry those exact names, and unknown names do nothing.
        switch (go.name)
        {
            case "btnBack":
                // Restarts first, then destroys this dialog.
                GameMain.Instance.GameReStart();
                Destroy(this.gameObject);
                break;
            case "btnQuit":
                PlatformManager.exitSDK();
                Destroy(this.gameObject);
                break;
            
            case "zezhao":
                Destroy(this.gameObject);
                break;
            default:
                break;
        }
    }
    #endregion
}
