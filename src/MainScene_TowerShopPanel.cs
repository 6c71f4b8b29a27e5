/*
 * Tower shop panel. Opening sends a type 0 GetTowerStorePacket. The response rebuilds
 * curStoreModel with tower config prices and draws the grid, and a purchase response fetches again
 * with type 0. Manual refresh shows one of two confirm dialogs, depending on whether enough
 * refresh items are held, and both lead to TowerFresh, which sends type 1.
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

public class MainScene_TowerShopPanel : BaseShopPanel
{

    #region 界面开关 事件监听
    public override void OnEnable()
    {

        GetTowerStorePacket packet = new GetTowerStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }

    #region 监听初始化
    override protected void OnAddListener()
    {
        // Each handler added here is removed in OnRemoveListener with the same opcode.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETTOWERSTORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUYTOWERSTORE, OnBuyItemResponse);
    }

    override protected void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GETTOWERSTORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_BUYTOWERSTORE, OnBuyItemResponse);
    }
    #endregion
    #endregion

    #region 发包方法
    public override void ManualFreshQuest()
    {
        // Counts the held refresh items, whose id is the SHOP_REFRESH_ID value; a missing package
        // entry leaves the count at 0.
        int itemNum = 0;
        CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_ID);
        CacheItem item = GameMain.Instance.dataPool.packageModel.GetItemByItemId((int)cfgConstVo.value);
        if (item != null)
            itemNum = item.num;


        CfgConstVo tempConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_NUM);
        //优先消耗道具消耗道具 
        if (itemNum >= tempConstVo.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8001, itemNum.ToString()), TowerFresh, null);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8016, new string[] { curStoreModel.cost.ToString() }), TowerFresh, null);
        }

    }
    private void TowerFresh(System.Object obj)
    {
        GetTowerStorePacket packet = new GetTowerStorePacket();
        // Type 1 is the paid refresh, and its result arrives through OnGetNewShopResponse.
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

    //刷新
    public override void FreshBlackShopView()
    {
        // Cost label, then items grouped by SpliteToArrays_CertianRows with argument 2. Each
        // StoreVo is wrapped in a one-element array for SpawnDrag2dArrayItems with the tower
        // prefab paths.
        cost.text = GameTools.GetErrCodeText(8017, curStoreModel.cost.ToString());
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

        string preName = DragItem.prePath + "/" + DragItem.towerStoreItem_shu;
        string Drag2dSortPerfab = DragItem.prePath + "/" + DragItem.towerStoreItem;


        GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(grid, preName, data, Drag2dSortPerfab));
    }
    #endregion
    #region 响应服务器信息
    //响应拉取商品信息
    public override void OnGetNewShopResponse(object obj)
    {
        byte[] data = (byte[])obj;
        Stream ms = new MemoryStream(data);
        // The payload is deserialized as GetArenaStoreResponse, and only refreshNum, leftSeconds
        // and item are read from it.
        GetArenaStoreResponse response = Serializer.Deserialize<GetArenaStoreResponse>(ms);

        curStoreModel = new StoreModel();
        // A new StoreModel replaces the old one, and the cost comes from
        // Formula.TowerStoreFreshConsume applied to the refresh count.
        curStoreModel.cost = Formula.TowerStoreFreshConsume((int)response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        foreach (StoreItem item in response.item)
        {
            StoreVo storeItem = new StoreVo();
            storeItem.type = ShopType.TowerStore;
            storeItem.id = (int)item.id;
            // Price and per_num come from the tower config row; slot position and remaining stock
            // come from the server item.
            CfgTowerStoreVo cjsv = Singleton<StaticDataPool>.Instance.cfgTowerStoreVoDataPool.GetConfigTowerVo(storeItem.id);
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
        num.text =  GameTools.GetErrCodeText(8013);
        // The span shown is leftFreshNum whole hours (today at that hour minus midnight), so the
        // value must stay within 0–23.
        refreshTimeTxt.text = GameTools.GetErrCodeText(8006, (nextFreshTime - today).ToString());
        FreshBlackShopView();
    }


    //响应购买请求
    public override void OnBuyItemResponse(object obj)
    {
        // After the success tip, a type 0 fetch reloads the list so the purchased stock is
        // reflected.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8008));

        //刷新物品
        GetTowerStorePacket packet = new GetTowerStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);

    }
    #endregion






}
