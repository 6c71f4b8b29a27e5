/*
 * Shows the equipment choices for one slot of the ship being fitted and lets the player wear, swap
 * or remove an item. The ship and slot come from ShipModel (zhuangPei_shipId,
 * zhaungPei_xuanzePos). InitView builds the grid for the active sub-tab and writes the default
 * choice into zhuangPei_shipEquipDbid, which ShowShipEquipInfo reads back to fill the detail
 * labels. ShowShipEquipInfo also renames BtnUse to "dress", "delete" or "replace", and
 * OnChangeOrUnload reads that name to pick the request sent through ShipCtrl. A dress response
 * rebuilds the view, and ShipModel's zhaungBeiPosChangeSignal hides the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Linq;

public class ShipEquipChangeUsePanel : MonoBehaviour
{
    public UILabel labName;//名称
    public UILabel labNum;//需要量
    public UILabel labProp1;//属性1
    public UILabel labProp2;//属性2
    public UILabel labKongjian;//空间
    public UILabel labContent;//拥有多少个，是否已经装备在使用
    public UI2DSprite UISpriteIcon;
    public UI2DSprite UISpriteQaulity;
    public GameObject BtnUse;//使用操作
    public UIGrid shipEquipGrids;//装备栅格
    /// <summary>
    /// SetTwoTitleBtnState uses the raw sub-tab type value as the index into btnTwoTitle, so
    /// element n must be the button for type value n.
    /// </summary>
    [Header("二级标题添加需要按顺序添加")]
    public List<GameObject> btnTwoTitle;
    public selectManager selectManagerTwoTitle;
    //ship_equip_use_panel标题标签
    public UILabel labTitleC;
    public UILabel labTitleE;
    /// <summary>
    /// The active sub-tab. It is set only from button names in OnBtnClickTwoTitle, and InitView
    /// uses it to filter the grid.
    /// </summary>
    ShipEquipTwoTitleType shipEquipTwoTitleType;

    void Hide()
    {
        PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipEquipUsePanel];
        panel.Hide();
    }
    void Response_DressShipEquip(object obj)
    {
        InitView();
    }
    /// <summary>
    /// False until Start runs; OnEnable checks it.
    /// </summary>
    bool started;
    void OnEnable()
    {
        // The first OnEnable comes before Start, so it returns here and leaves registration to
        // Start. Without this check the two listeners would be added twice.
        if (!started)
        {
            return;
        }
        GameMain.Instance.evt.AddListener(Opcodes.Response_DressShipEquip, Response_DressShipEquip);
        Singleton<ShipModel>.Instance.zhaungBeiPosChangeSignal += Hide;
    }
    void Start()
    {
        started = true;
        // Each sub-tab button reports its clicks to OnBtnClickTwoTitle, which rebuilds the grid.
        btnTwoTitle.ForEach(t =>
        {
            UIEventListener.Get(t).onClick += OnBtnClickTwoTitle;
        });
        // Sub-tab buttons and title labels are set up before InitView, which highlights the active
        // tab through selectManagerTwoTitle.
        InitBtnAndLabel();
        selectManagerTwoTitle.SetStar((int)shipEquipTwoTitleType);
        InitView();
        GameMain.Instance.evt.AddListener(Opcodes.Response_DressShipEquip, Response_DressShipEquip);
        Singleton<ShipModel>.Instance.zhaungBeiPosChangeSignal += Hide;
    }
    /// <summary>
    /// Listeners are added in Start, removed in OnDisable and added again in OnEnable after the
    /// first Start.
    /// </summary>
    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_DressShipEquip, Response_DressShipEquip);
        Singleton<ShipModel>.Instance.zhaungBeiPosChangeSignal -= Hide;
    }

    void InitView()
    {
        selectManagerTwoTitle.SetStar((int)shipEquipTwoTitleType);
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        // The slot being changed. This needs a Ship to exist for zhuangPei_shipId and a slot at
        // the selected position.
        var curShipEquipSlot = ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos];//当前选中的装备

        // Each grid entry is an object[] of {shipEquipDbId, second value}. The worn item goes
        // first with 0 as its second value, while backpack items carry their shipEquipId.
        ArrayList arrayList = new ArrayList();
        if (curShipEquipSlot.shipEquip != null)
        {
            // The worn item is listed only on the all tab, or when its type matches the active
            // sub-tab.
            if (shipEquipTwoTitleType == ShipEquipTwoTitleType.ShipEquipTwoTab0 || curShipEquipSlot.shipEquip.vo.type == (int)shipEquipTwoTitleType)
            {
                arrayList.Add(new object[] { curShipEquipSlot.shipEquip.shipEquipDbId, 0 });
            }
        }
        List<ShipEquip> list = new List<ShipEquip>();

        if (shipEquipTwoTitleType == ShipEquipTwoTitleType.ShipEquipTwoTab0)
        {
            // On the all tab, list is the slot's own backList, so the removals and the sort below
            // act on that list itself.
            list = curShipEquipSlot.backList;
        }
        else
        {
            for (int i = 0; i < curShipEquipSlot.backList.Count; i++)
            {
                var tempEquip = curShipEquipSlot.backList[i];
                if (tempEquip.vo.type == (int)shipEquipTwoTitleType)
                {
                    list.Add(tempEquip);
                }
            }
        }
        //服务器数据导致的，同一个装备传进来两个实例，需要手动去重
        for (int i = list.Count - 1; i >= 0; i--)
        {
            int tId = list[i].shipEquipId;
            for (int j = i - 1; j >= 0; j--)
            {
                if (tId == list[j].shipEquipId)
                {
                    list.RemoveAt(j);
                    break;
                }
            }
        }
        // The sort runs before the entries are added, so both the grid order and list[0] below
        // follow GameTools.ShipEquipSlotSortOrder.
        list.Sort(GameTools.ShipEquipSlotSortOrder);

        for (int i = 0; i < list.Count; i++)
        {
            arrayList.Add(new object[] { list[i].shipEquipDbId, list[i].shipEquipId });
        }

        //选中总是默认选中穿戴的，如果没有，选列表第一个
        if (curShipEquipSlot.shipEquip != null)
        {
            if (shipEquipTwoTitleType == ShipEquipTwoTitleType.ShipEquipTwoTab0 || curShipEquipSlot.shipEquip.vo.type == (int)shipEquipTwoTitleType)
            {
                Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = curShipEquipSlot.shipEquip.shipEquipDbId;
            }
            else
            {
                if (list.Count > 0)
                {
                    Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = list[0].shipEquipDbId;
                }
            }
        }
        else
        {
            if (list.Count > 0)
            {
                Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = list[0].shipEquipDbId;
            }
        }

        string srcPath = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItemSelect;
        // The items are spawned by a coroutine started on GameMain, not on this component.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(shipEquipGrids, arrayList, srcPath, 1.0f, null, null, true));
        BtnUse.SetActive(arrayList.Count > 0);
        // With no entries, the detail labels and icons are blanked and ShowShipEquipInfo is not
        // called.
        if (arrayList.Count == 0)
        {
            labName.text = labNum.text = labProp1.text = labProp2.text = labKongjian.text = labContent.text = "";
            UISpriteIcon.sprite2D = null;
            UISpriteQaulity.sprite2D = null;
            return;
        }
        ShowShipEquipInfo();
    }

    /// <summary>
    /// Fills the details for zhuangPei_shipEquipDbid and compares it with the slot's worn item to
    /// set the status text and BtnUse's name. An empty slot gives "dress", the worn item gives
    /// "delete", and any other item gives "replace".
    /// </summary>
    public void ShowShipEquipInfo()
    {
        ShipEquip shipEquip = Singleton<ShipEquipPackage>.Instance.GetByDBID(Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid);
        labName.text = shipEquip.vo.name;
        // Energy use is shown as a negative number; for example, energy_use 3 becomes "-3".
        labNum.text = "-" + shipEquip.vo.energy_use;
        labKongjian.text = " " + shipEquip.vo.space;
        GameTools.ShowShipEquipIcon(UISpriteIcon, shipEquip.shipEquipId);
        GameTools.ShowShipEquipQualityIcon(UISpriteQaulity, shipEquip.shipEquipId);
        Singleton<ShipCtrl>.Instance.ShowShipEquipInfo(labProp1, shipEquip.vo.effect1_type_desc, shipEquip.vo.effect1_type, shipEquip.vo.effect1_number);

        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        var curShipEquipSlot = ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos];//当前选中的装备
        if (curShipEquipSlot.shipEquip == null)
        {
            //未使用
            labContent.text = GameTools.GetErrCodeText(2083);
            BtnUse.name = "dress";
        }
        else
        {
            if (shipEquip.shipEquipDbId == curShipEquipSlot.shipEquip.shipEquipDbId)
            {
                //已经使用
                labContent.text = GameTools.GetErrCodeText(8153);
                BtnUse.name = "delete";
            }
            else
            {
                //替换
                labContent.text = GameTools.GetErrCodeText(8154);
                BtnUse.name = "replace";
            }
        }
    }

    public void OnClose()
    {
        GameTools.ClosePanelID(PANEL_ID.ShipEquipUsePanel);
    }

    /// <summary>
    /// 装备、替换和卸载按钮处理
    /// </summary>
    public void OnChangeOrUnload()
    {
        //发送到服务器
        if (BtnUse.name == "delete")
        {
            // Relies on the name ShowShipEquipInfo last gave BtnUse. "dress" and "replace" both go
            // to the same ShipCtrl request.
            Singleton<ShipCtrl>.Instance.AskEquipDelete();
        }
        else
        {
            Singleton<ShipCtrl>.Instance.AskEquopDress_Or_Replace();
        }
    }
    //二级标题处理
    private void InitBtnAndLabel()
    {
        // Both title setups use the slot's shipEquipType (its power class), not the sub-tab type.
        var ship = Singleton<ShipMgr>.Instance.GetByShipId(Singleton<ShipModel>.Instance.zhuangPei_shipId);
        ShipEquipSlot curShipEquipSlot = ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos];
        //设置二级标题显示
        SetShipEquipTwoTitleType(curShipEquipSlot.shipEquipType);
        SetShipEquipTitleLabel(curShipEquipSlot.shipEquipType);
    }
    void SetShipEquipTitleLabel(ShipEquipType shipEquipType)
    {
        // Each power class has one pair of text ids for the two title labels. Any other type
        // leaves the labels unchanged.
        switch (shipEquipType)
        {
            case ShipEquipType.highPower:// 高能
                labTitleC.text = GameTools.GetErrCodeText(3122);
                labTitleE.text = GameTools.GetErrCodeText(3123);
                break;
            case ShipEquipType.middlePower:// 中能
                labTitleC.text = GameTools.GetErrCodeText(3124);
                labTitleE.text = GameTools.GetErrCodeText(3125);
                break;
            case ShipEquipType.lowerPower:// 低能
                labTitleC.text = GameTools.GetErrCodeText(3126);
                labTitleE.text = GameTools.GetErrCodeText(3127);
                break;
            default:
                break;
        }
    }

    void SetShipEquipTwoTitleType(ShipEquipType shipEquipType)
    {
        // All sub-tab buttons are hidden first so that only the types present for this power class
        // show. The grid is then flagged to reposition the visible ones.
        btnTwoTitle.ForEach(t =>
        {
            t.SetActive(false);
        });
        SetTwoTitleBtnState(shipEquipType);
        UIGrid g = selectManagerTwoTitle.GetComponent<UIGrid>();
        g.repositionNow = true;
    }
    //修改全部类型排在第一
    void SetTwoTitleBtnState(ShipEquipType shipEquipType)
    {
        // Collects the distinct equipment types in the config for this power class, with the
        // all-tab value put in first.
        CfgShipEquipVo[] cfgShipEquipVoArray = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.Where(t => t.use_type == (int)shipEquipType).ToArray();

        List<int> tempList = new List<int>();
        tempList.Clear();
        tempList.Add((int)ShipEquipTwoTitleType.ShipEquipTwoTab0);
        for (int i = 0; i < cfgShipEquipVoArray.Length; i++)
        {
            if (!tempList.Contains(cfgShipEquipVoArray[i].type))
            {
                tempList.Add(cfgShipEquipVoArray[i].type);
            }
        }
        if (tempList.Count <= 0)
        {
            return;
        }
        // Sorted ascending by type value, and each value is then used directly as an index into
        // btnTwoTitle.
        tempList.Sort(CompareTitle);
        for (int i = 0; i < tempList.Count; i++)
        {
            btnTwoTitle[tempList[i]].SetActive(true);
        }
        // Writes the first sorted value into ShipModel's crafting sub-tab field. This panel's own
        // shipEquipTwoTitleType is not changed.
        Singleton<ShipModel>.Instance._curZhiZaoShowEquipTwoTitleType = (ShipEquipTwoTitleType)tempList[0];
    }
    /// <summary>
    /// Ascending integer comparison for List.Sort.
    /// </summary>
    private int CompareTitle(int tL, int tR)
    {
        if (tL > tR)
        {
            return 1;
        }
        else if (tL == tR)
        {
            return 0;
        }
        return -1;
    }
    void OnBtnClickTwoTitle(GameObject go)
    {
        // Maps the clicked button's GameObject name to a sub-tab. An unknown name keeps the
        // current sub-tab, and the view is rebuilt either way.
        switch (go.name)
        {
            case "2ndTab0":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab0;
                break;
            case "2ndTab1":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab1;
                break;
            case "2ndTab2":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab2;
                break;
            case "2ndTab3":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab3;
                break;
            case "2ndTab4":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab4;
                break;
            case "2ndTab5":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab5;
                break;
            default:
                break;
        }
        InitView();
    }
}
