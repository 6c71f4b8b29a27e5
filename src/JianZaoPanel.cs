/*
 * Hosts the summoning screen and swaps one child panel in curPanel between the slot machine and
 * the one-purchase, ten-purchase and VIP result panels. Opening the slot machine only sends
 * GetManuPacket. onGetManu builds its panel when the reply arrives, reads the ten-pull prices from
 * config and may request activity data. OnResponseBuild handles that reply and overrides the
 * prices. A purchase reply reaches onManu, which uses buyType and buyTimes, set before the
 * request, to choose the result panel. Closing from a result panel returns to the slot machine;
 * closing from the slot machine closes the screen.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class JianZaoPanel : PanelUnit
{

    /// <summary>
    /// Ids accepted by ChangePanel and kept in nowpanel.
    /// </summary>
    public const int PANEL_SLOTMACHINE = 1;
    public const int PANEL_PURCHASEONE = 2;
    public const int PANEL_PURCHASETEN = 3;
    public const int PANEL_PURCHASEVIP = 4;

    public static JianZaoPanel instance;
    public GameObject curPanel = null;

    /// <summary>
    /// Set by the caller before a purchase request; onManu reads them to pick the result panel and
    /// price.
    /// </summary>
    public int buyType;
    public int buyTimes;
    /// <summary>
    /// Ten-pull prices for buyType 1, 2 and 3, taken from config in onGetManu and replaced by
    /// activity values in OnResponseBuild.
    /// </summary>
    private int gold10;
    private int soulDiamond10;
    private int equipDiamond10;

    /// <summary>
    /// Lets ClosePanel decide between going back to the slot machine and closing the screen.
    /// </summary>
    private int nowpanel = PANEL_SLOTMACHINE;


    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject btnClose
    {
        get
        {

            // The first button of the base panel serves as the close button.
            return basePanel.btns[0];

        }
    }


    /// <summary>
    /// Registers the two network listeners, which RealseWidget removes, and starts on the slot
    /// machine, whose request reply builds it.
    /// </summary>
    public override void InitWidget()
    {
        instance = this;
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_MANU, onManu);  //友情召唤
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETMANU, onGetManu);

        // Assigning rather than adding replaces any earlier click handler on the button.
        UIEventListener.Get(btnClose).onClick = BtnClick;
        ChangePanel(PANEL_SLOTMACHINE);
    }

    public override void RealseWidget()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_MANU, onManu);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GETMANU, onGetManu);
    }

    private void BtnClick(GameObject goObj)
    {

        ClosePanel();
    }

    /// <summary>
    /// For buyType 1 to 3, a single buy shows the one-purchase panel and any other count shows the
    /// ten-purchase panel with that type's ten-pull price. Any other buyType parses the reply and
    /// leaves the current panel as it is.
    /// </summary>
    private void onManu(object vo)
    {
        ManuResponse resp = UnitySingleton<NetworkManager>.Instance.Parse<ManuResponse>(vo);
        JNDebugger.Debugger.Log(" onManu  buyType" + buyType + " buyTimes " + buyTimes);
        switch (buyType)
        {
            case 1:
                if (buyTimes == 1)
                {
                    ChangePanel(PANEL_PURCHASEONE);
                    curPanel.GetComponent<PurchaseOnePanel>().Create(resp.drop, buyType, buyTimes);
                }
                else
                {
                    ChangePanel(PANEL_PURCHASETEN);
                    curPanel.GetComponent<PurchaseTenPanel>().Create(resp.drop, buyType, buyTimes, gold10);
                }
                break;
            case 2:
                if (buyTimes == 1)
                {
                    ChangePanel(PANEL_PURCHASEONE);
                    curPanel.GetComponent<PurchaseOnePanel>().Create(resp.drop, buyType, buyTimes);
                }
                else
                {
                    ChangePanel(PANEL_PURCHASETEN);
                    curPanel.GetComponent<PurchaseTenPanel>().Create(resp.drop, buyType, buyTimes, soulDiamond10);
                }
                break;
            case 3:
                if (buyTimes == 1)
                {
                    ChangePanel(PANEL_PURCHASEONE);
                    curPanel.GetComponent<PurchaseOnePanel>().Create(resp.drop, buyType, buyTimes);
                }
                else
                {
                    ChangePanel(PANEL_PURCHASETEN);
                    curPanel.GetComponent<PurchaseTenPanel>().Create(resp.drop, buyType, buyTimes, equipDiamond10);
                }
                break;

        }

    }

    private void ChangePanel(int pId)
    {
        // The previous child is destroyed first, so for the slot machine the screen stays without
        // a child until onGetManu builds one.
        nowpanel = pId;
        if (curPanel != null)
        {
            NGUITools.Destroy(curPanel);
        }
        string panelPath = string.Empty;
        switch (pId)
        {
            case PANEL_SLOTMACHINE:
                GetManuPacket packet = new GetManuPacket();
                GameMain.Instance.Send(packet);
                break;
            case PANEL_PURCHASEONE:
                panelPath = UI.systemPanelPath + "/" + UI.MainScene_PurChaseOne;
                break;
            case PANEL_PURCHASETEN:
                panelPath = UI.systemPanelPath + "/" + UI.MainScene_PurChaseTen;
                break;
            case PANEL_PURCHASEVIP:
                panelPath = UI.systemPanelPath + "/" + UI.MainScene_PurChaseVip;
                break;

        }
        // Result panels are instantiated at once from the chosen path.
        if (pId != PANEL_SLOTMACHINE)
        {
            curPanel = GameTools.AddChildInitialize(basePanel.gameObject, panelPath);
            JNDebugger.Debugger.Log(" pId "+ pId +panelPath);
        }
    }
    public void onGetManu(object vo)
    {
        // Prices reset to config rows 1, 2 and 3 each time slot machine data arrives, so activity
        // prices are reapplied afterwards through OnRefreshManuForAct and OnResponseBuild.
        gold10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).ten_cost;
        soulDiamond10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).ten_cost;
        equipDiamond10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).ten_cost;

        string panelPath = UI.systemPanelPath + "/" + UI.MainScene_SlotMachine;
        curPanel = GameTools.AddChildInitialize(basePanel.gameObject, panelPath);

        GetManuResponse resp = UnitySingleton<NetworkManager>.Instance.Parse<GetManuResponse>(vo);
        // Passes the parsed reply along with four null arguments, then checks whether activity
        // prices need requesting.
        curPanel.GetComponent<SlotMachinePanel>().onGetManu(resp, null, null,null,null);
            OnRefreshManuForAct();
    }

    public void ClosePanel()
    {
        // From the slot machine the whole screen closes by panelId; from any result panel
        // ChangePanel reopens the slot machine, which requests its data again.
        switch (nowpanel)
        {
            case PANEL_SLOTMACHINE:
                GameTools.ClosePanelIDManage(panelId);
                break;
            default:
                ChangePanel(PANEL_SLOTMACHINE);
                break;
        }
    }
    public void OnRefreshManuForAct()
    {
        // Requests activity build data with -1 only when at least one of the four ten-pull
        // activity flags is on.
        if (Singleton<DataPool>.Instance.mActiveManager.actStateList[(int)ACT_BUILD_ENUM.ACT_MANU_GOLD10] ||
            Singleton<DataPool>.Instance.mActiveManager.actStateList[(int)ACT_BUILD_ENUM.ACT_MANU_SOUL_DIAMOND10] ||
             Singleton<DataPool>.Instance.mActiveManager.actStateList[(int)ACT_BUILD_ENUM.ACT_MANU_EQUIP_DIAMOND10] ||
              Singleton<DataPool>.Instance.mActiveManager.actStateList[(int)ACT_BUILD_ENUM.ACT_MANU_VIP_DIAMOND10])
        {
            Core.GGameMsgProcess.GetInstance().SendActBuildMessage(-1);
        }
    }

    public void OnResponseBuild(GetActBuildResponse res)
    {
        // An empty unit list leaves prices and the slot machine untouched. Otherwise units with
        // act_id 55 to 58 fill act1 to act4, and a later match overwrites an earlier one. Each of
        // the three prices takes its unit's value or falls back to its config row. For example,
        // with only act_id 56 present at value 250, soulDiamond10 becomes 250 and the other two
        // return to their config prices.
        if (res.unit.Count > 0)
        {
            
            int time = GameTools.GetServerTimeToCliend();
            ActBuildUnit act1 = null;
            ActBuildUnit act2 = null;
            ActBuildUnit act3 = null;
            ActBuildUnit act4 = null;
            foreach (var activ in res.unit)
            {
                if (activ.act_id == 55)
                {
                    act1 = activ;
                }
                else if (activ.act_id == 56)
                {
                    act2 = activ;
                }
                else if (activ.act_id == 57)
                {
                    act3 = activ;
                }
                else if (activ.act_id == 58)
                {
                    act4 = activ;
                }
            }

            if (act1 != null)
            {
                gold10 = act1.value;
            }
            else
            {
                gold10 =Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).ten_cost;
            }

            if (act2 != null)
            {
                soulDiamond10 = act2.value;
            }
            else
            {
                soulDiamond10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).ten_cost;
            }

            if (act3 != null)
            {
                equipDiamond10 = act3.value;
            }
            else
            {
                equipDiamond10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).ten_cost;
            }
            // All four units, including act4, which sets no price here, go to the slot machine
            // panel, so curPanel must hold it when this reply arrives.
            curPanel.GetComponent<SlotMachinePanel>().OnResponseBuild(act1,act2,act3,act4);
        }
    }
}
