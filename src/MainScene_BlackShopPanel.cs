/*
 * Black market panel. Opening it first requests all activity states; that response sets
 * isHalfPrice and then sends a type 0 black store fetch, so the flag is in place before items are
 * built. The store response rebuilds curStoreModel with each item's currency, price, half-price
 * flag and VIP unlock level, shows the refresh time and remaining refresh count, and then draws
 * the grid. Manual refresh uses refresh items first; otherwise it checks the VIP refresh allowance
 * and diamonds before confirming into BlackFresh, which sends type 1. A purchase response fetches
 * again with type 0.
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
/// <summary>
/// 主界面黑市面板
/// </summary>
public class MainScene_BlackShopPanel :BaseShopPanel
{
    override public void Init()
    {

    }
    public override void OnEnable()
    {

        // The store is not fetched here; OnResponseGetAllActState sends that fetch after the
        // half-price check.
        GetAllActStatePacket packet = new GetAllActStatePacket();
        GameMain.Instance.Send(packet);
    }

    #region 监听初始化
    override protected void OnAddListener()
    {
        // The activity-state listener is needed along with the two store listeners, because the
        // fetch chain starts from its response.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_ALL_ACT_STATE, OnResponseGetAllActState);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETBLACKSTORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUYBLACKSTORE, OnBuyItemResponse);
    }

    override protected void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GET_ALL_ACT_STATE, OnResponseGetAllActState);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GETBLACKSTORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_BUYBLACKSTORE, OnBuyItemResponse);
    }
    #endregion

    #region 发包方法
    public override void ManualFreshQuest()
    {
        // The refresh item count is found the same way as in the other shops: item id from
        // SHOP_REFRESH_ID, 0 if the package lacks it.
        int itemNum = 0;
        CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_ID);
        CacheItem item = GameMain.Instance.dataPool.packageModel.GetItemByItemId((int)cfgConstVo.value);
        if (item != null)
            itemNum = item.num;

    
        CfgConstVo tempConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHOP_REFRESH_NUM);
        //优先消耗道具消耗道具 
        if (itemNum >= tempConstVo.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8001,itemNum.ToString()), BlackFresh, null);
        }
        else
        {
            //黑市剩余的刷新次数
            int blackRefreshRemainTimes = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleInfo.vipLv).black_store_refresh_num - curStoreModel.refreshNum;
            //剩余刷新次数小于1 提示刷新次数不足
            if (blackRefreshRemainTimes > 0)
            {
                //元宝不够，去充值  提示元宝不足
                if (Singleton<DataPool>.Instance.roleInfo.diamond < curStoreModel.cost)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2042), curStoreModel.cost.ToString()), GameTools.buyDiamond);
                }
                else
                {
                    //消费元宝刷新
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8002, new string[] { curStoreModel.cost.ToString() }), BlackFresh, null);
                }
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8003));
            }
        }

    }
    private void BlackFresh(System.Object obj)
    {
        GetBlackStorePacket packet = new GetBlackStorePacket();
        // Type 1 requests a paid refresh; the new list arrives through OnGetNewShopResponse.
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
        // Same drawing steps as the other shops: groups from SpliteToArrays_CertianRows with
        // argument 2, each StoreVo wrapped in a one-element array, then black market prefabs
        // spawned on GameMain's coroutine.
        cost.text = GameTools.GetErrCodeText(8004, curStoreModel.cost.ToString());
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

        string preName = DragItem.prePath + "/" + DragItem.blackStoreItem_shu;
        string Drag2dSortPerfab = DragItem.prePath + "/" + DragItem.blackStoreItem;


        GameMain.Instance.StartCoroutine(NGUITools.SpawnDrag2dArrayItems(grid, preName, data, Drag2dSortPerfab));
    }


    #endregion


    #region 响应服务器信息
    //响应拉取商品信息
    public override void OnGetNewShopResponse(object obj)
    {
        byte[] data = (byte[])obj;
        Stream ms = new MemoryStream(data);
        GetBlackStoreResponse response = Serializer.Deserialize<GetBlackStoreResponse>(ms);

        curStoreModel = new StoreModel();
        // The refresh cost comes from Formula.BlackStoreFreshConsume applied to the server's
        // refresh count.
        curStoreModel.cost = Formula.BlackStoreFreshConsume((int)response.refreshNum);
        curStoreModel.leftFreshNum = response.leftSeconds;
        curStoreModel.refreshNum = response.refreshNum;
        curStoreModel.items = new List<StoreVo>();

        foreach (StoreItem item in response.item)
        {
            StoreVo storeItem = new StoreVo();
            storeItem.type = ShopType.BlakcStore;
            storeItem.id = (int)item.id;
            CfgJadeStoreVo cjsv = Singleton<StaticDataPool>.Instance.configBlackMarketPool.GetConfigBlackMarketVo(storeItem.id);
            // Logs each item id and whether its black market config row was found.
            JNDebugger.Debugger.Log(GameTools.GetErrCodeText(8005, new string[] { storeItem.id.ToString(), (cjsv == null).ToString() }));
            storeItem.itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo((int)cjsv.item_id);
            // A money_type of 1 means gold; any other value is read as diamonds.
            storeItem.moneyType = (cjsv.money_type == 1) ? MoneyType.gold : MoneyType.diamond;
            storeItem.index = (int)item.pos;
            storeItem.price = Singleton<StaticDataPool>.Instance.configBlackMarketPool.GetConfigBlackMarketVo(storeItem.id).cost;
            storeItem.perNum = (int)cjsv.per_num;
            storeItem.leftNum = (int)item.leftNum;
            // Copies the panel's isHalfPrice as it stands now, which is why the activity-state
            // response has to set it before this fetch.
            storeItem.isHalfPrice = this.isHalfPrice;
           
            //解锁等级检测
            List<CfgVipVo> vipVoLists = GameMain.Instance.staticDataPool.configVipPool.GetList();

            // The unlock level is the id of the first VIP row, in list order, whose
            // black_store_grid_num covers this slot. For example, pos 4 needs a grid count of at
            // least 5. If no row qualifies, unLockLevel keeps its default.
            foreach (CfgVipVo vv in vipVoLists)
            {
                if (vv.black_store_grid_num >= (item.pos + 1))
                {
                    storeItem.unLockLevel = vv.id;
                    break;
                }
            }
            curStoreModel.items.Add(storeItem);
        }
        //刷新时间
        DateTime nextFreshTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)curStoreModel.leftFreshNum, 0, 0);
        DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
        // The span shown is leftFreshNum whole hours (today at that hour minus midnight), so the
        // value must be 0–23.
        refreshTimeTxt.text = GameTools.GetErrCodeText(8006, (nextFreshTime - today).ToString());

        //刷新次数
        int blackRefreshRemainTimes = Singleton<StaticDataPool>.Instance.configVipPool.GetConfigVipVo(Singleton<DataPool>.Instance.roleInfo.vipLv).black_store_refresh_num - (int)response.refreshNum;
        num.text = GameTools.GetErrCodeText(8007, new string[] { blackRefreshRemainTimes.ToString() });
        FreshBlackShopView();
    }

    //响应购买请求
    public override void OnBuyItemResponse(object obj)
    {
        JNDebugger.Debugger.Log(GameTools.GetErrCodeText(8008));
        // The purchase tip is both logged and shown, then a type 0 fetch reloads the list.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8008));

        //刷新物品
        GetBlackStorePacket packet = new GetBlackStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
    public void OnResponseGetAllActState(System.Object arg)
    {
        byte[] data = (byte[])arg;
        Stream ms = new MemoryStream(data);
        GetAllActStateResponse response = Serializer.Deserialize<GetAllActStateResponse>(ms);

        if (response.Week)
        {
            // Server time is reduced to whole days by integer division by 60, 60 and 24, then
            // shifted by 4 modulo 7.
            int mins = Singleton<DataPool>.Instance.GetServerTime() / 60;
            int hours = mins / 60;
            int days = hours / 24;
            int weekIndex = (4 + days) % 7;
            // Only a result of 3 turns half price on, which is when days % 7 is 6; for example, 6
            // days gives (4+6)%7 = 3. The flag is only ever set to true here and never cleared.
            if (weekIndex == 3)
            {
                isHalfPrice = true;
            }
        }
        // This fetch is sent whether or not the half-price check passed, so the store always loads
        // after the activity states.
        GetBlackStorePacket packet = new GetBlackStorePacket();
        packet.data.type = 0;
        GameMain.Instance.Send(packet);
    }
    #endregion
}
