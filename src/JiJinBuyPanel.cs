/*
 * Shows a scrolling list of grow-fund offers. OnEnable builds one GrowFunModel per configured fund
 * and marks it buyable when the role's VIP level reaches the fund's vip_lv. InitView then spawns a
 * GrowFundItem row for each model. A row clicked while buyable raises bugSingal, and the panel
 * handles it by checking the diamond balance and sending a BuyGrowFundPacket. Role updates refresh
 * the VIP label and call Update on every model, whose updateSignal redraws the row bound to it.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;
using static UI;
using System.Collections.Generic;
using Core;
using JNDebugger;
public class GrowFundItem : DragItemPanel
{
    public GrowFunModel model;
    public GameObject goumaiB;
    /// <summary>
    /// Raised with this row on a buyable click; JiJinBuyPanel attaches its purchase handler as each
    /// row is spawned.
    /// </summary>
    public Callback<GrowFundItem> bugSingal;

    void Start()
    {
        UIEventListener.Get(goumaiB).onClick += OnOngoumaiBClick;
    }

    public override void InitModel(object curargs)
    {
        // curargs is an object[] whose first element is the model, matching the one-element arrays
        // that JiJinBuyPanel.InitView puts in fundList.
        var curVar = (object[])curargs;
        model = (GrowFunModel)curVar[0];
        // Subscribes for later model changes, then draws once now; OnDisable removes the
        // subscription.
        model.updateSignal += InitView;
        InitView(model);
    }

    void OnDisable()
    {
        model.updateSignal -= InitView;
    }


    void InitView(GrowFunModel model)
    {
        transform.Find("vip").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8165, model.funVo.vip_lv.ToString());
        transform.Find("Sprite/shuliangText").GetComponent<UILabel>().text = model.funVo.diamond + string.Empty;
        // Unbuyable rows lose their collider and are tinted black, so clicks do not reach
        // OnOngoumaiBClick; canBuy is still checked again there.
        goumaiB.GetComponent<UIWidget>().collider.enabled = model.canBuy;
        goumaiB.GetComponent<UIWidget>().color = model.canBuy ? Color.white : Color.black;

    }



    public void OnOngoumaiBClick(GameObject btn)
    {
        if (model.canBuy)
        {
            Debugger.Log("请求购买" + model.funVo.id);
            if (bugSingal != null)
                bugSingal(this);


        }
    }
}

public class JiJinBuyPanel : PanelUnit
{
    /// <summary>
    /// Rebuilt from config on every OnEnable, one model per fund in config order.
    /// </summary>
    public List<GrowFunModel> growFunds;

    public GameObject guanbiB;
    public GameObject chongzhiB;

    public override void InitWidget()
    {
        // Every button in basePanel.btns goes to OnBtnClick, which picks the action by GameObject
        // name.
        foreach (var item in basePanel.btns)
        {
            UIEventListener.Get(item.gameObject).onClick += OnBtnClick;
        }

    }

    public override void OnEnable()
    {
        growFunds = new List<GrowFunModel>();
        List<CfgGrowFundVo> r = GameMain.Instance.staticDataPool.configGrowFundPool._datapool;

        for (int i = 0; i < r.Count; i++)
        {
            GrowFunModel model = new GrowFunModel()
            {
                canBuy = GameMain.Instance.dataPool.roleModel.vipLv >= r[i].vip_lv,
                funVo = r[i],

            };
            growFunds.Add(model);
        }


        // The argument is not read; InitView takes the role model from GameMain directly.
        InitView(GameMain.Instance.dataPool.roleModel);

    }

    protected override void OnAddListener()
    {
        GameMain.Instance.dataPool.roleModel.updateSignal += OnRoleUpdate;
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.dataPool.roleModel.updateSignal -= OnRoleUpdate;
    }

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            // Matches on object names, so a button with any other name does nothing.
            case "guanbiB":
                Hide();
                break;
            case "chongzhiB":
                // Looks up the VIP panel in the current scene's panel table and casts it to
                // VIPPanel before showing it.
                var panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_VIPPanel] as VIPPanel;
                panel.Show();
                break;

        }
    }



    public void OnOngoumaiBClick(GrowFundItem btn)
    {
        // The diamond check uses the cost of configManuPool entry 2. When the balance is lower, a
        // confirm dialog wired to GameTools.buyDiamond appears and no packet is sent.
        if (Singleton<DataPool>.Instance.roleInfo.diamond < Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).cost)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
            return;
        }
        Debugger.Log("请求购买基金" + btn.model.funVo.id);
        BuyGrowFundPacket packet = new BuyGrowFundPacket();
        packet.data.id = btn.model.funVo.id;
        GameMain.Instance.Send(packet);
        // The panel hides right after sending, without waiting for a reply.
        Hide();
    }



    public void OnRoleUpdate(RoleModel curRoleModel)
    {
        mRoot.transform.Find("Sprite/vipText").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8166, GameMain.Instance.dataPool.roleModel.vipLv.ToString());
        foreach (GrowFunModel growFund in growFunds)
        {
            // Each model gets Update called on it; rows bound through updateSignal can then
            // redraw.
            growFund.Update();
        }
    }

    public void InitView(RoleModel curRoleModel)
    {
        mRoot.transform.Find("Sprite/vipText").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8166, GameMain.Instance.dataPool.roleModel.vipLv.ToString());

        UIGrid grid = mRoot.transform.Find("Sprite/Scroll View/Grid").GetComponent<UIGrid>();
        ArrayList fundList = new ArrayList();
        for (int i = 0; i < growFunds.Count; i++)
        {
            // Each row receives an object[] holding only its model, which GrowFundItem.InitModel
            // reads at index 0.
            fundList.Add(new object[] { growFunds[i] });
        }

        string path = GameTools.GetErrCodeText(8164, DragItem.prePath, DragItem.goumaiJJ);

        // Spawning runs as a coroutine on GameMain, so rows can appear over later frames. The
        // callback wires each spawned row's bugSingal to OnOngoumaiBClick.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, fundList, path, 1f, delegate(DragItemPanel curDragItemPanel)
        {
            var item = curDragItemPanel as GrowFundItem;
            item.bugSingal += OnOngoumaiBClick;
        }, null, true));
    }
}
