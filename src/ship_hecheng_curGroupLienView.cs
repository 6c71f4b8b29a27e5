/*
 * Displays the equipment currently chosen for combining: its name, gold cost, ingredient list and
 * either a combine button or a link to events. InitView reads the chosen ID from ShipModel and
 * reruns whenever the combine-index-change signal fires while enabled. Start wires both buttons
 * and draws the view the first time.
 */
using UnityEngine;
using System.Collections;
using ArrayList = System.Collections.ArrayList;

public class ship_hecheng_curGroupLienView : MonoBehaviour
{
    public ShipEquipItemGrid curShipEquip;
    public UIGrid shipEquipList;
    public UILabel equipName;
    public UILabel gold;
    public SetButtonAtate hechengBtn;
    public GameObject btnGoToEvent;
    public GameObject goTips;
    public selectManager selectMgr;

    void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curHeChengIndexChange_signal, InitView);
    }

    void Start()
    {
        UIEventListener.Get(hechengBtn.gameObject).onClick += OnBtnClick;
        UIEventListener.Get(btnGoToEvent).onClick += this.BtnCallBackByGoToEvent;
        InitView();
    }

    private void BtnCallBackByGoToEvent(GameObject go)
    { 
        
        // The default sub-panel is set before opening so BattlePanel opens on the event page; the
        // single-equip manufacturing panel is then hidden.
        BattlePanel battlePanel=SceneMgr.Instance.current.panels[PANEL_ID.BattlePanel] as BattlePanel;
        battlePanel.default_panelId=PANEL_ID.EventInitShowPanel;
        GameTools.OpenPanelIDManage(PANEL_ID.BattlePanel);

        mMotherShipSingleEquipZhiZaoPanel mMotherShipSingleEquipZhiZaoPanel=SceneMgr.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel; 
        mMotherShipSingleEquipZhiZaoPanel.Hide();

    }
    public void OnBtnClick(GameObject btn)
    {
        ShipCtrl.Instance.AskZhuangBeiHeCheng();
    }

    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curHeChengIndexChange_signal, InitView);
    }
    void InitView()
    {
        int id = ShipModel.Instance.curChoseHeChengEquipId;
        CfgShipEquipVo vo = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[id];

        // A comb1 of 0 marks equipment that cannot be combined, so the event link and tip replace
        // the combine button.
        btnGoToEvent.SetActive(vo.comb1 == 0);
        hechengBtn.gameObject.SetActive(!(vo.comb1 == 0));
        goTips.SetActive(vo.comb1 == 0);

        curShipEquip.InitModel(new object[]{ id });
        // Level-1 equipment costs no gold and resets the stars; otherwise SetStar gets the
        // ingredient count minus one, e.g. 2 for three ingredients.
        if (ShipModel.Instance.isLevl1Equip(id))
        {
            gold.text = "0";
            selectMgr.Reset();

        }
        else
        {
            gold.text = vo.gold + string.Empty;
            selectMgr.SetStar(vo.comEquips.Count - 1);
        }
        ArrayList objArr = new ArrayList();
        if (vo.comEquips.Count > 0)
        {
            for (int i = 0; i < vo.comEquips.Count; i++)
            {
                // Each ingredient is wrapped in its own object array as that item's init
                // arguments.
                objArr.Add(new object[] {vo.comEquips[i] });
            }
        }

        string path = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItem_Num;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(shipEquipList, objArr, path, 1f, OnShipEquipSpwan, null, true));

        equipName.text = vo.name;
        // The combine button state follows ShipModel.CanHeCheng for the chosen ID.
        hechengBtn.SetState(ShipModel.Instance.CanHeCheng(ShipModel.Instance.curChoseHeChengEquipId));
    }

    public void OnShipEquipSpwan(DragItemPanel dragItem)
    {
       
    }
   
}
