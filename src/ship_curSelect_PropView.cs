/*
 * Fills the detail view of the current carrier: name, level, per-level growth, attribute values
 * with the equipment boosting each, durability, buff slots, skill slots, a red dot, and the
 * upgrade and repair buttons. InitView does the full refresh from Start, on the ship-changed
 * message and on the ship update response. Skill-use and slot-unlock responses refresh only the
 * skill slots and red dot. Most readers find the ship by ShipModel.defaultShipDBid, while the red
 * dot, button state and click checks read ShipModel.curSelectShip.
 */
using JNDebugger;
using System;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;

/// <summary>
/// 航母详情view
/// </summary>
public class ship_curSelect_PropView : MonoBehaviour {

    // 航母详情
    public UILabel     shipName;
    public UILabel     level;
    public UILabel     carrierInfo;
    public UILabel[]   descTxt;
    public UILabel[]   lvUp;
    public UIGrid[]    propGrid;

    // 技能按钮
    public ShipSkillSlotGrid[] skillSlots;

    // 升级按钮
    public GameObject      shengjiBtn;

    // 一键配置按钮
    public GameObject      pairBtn;

    // 航母组件数
    public UILabel          durable;

    // 航母buff
    public UIGrid       shipEquipBuffGrid;

    // 红点
    public GameObject[]  rubys;

    void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_ship_curSelectShip_changeSignal, InitView);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_USESHIPSKILL, resp_useShipSkill);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UpdateShip, resp_UpdateShip);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UnLockShipSkillSlot, RESPONSE_UnLockShipSkillSlot);
    }

    void Start()
    {
        // Button handlers are added once in Start, while the message listeners follow enable and
        // disable. Both buttons share OnBtnClick, which tells them apart by GameObject name.
        UIEventListener.Get(shengjiBtn).onClick += OnBtnClick;
        UIEventListener.Get(pairBtn).onClick += OnBtnClick;
        InitView();
    }

    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_curSelectShip_changeSignal, InitView);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_USESHIPSKILL, resp_useShipSkill);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UpdateShip, resp_UpdateShip);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UnLockShipSkillSlot, RESPONSE_UnLockShipSkillSlot);
    }

   

    /// <summary>
    /// Maps button GameObject names to switch cases. A button whose name is not a key is ignored by
    /// OnBtnClick, so renaming either button in the scene stops its clicks from doing anything.
    /// </summary>
    private readonly static Dictionary<string, int> OnBtnClickSwitch = new Dictionary<string, int>(2)
    {
        {"_pair:Btn", 0}, {"shengjiB",1}       
    };

    public void OnBtnClick(GameObject btn)
    {            
        int value;  
        if (OnBtnClickSwitch.TryGetValue(btn.name, out value))
        {
            switch (value)
            {
                case 0://Repaired
                    // Repair is refused with a tip when current durability already reaches the
                    // config maximum, for example 100 of 100. Otherwise the repair panel opens.
                    if (Singleton<ShipModel>.Instance.curSelectShip.durable >= Singleton<ShipModel>.Instance.curSelectShip.vo.durable)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2117), 0, false);
                    }
                    else
                    {
                        Singleton<ShipCtrl>.Instance.ShowShipRepairPanel();
                    }
                    break;

                case 1://Upgrade                 
                    // Reaching the level cap shows a tip instead of the upgrade panel.
                    // FreshUpdateBtnState also hides this button at the cap.
                    if (Singleton<ShipModel>.Instance.curSelectShip.level == SystemDataContant.curMaxShipLevel)
                    {
                        GameTools.CreateTip(2143);
                    }
                    else
                    {
                        Singleton<ShipCtrl>.Instance.ShowShipLevelUpPanel();
                    }
                    break;
                default:
                    break;
            }
        }
    }

   

    // 初始化界面
    private void InitView()
    {
        // Refresh order is: text and attributes, durability, buff slots, skill slots, then the red
        // dot and the upgrade button state.
        ShowCurShipInfo();
        ShowShipDurable();
        ShowShipEquipBuff();
        ShowCurSelectShipSkillsInfo();
        ShowRubyByShipSkillHaveEmpty();
        FreshUpdateBtnState();
        // These two lines run after FreshUpdateBtnState and override it, so both buttons are
        // hidden during an expedition even below the level cap.
        pairBtn.SetActive(!Singleton<ShipModel>.Instance.isExpedition);
        shengjiBtn.SetActive(!Singleton<ShipModel>.Instance.isExpedition);
    }

    // 只显示附加这类型的装备属性
    private void ShowCurShipEquip(Ship curShip, ShipProp prop,ShipEquipBuffType type,ShipEquipBuffType type2)
    {
        // The ShipProp value indexes propGrid directly, so the enum order must match the array
        // order. Grid children are paired with equip_slots by position: child i shows slot i.
        var grid = propGrid[(int)prop];
        int i = 0;
        // hideInactive is turned off so GetChildList also returns hidden children. It is turned
        // back on afterwards so Reposition lays out only the icons that are shown.
        grid.hideInactive = false;
        foreach (var g in grid.GetChildList())
        {
            if (g != null)
            { 
                g.gameObject.SetActive(false);
               ShipEquipSlot equipSlot = curShip.equip_slots[i];
               // An icon shows only for an unlocked slot holding equipment whose first effect type
               // is one of the two given buff types. Every other child stays hidden.
               if (!equipSlot.isLock && equipSlot.shipEquip != null)
               {
                   if ( equipSlot.shipEquip.vo.effect1_type == (int)type || equipSlot.shipEquip.vo.effect1_type == (int)type2)
                   {
                       g.gameObject.SetActive(true);
                       GameTools.ShowShipEquipIcon(g.gameObject.GetComponent<UI2DSprite>(), equipSlot.shipEquip.shipEquipId);
                   }
               }
            }
            // The counter advances even for null children, which keeps child positions aligned
            // with slot positions.
            i++;
        }
        grid.hideInactive = true;
        grid.Reposition();
    }


    // 显示当前船的航母属性信息
    public void ShowCurShipInfo()
    {
        Ship curShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);

        shipName.text = curShip.vo.name;
        level.text = GameTools.GetErrCodeText(501, curShip.level.ToString());
        // Config text stores line breaks as a literal backslash followed by n, and these are
        // replaced with real newlines for the label.
        carrierInfo.text = curShip.vo.ship_info.Replace("\\n","\n");
        // lvUp indexes 0 to 5 hold the per-level gains in this fixed order, so lvUp and descTxt
        // each need at least six entries.
        lvUp[0].text = curShip.vo.ship_skill_lvup.ToString();
        lvUp[1].text = curShip.vo.lan_skill_up.ToString();
        lvUp[2].text = curShip.vo.ecm_skill_lvup.ToString();
        lvUp[3].text = curShip.vo.combat_ecm_skill_lvup.ToString();
        lvUp[4].text = curShip.vo.charge_skill_lvup.ToString();
        lvUp[5].text = curShip.vo.basics_space_lvup.ToString(); 
        // Attack ship power is cast to int before display; the other values are shown as they are.
        descTxt[0].text = ((int) curShip.AtkShipPower).ToString();
         ShowCurShipEquip(curShip, ShipProp.atkShipPower, ShipEquipBuffType._17,ShipEquipBuffType._36);

        descTxt[1].text = curShip.AtkPower.ToString();
        ShowCurShipEquip(curShip,ShipProp.atkPower, ShipEquipBuffType._16,ShipEquipBuffType._35);

        descTxt[2].text = curShip.ECM.ToString();
        ShowCurShipEquip(curShip,ShipProp.ecm, ShipEquipBuffType._18,ShipEquipBuffType._37);

        descTxt[3].text = curShip.ResistECM.ToString();
        ShowCurShipEquip(curShip,ShipProp.resistEcm, ShipEquipBuffType._19,ShipEquipBuffType._38);

        descTxt[4].text = GameTools.GetErrCodeText(8149,curShip.Recover.ToString());
        ShowCurShipEquip(curShip,ShipProp.recover, ShipEquipBuffType._20,ShipEquipBuffType._39);

        // 特殊技能
        if (curShip.vo.special_skill != 0)
        {
            // A special_skill of 0 hides the sixth line. Any other value keys the ship buff pool,
            // and the buff description is wrapped in a colour tag followed by a newline.
            descTxt[5].gameObject.SetActive(true);
            var cfg_buff = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[curShip.vo.special_skill];
            descTxt[5].text = GameTools.GetArrStringToString("[a1f0d0]",cfg_buff.des,"[-]\n");
        }
        else
        {
            descTxt[5].gameObject.SetActive(false);
        }
     

        // 修改航母切换按钮状态
        mCurMotherShipPanel uiCom = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_mCurMotherShipPanel] as mCurMotherShipPanel;
        // Fetches the main scene's carrier panel by panel id and calls its switch-button setter
        // with true and then false, so false is the last state set.
        uiCom.SetShipSwitchBtn(true);
        uiCom.SetShipSwitchBtn(false);
    }


    /// <summary>
    /// 显示受损的组件
    /// </summary>
    public void ShowShipDurable()
    {
        var curShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        // Colour steps: 10 or less is red, 11 to 50 is yellow, and above 50 is green, so 45 of 200
        // shows yellow. The thresholds are absolute values, not fractions of the maximum.
        string durableColor = curShip.durable <= 10 ? "[ff0000]" : curShip.durable <= 50 ? "[ffff00]" : "[00ff00]";
        durable.text = durableColor + curShip.durable + "[-] /" + curShip.vo.durable;
    }

    // 显示航母增益
    public void ShowShipEquipBuff()
    {
        var curship = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
       
        var sortList =new List<ShipEquipSlot>();
        // Only slots whose equipment has first effect type _40 are collected, in slot order. They
        // then fill the grid children named "1", "2" and so on.
        for (int i = 0; i < curship.equip_slots.Length; i++)
        {
            if (curship.equip_slots[i].shipEquip != null && curship.equip_slots[i].shipEquip.vo.effect1_type == (int)ShipEquipBuffType._40)
            {
                sortList.Add(curship.equip_slots[i]);
            }
        } 

        for (int i = 0; i < sortList.Count; i++)
        {
            // Children are found by a one-based name, so the grid needs one child per equip slot.
            var curSelect = shipEquipBuffGrid.transform.Find((i + 1).ToString());
            curSelect.gameObject.SetActive(true);
            var grid = curSelect.GetComponent<ShipEquipBuffGrid>();
            grid.InitModel(new object[] { Singleton<ShipModel>.Instance.defaultShipDBid, sortList[i] });
        }

        // Positions below minShipBuff that remain are shown as empty slots with a null equipment
        // argument, and later positions are hidden. For example, with 1 matching buff, 6 slots and
        // minShipBuff 4, children 2 to 4 show empty and 5 to 6 are hidden.
        for (int i = sortList.Count; i < curship.equip_slots.Length; i++)
        {     
            if (i <SystemDataContant.minShipBuff)// 默认两排
            { 
                var curSelect = shipEquipBuffGrid.transform.Find((i + 1).ToString());
                curSelect.gameObject.SetActive(true);
                var grid = curSelect.GetComponent<ShipEquipBuffGrid>();
                grid.InitModel(new object[] { Singleton<ShipModel>.Instance.defaultShipDBid, null });

            }
            else
            {
                shipEquipBuffGrid.transform.Find((i + 1).ToString()).gameObject.SetActive(false);
            } 
        }

    }

    /// <summary>
    /// Comparison for slots: empty slots sort after filled ones, and filled ones sort by ascending
    /// buff count. So x with 3 buffs against y with 1 returns 1.
    /// </summary>
    int SortEquipBuff(ShipEquipSlot x, ShipEquipSlot y)
    {
        if (x.shipEquip == null && y.shipEquip == null)
            return 0;
        if (x.shipEquip == null && y.shipEquip != null)
            return 1;
        if (x.shipEquip != null && y.shipEquip == null)
            return -1;
        if (x.shipEquip != null && y.shipEquip != null)
        {
            var xCount = x.shipEquip.vo.BuffList.Count;
            var yCount = y.shipEquip.vo.BuffList.Count;
            if (xCount > yCount)
                return 1;
            if (xCount < yCount)
                return -1;

            return 0;
        }
        return 1;
    }

    /// <summary>
    /// 显示当前航母的信息
    /// </summary>
    public void ShowCurSelectShipSkillsInfo()
    {
        // curMotherShipSkillNum sets how many skill slots are refreshed. Each slot gets the ship
        // DB id and its own position.
        for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
        {      
                   skillSlots[i].InitModel(new object[] { Singleton<ShipModel>.Instance.defaultShipDBid, i });
        }
    }

    public void ShowRubyByShipSkillHaveEmpty()
    {
        // The red dot is cleared first and switched on at the first slot GameTools reports empty.
        // It stays off only when no slot reports empty.
        rubys[0].SetActive(false);
        for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
        {        
            if (GameTools.GetMotherShipSkillHaveEmpty(Singleton<ShipModel>.Instance.curSelectShip.shipId, i))
            {
                rubys[0].SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// 更新升级按钮状态（满级时隐藏）
    /// </summary>
    public void FreshUpdateBtnState()
    {
        // The upgrade button is visible only while the level is below the cap.
        shengjiBtn.gameObject.SetActive(Singleton<ShipModel>.Instance.curSelectShip.level < SystemDataContant.curMaxShipLevel);
    }

    /// <summary>
    /// 更新使用了某个技能的View
    /// </summary>
    void resp_useShipSkill(object obj)
    {  
        // Using a skill changes only the skill slots, so just those and the red dot are redrawn
        // rather than the whole view.
        ShowCurSelectShipSkillsInfo();
        ShowRubyByShipSkillHaveEmpty();
    }

    void resp_UpdateShip(object obj)
    {
        // A ship update can change level, stats, buffs and button state, so the whole view is
        // rebuilt.
        InitView(); 
    }


    void response_RepairShipDurable(object obj)
    {
        ShowShipDurable();
    } 

    void RESPONSE_UnLockShipSkillSlot(object obj)
    {
        // Unlocking a slot refreshes the same parts as using a skill.
        ShowCurSelectShipSkillsInfo();
        ShowRubyByShipSkillHaveEmpty();
    }

}
