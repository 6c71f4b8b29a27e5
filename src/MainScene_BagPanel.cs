/*
 * Bag window that switches among five tab subpanels according to the package model's current tab.
 * It also shows two indicator views driven by GameTools checks. The tab buttons only write
 * model.curBagTabType; the model's change signal then calls OnTabChanged, which opens the matching
 * subpanel. The indicators refresh whenever the bag reports an item added, changed or removed.
 * Enabling the window replays the stored tab, and disabling it resets the tab to item.
 */
using UnityEngine;

public class MainScene_BagPanel : GroupListPanel
{
    public UnityEngine.GameObject fanghuiB;


    /// <summary>
    /// Reads through to the shared package model on every access.
    /// </summary>
    public PackageModel model
    {
        get
        {
            return GameMain.Instance.dataPool.packageModel;
        }
    }

    public override void InitWidget()
    {
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item.gameObject).onClick += BtnClick;
        }
    }

    public override void OnEnable()
    {
        // Opens the subpanel for whatever tab the model already holds. The item value passed as
        // old is ignored by OnTabChanged.
        OnTabChanged(BagTabType.item, model.curBagTabType);
        UpdateRuby();
    }

    public override void OnDisable()
    {
        base.OnDisable();

        // Resets the tab so the next opening starts on items.
        model.curBagTabType = BagTabType.item;
    }
    protected override void OnAddListener()
    {
        // Every listener added here has a matching removal in OnRemoveListener; adding one without
        // the other leaves a stale handler.
        model.curBagTabTypeChangeSignal += OnTabChanged;
        Messenger.AddListener(NotiConst.gameModel_bagModel_addone_item_Signal.ToString(), UpdateRuby);
        Messenger.AddListener(NotiConst.gameModel_bagModel_changeone_item_Signal.ToString(), UpdateRuby);

        Messenger.AddListener(NotiConst.gameModel_bagModel_removeone_item_Signal.ToString(), UpdateRuby);
    }

    protected override void OnRemoveListener()
    {
        model.curBagTabTypeChangeSignal -= OnTabChanged;
        Messenger.RemoveListener(NotiConst.gameModel_bagModel_addone_item_Signal.ToString(), UpdateRuby);
        Messenger.RemoveListener(NotiConst.gameModel_bagModel_changeone_item_Signal.ToString(), UpdateRuby);

        Messenger.RemoveListener(NotiConst.gameModel_bagModel_removeone_item_Signal.ToString(), UpdateRuby);
    }


    public void OnTabChanged(BagTabType oldValue, BagTabType newValue)
    {
        // Only newValue is used. An unlisted tab value opens no subpanel.
        switch (newValue)
        {
            case BagTabType.item:
                ShowSub(PANEL_ID.MainScene_ItemPanel);
                break;
            case BagTabType.equip:
                ShowSub(PANEL_ID.MainScene_EquipPanel);
                break;
            case BagTabType.fragment:
                ShowSub(PANEL_ID.MainScene_FrgmentPanel);
                break;
            case BagTabType.drawPic:
                ShowSub(PANEL_ID.MainScene_DrawPanel);
                break;
            case BagTabType.qianghuashi:
                ShowSub(PANEL_ID.MainScene_StrongFossilPanel);
                break;
        }
    }
 

    void BtnClick(GameObject goObj)
    {
        // fanghuiB closes the whole window. Each other button sets a tab and lets the change
        // signal open its subpanel.
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "daoju":
                model.curBagTabType = BagTabType.item;
                break;
            case "zhuangbei":
                model.curBagTabType = BagTabType.equip;
                break;
            case "bujian":
                model.curBagTabType = BagTabType.fragment;
                break;
            case "tuzhi":
                model.curBagTabType = BagTabType.drawPic;
                break;
            case "strengthen":
                model.curBagTabType = BagTabType.qianghuashi;
                break;
        }
    }

    public void UpdateRuby()
    {
        // Each indicator view shows when its GameTools check returns true. All three bag item
        // signals lead here.
        basePanel.view[0].SetActive(GameTools.GetRubyByBagHasItem());
        basePanel.view[1].SetActive(GameTools.GetRubyByBagHasFrament());
    }

}
