/*
 * Lets the player bind the account to Facebook or Google. A click on either bind button sets the
 * platform's login type to the matching binding mode and then starts a platform login. A click on
 * the mask closes the panel.
 */
using UnityEngine;

public class BindingPanel : MonoBehaviour
{
    public GameObject BindingFB;
    public GameObject BindingGoogle;
    public GameObject mark;
    void Start()
    {
        UIEventListener.Get(BindingFB).onClick = new UIEventListener.VoidDelegate(BtnOnClick);
        UIEventListener.Get(BindingGoogle).onClick = new UIEventListener.VoidDelegate(BtnOnClick);
        UIEventListener.Get(mark).onClick = new UIEventListener.VoidDelegate(BtnOnClick);
    }

    private void BtnOnClick(GameObject go)
    {
        // Buttons are told apart by GameObject name, so an object renamed in the scene no longer
        // matches any case.
        switch (go.name)
        {
            // loginType is set before login() so the login runs in binding mode. The cast throws
            // if the active platform is not XinMaTaiPlatform.
            case "btnBangdingFB":
                ((XinMaTaiPlatform)PlatformManager.platform).loginType = XinMaTaiPlatform.LoginType.BindingFB;
                PlatformManager.login();
                break;
            case "btnBindingGoogle":
                ((XinMaTaiPlatform)PlatformManager.platform).loginType = XinMaTaiPlatform.LoginType.BindingGoogle;
                PlatformManager.login();
                break;
            case "btnJiebang":
                break;
            case "zezhao":
                Destroy(gameObject);
                break;

        }
    }
}
