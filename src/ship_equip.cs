/*
 * Equipment cells for the ship fitting and crafting screens. shipEquipSelectGrid lists owned items
 * or stacks and records the choice in ShipModel, and shipEquipSlotGrid shows one equipment slot of
 * the ship named by ShipModel.zhuangPei_shipId. ShipEquipItemGrid and its subclasses draw an
 * equipment icon with a chain arrow, a craftable sign and count, or an owned-versus-required
 * count. Shared state lives in the ShipModel singleton and the equipment package; cells refresh
 * through Messenger signals or server responses while enabled and pass clicks on to ShipCtrl or
 * the use panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class shipEquipSelectGrid : DragItemPanel
{
    public UI2DSprite icon;
    public UI2DSprite quality;
    public long shipEquipDbid;
    public int shipEquipId;
    public GameObject choseFx;
    public UILabel labNumShipEquip;
    /// <summary>
    /// Owned items sharing shipEquipId; filled only when the entry is a stack.
    /// </summary>
    List<ShipEquip> listShipEquip;
    void OnEnable()
    {
        // While enabled, each change of the fitting selection re-runs InitView so the highlight
        // follows the selection.
        Messenger.AddListener(NotiConst.gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal, InitView);
    }

    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal, InitView);
    }

    public override void InitModel(object curargs)
    {
        object[] mPargs = (object[])curargs;
        shipEquipDbid = (long)mPargs[0];
        shipEquipId = (int)mPargs[1];
        // shipEquipId 0 marks an entry for one specific item identified by shipEquipDbid; any
        // other value marks a stack of all owned items with that id.
        if (shipEquipId != 0)
        {
            listShipEquip = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(shipEquipId);
        }
        
        InitView();
    }

    void InitView()
    {
        // Icon and quality always come from the item at shipEquipDbid, even for a stack.
        ShipEquip shipEquip = Singleton<ShipEquipPackage>.Instance.GetByDBID(shipEquipDbid);

        GameTools.ShowShipEquipIcon(icon, shipEquip.shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquip.shipEquipId);
        // Cleared first and re-enabled only when ShipModel's selected database id is this item or,
        // for a stack, any item in it.
        choseFx.gameObject.SetActive(false);
        if (shipEquipId == 0)
        {
            labNumShipEquip.text = GameTools.GetErrCodeText(3040);

            if (Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid == shipEquipDbid)
            {
                choseFx.gameObject.SetActive(true);
            } 
        }
        else 
        {
            // Re-read on every refresh so the count label follows package changes.
            listShipEquip = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(shipEquipId);
            labNumShipEquip.text = GameTools.GetErrCodeText(3041, listShipEquip.Count.ToString());
            for (int i = 0; i < listShipEquip.Count; i++)
            {
                if (Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid == listShipEquip[i].shipEquipDbId)
                {
                    choseFx.gameObject.SetActive(true);
                }
            }
        }
    }
    void Start()
    {
        UIEventListener.Get(gameObject).onClick = OnBtnClick;
    }
    public void OnBtnClick(GameObject btn)
    {
        // Selecting a stack stores its first item's database id; an empty stack leaves the
        // previous selection unchanged.
        if (shipEquipId == 0)
        {
            Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = shipEquipDbid;
        }
        else 
        {
            if (listShipEquip.Count>0)
            {
                Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = listShipEquip[0].shipEquipDbId;
            }
        }

        var changeUsePanel = GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel).mRoot;
        // Unity's bool conversion makes this false for a missing or destroyed root object.
        if (changeUsePanel)
        {
            var panel = GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel).mRoot.GetComponent<ShipEquipChangeUsePanel>();
            panel.ShowShipEquipInfo();
        }
    }
}

public class shipEquipSlotGrid : DragItemPanel
{
    //界面引用
    public int index;//为ui ship_zhupei_skill panel中的hpShipzhuangpei数组的
    public GameObject closeSign;
    public GameObject nullEquip;
    public UISprite quality;
    public UI2DSprite icon;
    public UI2DSprite equipQuality;
    /// <summary>
    /// Passed to ShipCtrl.ShowBackEquipList when the slot is clicked.
    /// </summary>
    public ship_zhuangpei_panel parent;
    public UILabel equipLabel;
    public UILabel energyRevertLabel;
    public UILabel spaceLabel;
    /// <summary>
    /// Shown by ShowRuby when the slot is unlocked, empty and has candidates.
    /// </summary>
    public GameObject ruby;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick = HandleClick;

    }
    public override void InitModel(object curargs)
    {

        object[] mPargs = (object[])curargs;
        // Element 0 is a boxed int slot index into the ship's equip_slots.
        index = (int)mPargs[0];
        InitView();
    }

    void InitView()
    {
        ShowRuby();

        energyRevertLabel.gameObject.SetActive(false);
        spaceLabel.gameObject.SetActive(false);
        // The ship is looked up by config id, not database id; when the player does not own it, a
        // placeholder built from config supplies this one slot.
        Ship refreshShip = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        if (refreshShip == null)
        {
            refreshShip = CreateCurSelectShipEquipSlotIndex();
        }
        ShipEquipSlot equipSlot = refreshShip.equip_slots[index];

        // Locked: closeSign is activated but its parent is deactivated, so the whole group stays
        // hidden along with icon and quality.
        if (equipSlot.isLock)
        {
            closeSign.gameObject.SetActive(true);
            icon.gameObject.SetActive(false);
            equipQuality.gameObject.SetActive(false);
            closeSign.transform.parent.gameObject.SetActive(false);
            nullEquip.SetActive(false);
        }
        else
        {
            closeSign.gameObject.SetActive(false);
            nullEquip.SetActive(false);
            closeSign.transform.parent.gameObject.SetActive(true);


            
            
            // With equipment installed both stat labels are shown; otherwise the empty marker
            // appears and the icon sprite is cleared.
            if (equipSlot.shipEquip != null)
            {
                 
                closeSign.gameObject.SetActive(true);
                icon.gameObject.SetActive(true);
                equipQuality.gameObject.SetActive(true);

                GameTools.ShowShipEquipIcon(icon, equipSlot.shipEquip.shipEquipId);

                GameTools.ShowShipEquipQualityIcon(equipQuality, equipSlot.shipEquip.shipEquipId);//非锁定状态下显示装备品质图片
                string energyRevet = string.Empty;
                // Nonzero energy_use is combined with "-" through GetArrStringToString; otherwise
                // effect1_number is shown, and the space label below falls back to effect1_number
                // the same way.
                if (equipSlot.shipEquip.vo.energy_use != 0)
                {
                    energyRevet = GameTools.GetArrStringToString( "-", equipSlot.shipEquip.vo.energy_use.ToString());
                }
                else
                {
                    energyRevet = equipSlot.shipEquip.vo.effect1_number.ToString();
                }
                energyRevertLabel.text = GameTools.GetErrCodeText(3078, energyRevet);

                if (equipSlot.shipEquip.vo.space != 0)
                {
                    spaceLabel.text = GameTools.GetErrCodeText(3079, equipSlot.shipEquip.vo.space.ToString());
                }
                else
                {
                    spaceLabel.text = GameTools.GetErrCodeText(3081, equipSlot.shipEquip.vo.effect1_number.ToString());
                }

                energyRevertLabel.gameObject.SetActive(true);
                spaceLabel.gameObject.SetActive(true);
                
            }
            else
            {
                nullEquip.SetActive(true);
                icon.gameObject.SetActive(false);
                equipQuality.gameObject.SetActive(false);
                icon.sprite2D = null;
            }
            // The frame sprite comes from the ShipEquipType_Desc attribute on the slot's type enum
            // value.
            ShipEquipType_Desc desc = com.lorlatra.battlemodule.Util.Attribute.GetAttribute<ShipEquipType_Desc>(equipSlot.shipEquipType);
            quality.spriteName = desc.SpriteName;//显示装备框图片


            // Text codes run consecutively per type from 3052 for type 1, e.g. type 3 reads 3054.
            equipLabel.text = GameTools.GetErrCodeText((int)(equipSlot.shipEquipType - 1) + 3052);
        }
    }

    public void HandleClick(GameObject btn)
    {
        // Unlike InitView, a ship the player does not own gets a tip instead of a placeholder.
        Ship refreshShip = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);

        if (refreshShip == null)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3039));
            return;
        }

        ShipEquipSlot equipSlot = refreshShip.equip_slots[index];
        List<ShipEquip> backList = equipSlot.backList;
        // Opens the candidate list focused on the installed item, or on the first candidate when
        // the slot is empty; with neither, a tip is shown.
        if (backList.Count > 0 || equipSlot.shipEquip != null)
        {
            Singleton<ShipCtrl>.Instance.ShowBackEquipList(parent, index, equipSlot.shipEquip == null ? backList[0].shipEquipDbId : equipSlot.shipEquip.shipEquipDbId);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8131));
        }
    }
    
    /// <summary>
    /// Builds a Ship holding only the slot at index, from the config row whose id equals
    /// zhuangPei_shipId: state 0 means locked, any other value is cast to ShipEquipType, e.g. 2
    /// becomes type 2.
    /// </summary>
    public Ship CreateCurSelectShipEquipSlotIndex()
    {
        CfgShipVo shipVo = Singleton<StaticDataPool>.Instance.configShipPool._datapool.Find(x => x.id == Singleton<ShipModel>.Instance.zhuangPei_shipId);
        ShipEquipSlot curSelcetShipEquipSlot = new ShipEquipSlot();
        int currentPostSlot = shipVo.GetEquipSlotState(index);
        curSelcetShipEquipSlot.isLock = currentPostSlot == 0 ? true : false;
        if (!curSelcetShipEquipSlot.isLock)
        {
            curSelcetShipEquipSlot.shipEquipType = (ShipEquipType)currentPostSlot;
        }
        Ship ship = new Ship();
        ship.equip_slots[index] = curSelcetShipEquipSlot;
        return ship;
    }

    private void ShowRuby()
    {
        Ship refreshShip = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        if (refreshShip == null)
        {
            ruby.SetActive(false);
            return;
        }
        ShipEquipSlot equipSlot = refreshShip.equip_slots[index];
        List<ShipEquip> backList = equipSlot.backList;
        // The marker shows only for an owned ship whose slot is unlocked, empty and has at least
        // one candidate in backList.
        if (!equipSlot.isLock && backList.Count > 0 && equipSlot.shipEquip == null)
        {
            ruby.SetActive(true);
        }
        else
        {
            ruby.SetActive(false);
        }
    }
}

/// <summary>
/// Base icon cell: InitModel takes a boxed int equipment id at index 0, and InitView draws icon and
/// quality and clears the selection highlight; subclasses override both.
/// </summary>
public class ShipEquipItemGrid : DragItemPanel
{
    public int shipEquipId;
    public UI2DSprite icon;
    public UI2DSprite quality;

    [Header("选中效果")]
    public GameObject choseFx;

    public override void InitModel(object curargs)
    {
        object[] mPargs = (object[])curargs;
        shipEquipId = (int)mPargs[0];
        InitView();
    }

    public virtual void InitView()
    {
        GameTools.ShowShipEquipIcon(icon, shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquipId);
        SetChose(false);
    }

    public void SetChose(bool isShow)
    {
        choseFx.gameObject.SetActive(isShow);
    }
}

public class ShipEquipItemGrid_Arrow : ShipEquipItemGrid
{
    public int index; //0,1,2表示3级合成(序号从左到右)
    [Header("箭头")]
    public GameObject arrow;

    /// <summary>
    /// Expects the id at element 0 and the chain position at element 1; index is set before
    /// InitView because it decides the arrow.
    /// </summary>
    public override void InitModel(object curargs)
    {
        object[] mPargs = (object[])curargs;
        shipEquipId = (int)mPargs[0];
        index = (int)mPargs[1];

        InitView();
    }
    void Start()
    {
        UIEventListener.Get(gameObject).onClick += OnBtnClick;
    }
    /// <summary>
    /// Forwards this cell's chain position to ShipCtrl.DragClickHeChengPanel.
    /// </summary>
    public void OnBtnClick(GameObject btn)
    {
        //点击更换左图的合成模式
        Singleton<ShipCtrl>.Instance.DragClickHeChengPanel(index);
    }

    public override void InitView()
    {
        base.InitView();
        // Every position after the first shows an arrow, so index 0 has none and 1 and 2 have one.
        if (index>0)
        {
            arrow.gameObject.SetActive(true);
        }
        else 
        {
            arrow.gameObject.SetActive(false);
        }
    }

}

public class ShipEquipItemGrid_HeChengSign : ShipEquipItemGrid
{
    public GameObject canGroupSign;//是否显示可合成符号
    public UILabel numText;
    public void OnEnable()
    {
        // While enabled, refreshes on the crafting selection signal and after each make-equipment
        // server response.
        Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal, InitView);
        GameMain.Instance.evt.AddListener(Opcodes.Response_MakeShipEquip, Response_MakeShipEquip);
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
    void Start()
    {
        UIEventListener.Get(gameObject).onClick += HandleClick;
    }
    public void HandleClick(GameObject btn)
    {

        Singleton<ShipCtrl>.Instance.ChangeCurSubShowEquipType_SelectEquip(shipEquipId);

    }


    /// <summary>
    /// Replaces the base refresh without calling it, so the highlight follows
    /// curZhiZaoSelectShipEquipId instead of being cleared.
    /// </summary>
    public override void InitView()
    {
        GameTools.ShowShipEquipIcon(icon, shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquipId);

        if (Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId == this.shipEquipId)
        {
            SetChose(true);
        }
        else 
        {
            SetChose(false);
        }
        // The craftable sign shows whatever ShipModel.CanHeCheng returns for this id.
        canGroupSign.SetActive(Singleton<ShipModel>.Instance.CanHeCheng(this.shipEquipId));

        List<ShipEquip> listShipEquips = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(shipEquipId);
        // An owned count of zero hides the count label and tints the icon black.
        numText.gameObject.SetActive(listShipEquips.Count > 0 ? true : false);
        if (listShipEquips.Count > 0)
        {
            numText.text = GameTools.GetErrCodeText(3041, listShipEquips.Count.ToString());
        }
        icon.color = listShipEquips.Count <= 0 ? Color.black : Color.white;

    }
}

public class ShipEquipItemGrid_UseNum : ShipEquipItemGrid
{
    public int requireNum;
    public UILabel curNumShow;
    public Collider btn;
    public override void InitModel(object curargs)
    {
        object[] mPargs = (object[])curargs;
        // Element 0 is a CfgShipEquipVo.ComEquipItem supplying both the equipment id and the
        // required count.
        this.shipEquipId = ((CfgShipEquipVo.ComEquipItem)mPargs[0]).id;
        this.requireNum = ((CfgShipEquipVo.ComEquipItem)mPargs[0]).num;
        InitView();
    }

    void Start()
    {
        // Clicks come from the separate btn collider rather than the cell itself.
        UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
    }
    public void OnBtnClick(GameObject btn)
    {
        //side panel切换设备类型
        Singleton<ShipCtrl>.Instance.ClickSwitchHeChengPanel(shipEquipId);
    }

    public override void InitView()
    {
        GameTools.ShowShipEquipIcon(icon, shipEquipId);
        GameTools.ShowShipEquipQualityIcon(quality, shipEquipId);
        List<ShipEquip> listShipEquips = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(shipEquipId);
        // Enough when the owned count is at least requireNum, e.g. 2 owned of 3 required shows
        // [ff0000]2[-]/3 in red, while 3 of 3 uses green.
        bool enough = listShipEquips.Count < requireNum ? false : true;
        if (enough)
        {
            curNumShow.text = "[00ff00]" + listShipEquips.Count + "[-]/" + requireNum;
        }
        else
        {
            curNumShow.text = "[ff0000]" + listShipEquips.Count + "[-]/" + requireNum;
        }
        this.SetChose(false);
    }

}
