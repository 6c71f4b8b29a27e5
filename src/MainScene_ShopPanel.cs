/*
 * Runs the shop window as a group of sub-panels, one per shop tab. ShowSub maps each shop
 * sub-panel to an index from 0 to 5, broadcasts it on the tab-switch signal and highlights the
 * matching tab by name, so the currency panel can follow the active shop. Closing resets the
 * default sub-panel to the black shop and broadcasts the close signal.
 */
using UnityEngine;

public class MainScene_ShopPanel : GroupListPanel
{
    public GameObject fanghuiB;
    public GameObject anahaimu;
    public GameObject jingjiduihuan;
    public GameObject yuanzhengduihuan;


    public SwitchTab switchTab;


    public PanelUnit curSubPanel;


    public override void Init()
    {
        // The black shop is the sub-panel opened first.
        default_panelId = PANEL_ID.MainScene_BlackShopPanel;
    }


    public override void Release()
    {
        
    }

    public override void OnDisable()
    {
        base.OnDisable();
        // Resets the default so the next opening starts at the black shop whatever tab was last
        // shown, and lets the currency panel reset its selection.
        default_panelId = PANEL_ID.MainScene_BlackShopPanel;
        Messenger.Broadcast(NotiConst.uiLogic_trigger_ShopPanelClose_Signal);
        
    }

    public override void InitWidget()
    {
        switchTab = basePanel.view[0].GetComponent<SwitchTab>();
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += BtnClick;
        }
    }


    public override void ShowSub(PANEL_ID newPanaleId)
    {
        // The base class switches the sub-panel first. The broadcast index must match the cases
        // the currency panel handles, where 1 and 2 check the arena and tower opening levels.
        base.ShowSub(newPanaleId);
        switch (newPanaleId)
        {
            case PANEL_ID.MainScene_BlackShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, 0);
                switchTab.ChoseOneTab("anahaimu");
                break;
            case PANEL_ID.MainScene_AreanShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, 1);
                switchTab.ChoseOneTab("jingjiduihuan");
                break;
            case PANEL_ID.MainScene_TowerShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, 2);
                switchTab.ChoseOneTab("yuanzhengduihuan");
                break;
            case PANEL_ID.MainScene_HuoXingShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, 3);
                switchTab.ChoseOneTab("huoxingkeji");
                break;
            case PANEL_ID.MainScene_MorraShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, 4);
                switchTab.ChoseOneTab("morraStore");
                break;
            case PANEL_ID.MainScene_GuildShopPanel:
                Messenger.Broadcast<int>(NotiConst.uiLogic_trigger_ShopTabSwitch_Signal, 5);
                switchTab.ChoseOneTab("GuildStore");
                break;

            default:
                Debug.LogError(" this ?!" + default_panelId);
                break;
        }
        
    }

    /// <summary>
    /// fanghuiB closes this panel. Each tab name shows its sub-panel, using the same names ShowSub
    /// highlights.
    /// </summary>
    private void BtnClick(GameObject goObj)
    {
        string sid = goObj.name;
        switch (sid)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "anahaimu":
                ShowSub(PANEL_ID.MainScene_BlackShopPanel);
                break;
            case "jingjiduihuan":
                ShowSub(PANEL_ID.MainScene_AreanShopPanel);
                break;
            case "yuanzhengduihuan":
                ShowSub(PANEL_ID.MainScene_TowerShopPanel);
                break;
            case "huoxingkeji":
                ShowSub(PANEL_ID.MainScene_HuoXingShopPanel);
                break;
            case "morraStore":
                ShowSub(PANEL_ID.MainScene_MorraShopPanel);
                break;
            case "GuildStore":
                ShowSub(PANEL_ID.MainScene_GuildShopPanel);
                break;
        }
    }
}
