/*
 * A ship icon tile that plays a creation effect. While enabled, it listens for
 * RESPONSE_CREATESHIP. When ShipModel's zhuangPei_shipId matches this tile, the icon is hidden and
 * two UI effects are spawned. When the particle effect is destroyed, the tile clears its effect
 * children, shows and redraws the icon, and broadcasts that the effect finished. Disabling the
 * tile removes the listener, cancels any live effects and drops the sprite.
 */
using System.Collections.Generic;
using UnityEngine;
using CyraNia.Resource;

public class ShipGrid : DragItemPanel
{
    public int shipId;

	public UI2DSprite icon;
    public List<GameObject> fx;
    public TweenColor tweenColor;

    IEffect effect2;
    IEffect effect;

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CREATESHIP, resp_createShip);
        // Effect objects are hidden on every enable, so a pooled tile never starts with a leftover
        // effect showing.
        fx.ForEach(t => { t.gameObject.SetActive(false); });
        Clear();
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CREATESHIP, resp_createShip);

        if (effect2 != null && !effect2.isDead)
            effect2.Cancel();

        if (effect != null && !effect.isDead)
            effect.Cancel();

        icon.sprite2D = null;
    }

    public override void InitModel(object curargs)
    {
  		object[] curArgs = (object[])curargs;
		shipId = (int)curArgs[0];

        InitView();
    }

    public void InitView()
    {
        GameTools.ShowMotherShipPicIcon(icon, shipId);
        // Ships the ShipMgr does not have are drawn black, and owned ships are drawn white.
        icon.color = Singleton<ShipMgr>.Instance.GetByShipId(shipId) == null ? Color.black : Color.white;
        tweenColor.enabled = false;
    }

    void resp_createShip(object obj)
    {
        if (Singleton<ShipModel>.Instance.zhuangPei_shipId == shipId)
        {
            //激活光效
            icon.enabled = false;
            transform.Find(ResourcePath.FxTmp.UIId.u_motherShip.ToString()).gameObject.SetActive(true);
            effect2 = FxSpawnMgrV2.Instance.CreateUIFx(ResourcePath.FxTmp.UIId.u_motherShip, transform);
            // The ship's icon texture is put into the effect material's _caise slot, so the effect
            // shows this ship's picture.
            Material m = effect2.fx.transform.Find("Plane").GetComponent<Renderer>().material;
            Sprite s = GameTools.LoadAssetIconByType(ResourcePath.Icon.shipPrePath + "/" + shipId, ResourceCommon.MainDirectType.IconherosQPic);
            m.SetTexture("_caise", s.texture);
            //下落粒子光效
            transform.Find(ResourcePath.FxTmp.UIId.u_motherShipParicle.ToString()).gameObject.SetActive(true);
            effect = FxSpawnMgrV2.Instance.CreateUIFx(ResourcePath.FxTmp.UIId.u_motherShipParicle, transform);
            // Restoring the tile waits for this particle effect's destroy signal, not for the
            // other effect.
            effect.destroySignal += (deadEffect) =>
                {
                    Clear();
                    icon.enabled = true;
                    InitView();
                    Messenger.Broadcast(NotiConst.gameView_ship_create_effectFinish);
                };
        }
    }

    public void Clear()
    {
        // Both effect children must exist under this transform. Transform.Find returns null for a
        // missing one, and calling gameObject on null throws.
        transform.Find(ResourcePath.FxTmp.UIId.u_motherShip.ToString()).gameObject.SetActive(false);
        transform.Find(ResourcePath.FxTmp.UIId.u_motherShipParicle.ToString()).gameObject.SetActive(false);
    }
}
