/*
 * Collects the account and password fields and passes them to LoginCtrl.Register when the OK
 * button is clicked; the close button only hides the panel. Both buttons share BtnClick, which
 * tells them apart by GameObject name.
 */
using UnityEngine;

public class registerPanel : MonoBehaviour
{

    public UIInput accountText;
    public UIInput passwordText;
    public UIInput passwordTrueText;
    public UIInput JHMText;
    public GameObject btnOK;
    public GameObject closeBtn;

    // Use this for initialization
    void Start()
    {

        UIEventListener.Get(btnOK).onClick += this.BtnClick;
        UIEventListener.Get(closeBtn).onClick += this.BtnClick;

    }

    private void BtnClick(GameObject goObj)
    {
        string name = goObj.name;
        switch (name)
        {
            //register
            case ("btnok"):
                //acount
                string strAcount = accountText.value.Trim();
                //password
                string strPassword = passwordText.value.Trim();
                //passwordTure
                string strPassworTrue = passwordTrueText.value.Trim();
                //jhm
                string strJhm = "nojhm";

                Singleton<LoginCtrl>.Instance.Register(strAcount, strPassword, strPassworTrue, strJhm);
                break;
            //close
            case ("closeBtn"):
                // Hiding rather than destroying keeps the typed values for when the panel is shown
                // again.
                this.gameObject.SetActive(false);
                break;
        }
    }
}
