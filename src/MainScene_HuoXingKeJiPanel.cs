/*
 * Shop paid in gundamMetal. Opening sends a type 0 GetGundamMetalStorePacket. The store response,
 * parsed through NetworkManager, rebuilds curStoreModel and draws the grid, and a purchase
 * response fetches again with type 0. Manual refresh uses refresh items first; otherwise it checks
 * roleInfo.gundamMetal against the current cost, and either confirm dialog leads to BlackFresh,
 * which sends type 1.
 */
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static UI;

public class MainScene_HuoXingKeJiPanel : BaseShopPanel
{  
  
    
  
   

    #region 界面开关方法
    public  override void OnEnable()
    {
        //拉取物品信息
        GetGundamMetalStorePacket packet = new GetGundamMetalStorePacket();
        // Type 0 is the plain fetch; type 1 is used only by BlackFresh after a confirmed refresh.
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
    #endregion

    #region 监听初始化
    override protected void OnAddListener()
    {
        // The same handler pair is removed in OnRemoveListener, so any opcode change has to be
        // made in both places.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETGUNDAM, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUYGUN, OnBuyItemResponse);
    }

    override protected void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GETGUNDAM, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_BUYGUN, OnBuyItemResponse);
    }
    #endregion

    #region 发包方法
    public override void ManualFreshQuest()
    {
        // Logs the player's gundamMetal and the current refresh cost. curStoreModel must already
        // hold a response, because its cost is read here.
        JNDebugger.Debugger.Log(GameTools.GetErrCodeText(8009,new string[] { Singleton<DataPool>.Instance.roleInfo.gundamMetal.ToString(), curStoreModel.cost.ToString() }));

   
    //先检测道具能否消耗
    int itemNum = 0;
        // The item id comes from the SHOP_REFRESH_ID constant, and the count stays 0 if the
        // package does not have the item.
        CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_ID);
        CacheItem item = GameMain.Instance.dataPool.packageModel.GetItemByItemId((int)cfgConstVo.value);
        if (item != null)
            itemNum = item.num;

        
    CfgConstVo tempConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_NUM);
    //优先消耗道具消耗道具 
    if (itemNum >= tempConstVo.value)
    {
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8001,new string[] { itemNum.ToString() }), BlackFresh, null);
    }
    else 
    {
            //火星值不足
            if (Singleton<DataPool>.Instance.roleInfo.gundamMetal < curStoreModel.cost)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8010));
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8011, new string[] { curStoreModel.cost.ToString() }), BlackFresh, null);
            }
    }

   
    }
    private void BlackFresh(System.Object obj)
    {
        GetGundamMetalStorePacket packet = new GetGundamMetalStorePacket();
        // Type 1 asks for a refreshed list, which comes back through OnGetNewShopResponse.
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
        // StoreVo is wrapped in a one-element array per ArrayList entry for SpawnDrag2dArrayItems,
        // and the coroutine runs on GameMain.Instance.
        cost.text =  GameTools.GetErrCodeText(8012, curStoreModel.cost.ToString());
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

        string preName =DragItem.prePath +"/"+ DragItem.huoxingkejiStoreItem_shu;
        string Drag2dSortPerfab =DragItem.prePath+"/"+ DragItem.huoxingkejiStoreItem;


        GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(grid, preName, data, Drag2dSortPerfab));
        
    }
    #endregion

    #region 响应服务器信息
   
    //响应购买请求
    public override void OnBuyItemResponse(object obj)
    {
        // Shows the success tip, then fetches with type 0 so the remaining stock on screen is
        // updated.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8008));
        //刷新物品
        GetGundamMetalStorePacket packet = new GetGundamMetalStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
    //响应拉取商品信息
    public override void OnGetNewShopResponse(object obj)
    {
        // This response is parsed with NetworkManager.Parse rather than a MemoryStream and
        // Serializer.
        GetMarsStoreResponse response = UnitySingleton<NetworkManager>.Instance.Parse<GetMarsStoreResponse>(obj);

        curStoreModel = new StoreModel();
        // The refresh cost is recomputed from response.refreshNum with
        // Formula.TowerStoreFreshConsume.
        curStoreModel.cost = Formula.TowerStoreFreshConsume(response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();

        foreach (StoreItem item in response.item)
        {
            StoreVo storeItem = new StoreVo();
            storeItem.type = ShopType.GuanDaStore;
            storeItem.id = (int)item.id;
            // Find scans the config list for the first entry with this id; price and per_num come
            // from that row.
            CfgMarsStoreVo cjsv = Singleton<StaticDataPool>.Instance.configGaoDaStorePool._datapool.Find(t=>t.id==storeItem.id);
            storeItem.itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo((int)cjsv.item_id);
            // Every item in this shop is priced in gaodaMetal.
            storeItem.moneyType = MoneyType.gaodaMetal;
            storeItem.index = (int)item.pos;
            storeItem.price = cjsv.cost;
            storeItem.perNum = cjsv.per_num;
            storeItem.leftNum = (int)item.leftNum;
            curStoreModel.items.Add(storeItem);
        }
        //刷新时间
        DateTime nextFreshTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);
        DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        // The text is leftFreshNum whole hours, built as today at that hour minus midnight, so the
        // value must be 0–23.
        refreshTimeTxt.text = GameTools.GetErrCodeText(8006, (nextFreshTime - today).ToString());
        num.text = GameTools.GetErrCodeText(8013);
        FreshBlackShopView();
    }
    #endregion
}
