/*
 * Manages the player's Facebook link through R2Platform: binding or unbinding, switching account,
 * and logging out. Start wires the four controls and sets the logout button state and bind label
 * from RoleModel's bindFacebook flag. Depending on that flag, each action either calls the
 * platform directly or first shows a confirm popup, whose OK callback makes the platform call.
 */
using UnityEngine;

public class FacebookPanel : MonoBehaviour
{

    public GameObject btnBangding;
    public GameObject btnQiehuan;
    public GameObject btnJiebang;
    public GameObject mark;
    public UILabel labBangding;
    void Start()
    {
        UIEventListener.Get(btnBangding).onClick = new UIEventListener.VoidDelegate(BtnOnClick);
        UIEventListener.Get(btnQiehuan).onClick = new UIEventListener.VoidDelegate(BtnOnClick);
        UIEventListener.Get(btnJiebang).onClick = new UIEventListener.VoidDelegate(BtnOnClick);
        UIEventListener.Get(mark).onClick = new UIEventListener.VoidDelegate(BtnOnClick);
        // The logout button's state follows the bound flag.
        GameTools.SetBtnStateAndColour(btnJiebang, RoleModel.Instance.bindFacebook);
        labBangding.text = RoleModel.Instance.bindFacebook ? GameTools.GetErrCodeText(3200) : GameTools.GetErrCodeText(3199);

    }
    private void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "btnBangding":
                if (!RoleModel.Instance.bindFacebook)
                {
                    ((R2Platform)PlatformManager.platform).BindFacebook();
                }
                else
                {
                    // Unbinding asks for confirmation first. The panel is destroyed right after
                    // either branch, so the popup outlives it.
                    SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3198), (obj)=>{((R2Platform)PlatformManager.platform).UnbindFacebook(); } , null, null, null);
                }

                Destroy(gameObject);
                break;
            case "btnQiehuan":
                // Switching is immediate when the account is bound and confirmed first when it is
                // not. Logout follows the same pattern.
                if (RoleModel.Instance.bindFacebook)
                {
                    ((R2Platform)PlatformManager.platform).SwitchByFacebook();
                }
                else
                {
                    SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3194), (obj) => { ((R2Platform)PlatformManager.platform).SwitchByFacebook(); }, null, null, null);
                }
                break;
            case "btnJiebang":
                if (RoleModel.Instance.bindFacebook)
                {
                    ((R2Platform)PlatformManager.platform).LogoutFacebook();
                }
                else
                {
                    SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3195), (obj) => { ((R2Platform)PlatformManager.platform).LogoutFacebook(); }, null, null, null);
                }
                break;
            case "zezhao":
                Destroy(gameObject);
                break;
        }
    }
}
