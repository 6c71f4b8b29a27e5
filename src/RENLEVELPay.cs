/*
 * Lets the player pick a payment channel. Start binds all four buttons to BtnClick and hides the
 * three pay buttons. It then shows googlePayBtn for the iapPay pay type, and molPayBtn on the
 * XINMATAI platform at role level 10 or more. BtnClick sets the platform's payPlatform from the
 * button name and calls PlatformManager.pay, or destroys this object for back.
 */
using UnityEngine;

public class RENLEVELPay : MonoBehaviour
{
    /// <summary>
    /// Minimum role level for the molPayBtn to appear.
    /// </summary>
    public const int showMolPayLevel = 10;
    public GameObject googlePayBtn;
    public GameObject molPayBtn;
    public GameObject appStorePayBtn;
    public GameObject backBtn;
    void Start()
    {
        UIEventListener.Get(googlePayBtn).onClick += BtnClick;
        UIEventListener.Get(molPayBtn).onClick += BtnClick;
        UIEventListener.Get(appStorePayBtn).onClick += BtnClick;
        UIEventListener.Get(backBtn).onClick += BtnClick;

        appStorePayBtn.SetActive(false);
        molPayBtn.SetActive(false);
        googlePayBtn.SetActive(false);
        // The cast assumes the current platform is a XinMaTaiPlatform; appStorePayBtn stays hidden
        // after Start.
        if ((PlatformManager.platform as XinMaTaiPlatform).payType == XinMaTaiPlatform.PayType.iapPay)
        {
            googlePayBtn.SetActive(true);
        }
        else
        {
            googlePayBtn.SetActive(false);
        }
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI && Singleton<DataPool>.Instance.roleInfo.level >= showMolPayLevel)
        {
            molPayBtn.SetActive(true);
        }
    }

    void Update()
    {

    }

    void BtnClick(GameObject goObj)
    {
        // Cases match object names (backBtn, googlePay, molPay, appleBtn), not field names; any
        // other name falls through to default and does nothing.
        switch (goObj.name)
        {
            case "backBtn":
                Debug.Log("destroy");
                NGUITools.Destroy(gameObject);
                break;
            case "googlePay":
                (PlatformManager.platform as XinMaTaiPlatform).payPlatform = XinMaTaiPlatform.PayPlatform.GooglePay;
                PlatformManager.pay();
                break;
            case "molPay":
                 (PlatformManager.platform as XinMaTaiPlatform).payPlatform = XinMaTaiPlatform.PayPlatform.MolPay;
                 PlatformManager.pay();
                break;
            case "appleBtn":
                (PlatformManager.platform as XinMaTaiPlatform).payPlatform = XinMaTaiPlatform.PayPlatform.AppStore;
                PlatformManager.pay();
                break;
            default:
                break;
        }
    }
}
