/*
 * Drives the equipment tab of the main-city bag. Equipment from BagTabType.equip is shown in a
 * recycled UIWrapContent list of six-slot rows, with a detail area for the selected piece.
 * FreshItemView refetches and sorts the list into storeVos, selects the first entry as
 * packageModel.equipTabSelect and sets the wrap range. UIWrapContent then calls InitItem for each
 * row, and the row at wrap index 0 also refreshes the detail area. FreshCurSelectItem builds the
 * stat text with per-level bonuses plus the value1 and value2 labels, and refreshView resets
 * selection and scroll to the top.
 */
using System.Collections.Generic;
using JNDebugger;
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;

//主城装备Tab
public class MainScene_EquipPanel : BaeTab_ItemModelPanel
{
    /// <summary>
    /// Buttons 0 and 1 and labels 4 and 5 of basePanel are looked up on every access.
    /// </summary>
    public SetButtonAtate getBtn { get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); } }
    public SetButtonAtate sellBtn { get { return basePanel.btns[1].GetComponent<SetButtonAtate>(); } }
    public UILabel curSelecItemLimitLevelLabel { get { return basePanel.label[4]; } }
    public UILabel curSelecItemBingZhongLabel { get { return basePanel.label[5]; } }

    /// <summary>
    /// Only the selection signal is hooked; this tab registers no server response handlers of its
    /// own.
    /// </summary>
    protected override void OnAddListener()
    {
        GameMain.Instance.dataPool.packageModel.equipTabSelectChangeSignal += FreshCurSelectItem;
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.packageModel.equipTabSelectChangeSignal -= FreshCurSelectItem;
    }
    /// <summary>
    /// The sorted list that InitItem indexes into. It is replaced on every FreshItemView and read
    /// each time a row is initialised.
    /// </summary>
    protected List<CacheItem> storeVos;


    /// <summary>
    /// Scroll view position captured once in InitWidget so refreshView can put the list back there.
    /// </summary>
    Vector3 equipSVPos;
    public override void InitWidget()
    {
        base.InitWidget();
        equipSVPos = basePanel.scrollViews[0].transform.localPosition;
        UIEventListener.Get(getBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(sellBtn.gameObject).onClick += BtnClick;
    }

    public override void OnEnable()
    {
        FreshView();
    }
    public override void OnDisable()
    {
        GameMain.Instance.dataPool.packageModel.equipTabSelect = null;
    }

    public override void BtnClick(GameObject goObj)
    {
        OriginPanel panel;
        switch (goObj.name)
        {
            case "hechengB":
                {
                    // equipTabSelect must be non-null here, since its itemId is read before
                    // OriginPanel is shown.
                    panel = sceneObj.panels[PANEL_ID.OriginPanel] as OriginPanel;
                    panel.itemId =
                        GameMain.Instance.dataPool.packageModel.equipTabSelect.itemId;
                    panel.Show();
                }
                break;
            case "chushouB":
                GameTools.OpenPanelID(PANEL_ID.Equip_ResolvePanel);
                break;
        }
    }
    /// <summary>
    /// Slots per row. It must stay in step with the six child slots InitItem names, equip_item1 to
    /// equip_item6.
    /// </summary>
    public int RowSize = 6;
    public override void FreshView()
    {
        // FreshItemView fetches the equipment list again itself. The detail area is refreshed from
        // InitItem when wrap index 0 is initialised.
        FreshItemView(GameMain.Instance.dataPool.packageModel.groupByTablType(BagTabType.equip), () =>
         FreshCurSelectItem(null, GameMain.Instance.dataPool.packageModel.equipTabSelect));
    }
    public override void FreshItemView(List<CacheItem> curSelect, Callback onAllFinished = null)
    {
        storeVos = GameMain.Instance.dataPool.packageModel.groupByTablType(BagTabType.equip);
        storeVos.Sort(GameTools.EquipSortOrder);
        // The first sorted piece becomes the selection. With an empty list the previous selection
        // stays, which is why refreshView clears it first.
        if (storeVos.Count > 0)
            GameMain.Instance.dataPool.packageModel.equipTabSelect = storeVos[0];

        UIWrapContent wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();

        // Rows run from 0 down to minIndex, and InitItem negates the index back into a row number.
        // The expression negates Count - 1 and then divides with truncation toward zero: 14 items
        // give -13/6 = -2, i.e. rows 0, -1 and -2. Any count from 0 to 6 yields 0, and that case
        // gets the range -1..0.
        if (-(storeVos.Count - 1) / RowSize == 0)
        {
            wrapContent.minIndex = -1;
            wrapContent.maxIndex = 0;
        }
        else
        {
            wrapContent.minIndex = -(storeVos.Count - 1) / RowSize;
            wrapContent.maxIndex = 0;
        }

        // The row callback is assigned before the component is enabled.
        wrapContent.onInitializeItem = InitItem;
        wrapContent.enabled = true;
    }

    private void SwapEquip(ref CacheItem equipL, ref CacheItem equipR)
    {
        CacheItem tempEquip = equipL;
        equipL = equipR;
        equipR = tempEquip;
    }

    private void InitItem(GameObject go, int wrapIndex, int nIndex)
    {
        // Each call fills one row: slot i of row r shows item r*6 + i. For example, nIndex -2 and
        // i = 3 give item 15 in child equip_item4. Slots past the end of storeVos are hidden and
        // skipped.
        for (int i = 0; i < RowSize; i++)
        {
            
            int index = -nIndex;
            
            
            int row = index * RowSize + i;
            string childName = null;
            // With a non-negative row index, row % RowSize equals i, so this maps slots 0..5 to
            // the child names.
            switch (row % RowSize)
            {
                case 0:
                    childName = "equip_item1";
                    break;
                case 1:
                    childName = "equip_item2";
                    break;
                case 2:
                    childName = "equip_item3";
                    break;
                case 3:
                    childName = "equip_item4";
                    break;
                case 4:
                    childName = "equip_item5";
                    break;
                case 5:
                    childName = "equip_item6";
                    break;

            }
                    
            if (row < storeVos.Count)
            {
                go.transform.Find(childName).gameObject.SetActive(true);
            }
            else
            {
                go.transform.Find(childName).gameObject.SetActive(false);
                continue;
            }
            // The slot's EquipItem gets the item both as its model and through FreshView.
            go.transform.Find(childName).GetComponent<EquipItem>().model = storeVos[row];
            go.transform.Find(childName).GetComponent<EquipItem>().FreshView(storeVos[row]);
        }
        // OnRowSpawn runs for the row's DragItemPanelList. The row at wrap index 0 also redraws
        // the detail area for the current selection.
        OnRowSpawn(go.GetComponent<DragItemPanelList>());
        if (wrapIndex == 0)
            FreshCurSelectItem(null, GameMain.Instance.dataPool.packageModel.equipTabSelect);
    }

    public override void FreshCurSelectItem(CacheItem old, CacheItem curSelect)
    {
        base.FreshCurSelectItem(old, curSelect);
        emptyItemModel.SetActive(curSelect == null);
        curSelectItemContent.SetActive(curSelect == null ? false : true);
        if (null != curSelect)
        {
            ConfigItemVo configVo = GameMain.Instance.dataPool.packageModel.getItemVo(curSelect);

            BoxItemGrid boxItemGrid = basePanel.view[0].GetComponent<BoxItemGrid>();
            object[] rew = new object[2] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = curSelect.itemId, num = curSelect.num} };
            boxItemGrid.InitModel(rew);
            curSelecItemNameLabel.text = configVo.name;
            // The type label comes from the item type name rather than from a text code.
            curSelecItemTypeLabel.text = GameMain.Instance.dataPool.getTypeName((ItemType)configVo.type).ToString();

            string desc = string.Empty;
            // Each stat with a positive base adds one line from text codes 2086 to 2089. At level
            // 0 or below the line just ends. Otherwise a green NGUI-coloured bonus of level times
            // the per-level gain follows: level 3 with hp_up_lv 20 appends "  [00ff18]+60[-]".
            if (configVo.hp > 0)
            {
                desc += 
                    GameTools.GetArrStringToString(GameTools.GetErrCodeText(2086, configVo.hp.ToString()),
                    curSelect.level <= 0 ? "\n" : GameTools.GetArrStringToString("  [00ff18]+",(curSelect.level * configVo.hp_up_lv).ToString(),"[-]\n"));
            }
            if (configVo.atk > 0)
            {
                desc +=  
                    GameTools.GetArrStringToString(GameTools.GetErrCodeText(2087, configVo.atk.ToString()),
                    curSelect.level <= 0 ? "\n" : GameTools.GetArrStringToString("  [00ff18]+",(curSelect.level * configVo.atk_up_lv).ToString(),"[-]\n"));
            }
            if (configVo.def > 0)
            {
                desc +=
                    GameTools.GetArrStringToString(GameTools.GetErrCodeText(2088, configVo.def.ToString()),
                    curSelect.level <= 0 ? "\n" : GameTools.GetArrStringToString("   [00ff18]+",(curSelect.level * configVo.def_up_lv).ToString(),"[-]\n"));
            }
            if (configVo.light_resist > 0)
            {
                desc +=
                    GameTools.GetArrStringToString(GameTools.GetErrCodeText(2089, configVo.light_resist.ToString()),
                    curSelect.level <= 0 ? "\n" : GameTools.GetArrStringToString("   [00ff18]+",(curSelect.level * configVo.light_resist_up_lv).ToString(),"[-]\n"));
            }
            // The skill description is appended right after the stat lines, with no separator
            // added.
            if (configVo.skill_id != 0)
            {
                cfg_skill_value skillConfig = Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[configVo.skill_id];
                desc += skillConfig.skillDescription;
            }
            curSelecItemDescLabel.text = desc;
            desc = string.Empty;
            // value2 holds comma-separated ids. Each is parsed with int.Parse, so an empty or
            // non-numeric entry throws. Each id is mapped to a name, and the names are rejoined
            // with commas, trimming the trailing one.
            string[] bingzhong = configVo.value2.Split(new char[] { ',' });
            foreach (var item in bingzhong)
            {
                desc += GameMain.Instance.dataPool.getBingZhongName(int.Parse(item))+",";
            }
            curSelecItemBingZhongLabel.text = desc.TrimEnd(new char[] {','} );
            // value1 is shown as is in the limit level label.
            curSelecItemLimitLevelLabel.text = string.Empty + configVo.value1;
            // The price shown is the stack's own sellPrice, not the config sell_price.
            curSelecItemPriceLabel.text = GameTools.GetErrCodeText(8138, curSelect.sellPrice.ToString());

            
            // Selling needs both ownerId 0 and a nonzero config sell price; the other button is
            // always enabled.
            sellBtn.SetState(curSelect.ownerId == 0 && configVo.sell_price != 0);
            getBtn.SetState(true);
        }
    }
    /// <summary>
    /// Clears the selection so FreshItemView picks the first item, then re-lays out the rows. It
    /// then restores both the scroll view's saved local position and its clip offset, because an
    /// NGUI scroll view moves by shifting the two together.
    /// </summary>
    public void refreshView()
    {
        GameMain.Instance.dataPool.packageModel.equipTabSelect = null;
        FreshView();
        UIWrapContent wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
        wrapContent.SortBasedOnScrollMovement();
        basePanel.scrollViews[0].transform.localPosition = equipSVPos;
        UIPanel panel = basePanel.scrollViews[0].GetComponent<UIPanel>();
        panel.clipOffset = UI.sv_offsetSelectSoulModulePanle;
    }
}
