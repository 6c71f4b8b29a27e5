using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// The equipment resolve popup of the main scene (the equipment tab's chushouB): each quality
/// button puts the unworn equipment of that quality into PackageModel.resolvePack, or takes it out
/// again, and the resolve button sells the pack in one request (31, as the sell popup does).
/// </summary>
public class EquipResolvePanel : PanelUnit
{
    public override void InitWidget()
    {
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
        }
    }

    /// <summary>isResolve: the resolve popup is open.</summary>
    public override void OnEnable()
    {
        GameMain.Instance.dataPool.packageModel.isResolve = true;
    }

    /// <summary>Closing empties the pack and turns every quality off.</summary>
    public override void OnDisable()
    {
        PackageModel model = GameMain.Instance.dataPool.packageModel;
        model.resolvePack.Clear();
        model.resolveNum = 0;
        model.isResolve = model.isWhiteResolve = model.isGreenResolve = model.isBlueResolve = model.isVioletResolve = false;
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SELLITEM, resp_onResolve);
        GameMain.Instance.dataPool.packageModel.resolvePackChangeSignal += OnResolvePackChange;
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SELLITEM, resp_onResolve);
        GameMain.Instance.dataPool.packageModel.resolvePackChangeSignal -= OnResolvePackChange;
    }

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "whiteB":
                ChooseQuality(QualityType.WHITE);
                break;
            case "greenB":
                ChooseQuality(QualityType.GREEN);
                break;
            case "blueB":
                ChooseQuality(QualityType.BLUE);
                break;
            case "violetB":
                ChooseQuality(QualityType.VIOLET);
                break;
            case "fenjieB":
                SendResolve();
                break;
            case "guanbiB":
                Hide();
                break;
        }
    }

    /// <summary>
    /// Turns the quality's is*Resolve over and puts its unworn equipment into the pack, or takes it
    /// out; resolvePackChangeSignal gets (null, item) for each item put in, (item, null) for each
    /// taken out.
    /// </summary>
    public void ChooseQuality(QualityType quality)
    {
        PackageModel model = GameMain.Instance.dataPool.packageModel;
        bool isOn;
        switch (quality)
        {
            case QualityType.WHITE: isOn = model.isWhiteResolve = !model.isWhiteResolve; break;
            case QualityType.GREEN: isOn = model.isGreenResolve = !model.isGreenResolve; break;
            case QualityType.BLUE: isOn = model.isBlueResolve = !model.isBlueResolve; break;
            default: isOn = model.isVioletResolve = !model.isVioletResolve; break;
        }
        foreach (CacheItem equip in model.groupEquipByQuality(quality))
        {
            if (isOn)
            {
                model.resolvePack[equip.id] = equip;
            }
            else
            {
                model.resolvePack.Remove(equip.id);
            }
            model.resolveNum = model.resolvePack.Count;
            if (model.resolvePackChangeSignal != null)
            {
                model.resolvePackChangeSignal(isOn ? null : equip, isOn ? equip : null);
            }
        }
    }

    /// <summary>Sells every item of the pack, its whole number.</summary>
    public void SendResolve()
    {
        SellItemPacket packet = new SellItemPacket();
        foreach (CacheItem equip in GameMain.Instance.dataPool.packageModel.resolvePack.Values)
        {
            SellItemUnit unit = new SellItemUnit();
            unit.id = equip.id;
            unit.num = equip.num;
            packet.data.item.Add(unit);
        }
        GameMain.Instance.Send(packet);
    }

    public void OnResolvePackChange(CacheItem last, CacheItem cur)
    {
        basePanel.label[0].text = GameMain.Instance.dataPool.packageModel.resolveNum.ToString();
    }

    /// <summary>The reply (2031) closes the popup; the cache that follows removes the sold equipment.</summary>
    private void resp_onResolve(object obj)
    {
        GameTools.ClosePanelID(panelId);
    }
}
