/*
 * Arena shop panel. Opening it sends a type 0 store request, and the response handler rebuilds
 * curStoreModel from the deserialized GetArenaStoreResponse and redraws the grid. A purchase
 * response sends another type 0 request, so the list reloads. The refresh button opens a confirm
 * dialog whose callback sends a type 1 request, and that answer comes back through the same
 * handler, so every path ends in OnGetNewShopResponse.
 */
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using static UI;

public class MainScene_AreanShopPanel : BaseShopPanel
{
    #region 界面开关方法
    public override void OnEnable()
    {
        GetArenaStorePacket packet = new GetArenaStorePacket();
        // Type 0 is the plain fetch, sent on open and after a purchase; type 1 is sent only from
        // the confirm callback ArenaFresh.
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
    #endregion

    #region 监听初始化
    /// <summary>
    /// Each opcode added here is removed in OnRemoveListener with the same handler, so the two
    /// lists must stay paired.
    /// </summary>
    override protected void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.Response_GetArenaStore, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener(Opcodes.Response_BuyArenaStore, OnBuyItemResponse);
    }

    override protected void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_GetArenaStore, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_BuyArenaStore, OnBuyItemResponse);
    }
    #endregion

    #region 发包方法
    public override void ManualFreshQuest()
    {
        // The refresh item's id is the value of the SHOP_REFRESH_ID constant, and if the package
        // has no such item the count stays at 0.
        int itemNum = 0;
        CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_ID);
        CacheItem item = GameMain.Instance.dataPool.packageModel.GetItemByItemId((int)cfgConstVo.value);
        if (item != null)
            itemNum = item.num;


        CfgConstVo tempConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_NUM);
        //优先消耗道具消耗道具 
        if (itemNum >= tempConstVo.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8001, itemNum.ToString()), ArenaFresh, null);
        }
        else {
            // Reads curStoreModel.cost, so a store response must have arrived before the button is
            // used.
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8014, new string[] { curStoreModel.cost.ToString() }), ArenaFresh, null);
        }
       

    }
    private void ArenaFresh(System.Object obj)
    {
        GetArenaStorePacket packet = new GetArenaStorePacket();
        packet.data.type = 1;
        GameMain.Instance.Send(packet);
    }
    #endregion


    #region UGUI控件绑定
    UIGrid grid
    {
        get
        {
            return basePanel.grid[0];
        }
    }
    #endregion

    #region UI刷新方法

    /// <summary>
    /// 刷新界面
    /// </summary>
    public override void FreshBlackShopView()
    {
        // Items are grouped by Util.SpliteToArrays_CertianRows with argument 2. Each StoreVo is
        // then wrapped in a one-element object array, with one ArrayList per group; this is the
        // shape passed to SpawnDrag2dArrayItems along with the two arena prefab paths.
        cost.text = GameTools.GetErrCodeText(8015, curStoreModel.cost.ToString());
        var storeItemsArray = curStoreModel.items.ToArray();
        List<List<StoreVo>> storeItemRows = com.lorlatra.battlemodule.Util.SpliteToArrays_CertianRows(storeItemsArray, 2);
        ArrayList[] data = new ArrayList[storeItemRows.Count];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = new ArrayList();
            for (int j = 0; j < storeItemRows[i].Count; j++)
            {
                data[i].Add(new System.Object[] { storeItemRows[i][j] });
            }
        }

        string preName = DragItem.prePath + "/" + DragItem.arenaStoreItem_shu;
        string Drag2dSortPerfab = DragItem.prePath + "/" + DragItem.arenaStoreItem;


        // The spawning coroutine is started on GameMain.Instance, not on this panel.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(grid, preName, data, Drag2dSortPerfab));

    }
    #endregion

    #region 响应服务器信息
    //响应拉取商品信息
    public override void OnGetNewShopResponse(object obj)
    {
        byte[] data = (byte[])obj;
        Stream ms = new MemoryStream(data);
        GetArenaStoreResponse response = Serializer.Deserialize<GetArenaStoreResponse>(ms);

        // A new StoreModel replaces the old one on every response, and the refresh cost is worked
        // out again from the server's refresh count.
        curStoreModel = new StoreModel();
        curStoreModel.cost = Formula.ArenaStoreFreshConsume((int)response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();

        foreach (StoreItem item in response.item)
        {
            StoreVo storeItem = new StoreVo();
            storeItem.type = ShopType.AreanStore;
            storeItem.id = (int)item.id;
            // Price and per-purchase count come from the arena config row for the item id; slot
            // position and remaining stock come from the server.
            CfgArenaStoreVo cjsv = Singleton<StaticDataPool>.Instance.arenaStoreVoDataPool.GetConfigArenaVo(storeItem.id);
            storeItem.itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo((int)cjsv.item_id);
            storeItem.index = (int)item.pos;
            storeItem.price = cjsv.cost;
            storeItem.perNum = cjsv.per_num;
            storeItem.leftNum = (int)item.leftNum;
            curStoreModel.items.Add(storeItem);
        }

        //刷新时间
        DateTime nextFreshTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);
        DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        // nextFreshTime is today at hour leftFreshNum and today is midnight, so the span shown is
        // leftFreshNum hours: 18 shows 18:00:00. The hour must be 0–23, or the DateTime
        // constructor throws.
        refreshTimeTxt.text = GameTools.GetErrCodeText(8006, (nextFreshTime - today).ToString());
        num.text = GameTools.GetErrCodeText(8013);
        FreshBlackShopView();
    }


    //响应购买请求
    public override void OnBuyItemResponse(object obj)
    {
        // After the success tip, a type 0 fetch reloads stock and, through the response handler,
        // the view.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8008));

        //刷新物品
        GetArenaStorePacket packet = new GetArenaStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
    #endregion






}
