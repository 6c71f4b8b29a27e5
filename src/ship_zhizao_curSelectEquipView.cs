/*
 * Shows the details of the equipment currently chosen for crafting, read by id from the static
 * equipment config. The view is rebuilt when ShipModel signals a new selection and when a craft
 * response arrives; these listeners exist only while the component is enabled. The craft button
 * opens the crafting panel through ShipCtrl. The other button opens the battle panel on its event
 * page and hides the single-equipment crafting panel.
 */
using UnityEngine;

/// <summary>
/// ship-zhizao_curSelectEquipView.
/// 船制造面板_当前选中的装备详细信息
/// </summary>
public class ship_zhizao_curSelectEquipView : MonoBehaviour
{
    public GameObject heChengBtn, btnGoToEvent;
    public UILabel equipName, type, space, prop0, prop1;
    public UI2DSprite icon, quality;

    public void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal, InitView);
        GameMain.Instance.evt.AddListener(Opcodes.Response_MakeShipEquip, Response_MakeShipEquip);
    }
    void Start()
    {
        InitView();
        UIEventListener.Get(heChengBtn.gameObject).onClick += this.HandlerClick;
        UIEventListener.Get(btnGoToEvent).onClick += BtnCallBackByGoToEvent;
    }
    private void BtnCallBackByGoToEvent(GameObject go)
    {
        // The battle panel's default page is set before the panel is opened, and the
        // single-equipment crafting panel is hidden afterwards.
        BattlePanel panelBattle_new = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
        panelBattle_new.default_panelId = PANEL_ID.EventInitShowPanel;
        GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel, null);
        mMotherShipSingleEquipZhiZaoPanel panelZhiZaoSingle = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel;
        panelZhiZaoSingle.Hide();
    }

    public void HandlerClick(GameObject btn)
    {
        Singleton<ShipCtrl>.Instance.ShowHeChengPanel();
    }
    public void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal, InitView);
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_MakeShipEquip, Response_MakeShipEquip);
    }
    void Response_MakeShipEquip(object obj)
    {
        InitView();
    }
    public void InitView()
    {
        int curShipEquipId = Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId;
        CfgShipEquipVo vo = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[curShipEquipId];
        // Exactly one of the two buttons shows: the craft button when comb1 is non-zero, and the
        // event button when it is zero.
        heChengBtn.SetActive(vo.comb1 == 0 ? false : true);
        btnGoToEvent.SetActive(vo.comb1 == 0);
        equipName.text = vo.name;
        // Equipment with zero energy use hides the energy label instead of showing "-0".
        if (vo.energy_use != 0)
        {
            type.gameObject.SetActive(true);
            type.text = "-" + vo.energy_use;
        }
        else
        {
            type.gameObject.SetActive(false);
        }
        space.text = vo.space + "";

        Singleton<ShipCtrl>.Instance.ShowShipEquipInfo(prop0, vo.effect1_type_desc, vo.effect1_type, vo.effect1_number);

        GameTools.ShowShipEquipIcon(icon, Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId);

        bool isLevl1 = Singleton<ShipModel>.Instance.isLevl1Equip(Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId);
        //是一级装备，则执行置灰按钮动作，否则反置灰
        SetButtonAtate setBtnState = heChengBtn.GetComponent<SetButtonAtate>();
        int stateValue = isLevl1 ? 0 : 1;
        // Equivalent to SetState(!isLevl1): first-level equipment gets false, and all other
        // equipment gets true.
        setBtnState.SetState(stateValue != 0);
    }
}
