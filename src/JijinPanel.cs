/*
 * Shows grow-fund purchase status and one list entry per reward row, built from a JinModel that is
 * created anew on every enable. OnEnable seeds the model from the account's growFundBought and
 * growFundRec, and InitView spawns list items from the model's FundVo entries. Server responses
 * 2133 and 2134 write account data and call UpdateBuyState again. That call fires updateSignal
 * into On_BuyFreshSignal, which switches between the buy button and the bought text.
 */
using System.Collections;
using System.IO;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using JNDebugger;
using ProtoBuf;
using UnityEngine;
using DG.Tweening.Core;
using Debugger = JNDebugger.Debugger;

public class JiJinPanel : PanelUnit
{
    public JinModel model;

    public FundVo fundvo;

    public override void Init()
    {
       
	}


    public override void OnEnable()
    {
        // A new model on each enable means list items spawned afterwards get fresh FundVo objects.
        model = new JinModel();
        model.UpdateBuyState(GameMain.Instance.dataPool.acountInfo.growFundBought, GameMain.Instance.dataPool.acountInfo.growFundRec);
        // Both nodes start hidden, and On_BuyFreshSignal inside InitView turns on whichever one
        // matches the bought flag.
        mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject.SetActive(false);
        mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText").gameObject.SetActive(false);
        InitView();
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(2133, resp_buyFund);
        GameMain.Instance.evt.AddListener(2134, resp_getFundPrize);
        // This dereferences model, so it must run after OnEnable has created it.
        model.updateSignal += On_BuyFreshSignal;
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2133, resp_buyFund);
        GameMain.Instance.evt.RemoveListener(2134, resp_getFundPrize);
        model.updateSignal -= On_BuyFreshSignal;
    }

   
    /// <summary>
    /// 购买按钮点击响应
    /// </summary>
    /// <param name="btn"></param>
    public void OngoumaiBClick(GameObject btn)
    {
        // No purchase request is sent from here; the handler only shows the panel registered under
        // WEALPANEL_JiJin_Buy in the current scene.
        JiJinBuyPanel jijinbuyPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.WEALPANEL_JiJin_Buy] as JiJinBuyPanel;
        jijinbuyPanel.Show();
    }

    /// <summary>
    /// 每项追加节点
    /// </summary>
    public void InitView()
    {
        // Called directly so the header matches the model before any list item is spawned.
        On_BuyFreshSignal(model);

        UIGrid baseUIGrid = this.mRoot.transform.Find("Sprite/Scroll View/Grid").GetComponent<UIGrid>();
        ArrayList list = new ArrayList();
        int i;
        for (i = 0; i < model.funds.Count; i++)
        {
            // Each spawned item receives an object[] holding this panel and its FundVo as its init
            // arguments.
            list.Add(new object[] { this, model.funds[i] });
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.wealUnitPanel;
        // Spawning runs as a coroutine hosted on GameMain rather than on this panel.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(baseUIGrid, list, path, 1f, delegate(DragItemPanel curDragItemPanel)
        {
          
        }, null, true));
    }

    public void On_BuyFreshSignal(JinModel value)
    {
        // When bought, the text shows the fund's diamond price (8168) and the rebate total claimed
        // so far (8169); otherwise the buy button is shown and wired to OngoumaiBClick.
        if (value.isBuyJiJin)
        {
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText").gameObject.SetActive(true);
            mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject.SetActive(false);
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText/Label1").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8168, value.fundVo.diamond.ToString());
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText/Label2").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8169, value.curGetNum.ToString());
        }
        else
        {
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText").gameObject.SetActive(false);
            mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject.SetActive(true);
            GameObject Sprite = mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject;
            UIEventListener.Get(Sprite).onClick += OngoumaiBClick;
        }
    }

    private void resp_buyFund(object obj)
    {
        // The payload arrives as raw bytes and is decoded here directly with protobuf-net, where
        // BuGeiPanel uses NetworkManager.Parse.
        byte[] bufferRead = (byte[])obj;
        Stream stream = new MemoryStream(bufferRead);
        var go = Serializer.Deserialize<BuyGrowFundResponse>(stream);

        // The account field is written first because the next call reads its arguments back from
        // the account data.
        GameMain.Instance.dataPool.acountInfo.growFundBought = go.growFundBought;

        Debugger.Log(go.growFundBought + " ptloginResponse.growFundBought ");

        model.UpdateBuyState(GameMain.Instance.dataPool.acountInfo.growFundBought, GameMain.Instance.dataPool.acountInfo.growFundRec);
    }

    private void resp_getFundPrize(object obj)
    {

        var growFundRec = GameMain.Instance.dataPool.acountInfo;
        // Appends the claimed id to the comma-separated list, so "5" with id 7 becomes "5,7". An
        // empty or null list becomes ",7", and JinModel ignores the empty leading piece.
        growFundRec.growFundRec += "," + fundvo.cfgFundRewardVo.id;
        model.UpdateBuyState(GameMain.Instance.dataPool.acountInfo.growFundBought, GameMain.Instance.dataPool.acountInfo.growFundRec);
    }
}
