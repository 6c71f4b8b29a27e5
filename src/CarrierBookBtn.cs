/*
 * Each button in the carrier catalogue strip shows whether the player owns the ship with shipId. A
 * click passes the button's index to CarrierIllustrated, which centres that ship in the scroll
 * view, so index and shipId must be set before the object is enabled.
 */
using UnityEngine;
using JNDebugger;

/// <summary>
/// 航母图鉴每个航母舰船
/// </summary>
public class CarrierBookBtn : MonoBehaviour {
    public GameObject goIsHavenTips;
    public UI2DSprite spr2DShip;
    public UISprite sprShipBg;
    public CarrierIllustrated carrierIllustrated;

    public int index = -1;
    public int shipId = -1;

    private void OnEnable()
    {
        UIEventListener.Get(gameObject).onClick = BtnOnClick;
        // -1 is the unset default for both fields. If either is unset, the owned or unowned
        // styling is skipped, though the click handler above is already attached.
        if (index == -1 || shipId == -1)
        {
            Debugger.LogError("-- silent -- ship index or shipId is error ???");
            return;
        }
        var data = Singleton<ShipMgr>.Instance.GetByShipId(shipId);
        // An owned ship hides the tip and keeps normal colours. A ship not found in ShipMgr is
        // tinted black and shows the tip.
        if (data != null)
        {
            goIsHavenTips.SetActive(false);
            spr2DShip.color = Color.white;
            sprShipBg.color = Color.white;
        }
        else
        {
            goIsHavenTips.SetActive(true);
            spr2DShip.color = Color.black;
            sprShipBg.color = Color.black;
        }
    }

    private void BtnOnClick(GameObject go)
    {
        carrierIllustrated.CarrierBookBtnOnClickCallBack(index);
    }
}
