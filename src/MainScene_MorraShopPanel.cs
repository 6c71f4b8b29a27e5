/*
 * Morra shop panel, following the same base panel flow as the guild shop. It requests the current
 * store on enable, rebuilds a StoreModel from each reply joined with fist store and item config,
 * and spawns one cell per item. A manual refresh confirms against owned refresh items or
 * fist_money, then asks for a new store; each successful purchase reloads the store.
 */
using UnityEngine;

using com.torlebex.xxjn;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using System;
using System.Collections;

public class MainScene_MorraShopPanel : BaseShopPanel {

    public override void OnEnable()
    {
        GetViewData();
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_FIST_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUY_FIST_STORE, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GET_FIST_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_BUY_FIST_STORE, OnBuyItemResponse);
    }

    public override void ManualFreshQuest()
    {
        int leftNum = 0;
        // The refresh item id and the threshold are read from the const config entries
        // SHOP_REFRESH_ID and SHOP_REFRESH_NUM. Owning at least the threshold takes the item
        // confirmation path.
        CfgConstVo cfgVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo( ConstForClient.SHOP_REFRESH_ID );
        CacheItem item =  GameMain.Instance.dataPool.packageModel.GetItemByItemId(cfgVo.value);
        leftNum = item != null ? item.num : 0 ;

        CfgConstVo fistStoreCons = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo( ConstForClient.SHOP_REFRESH_NUM );
        if(leftNum >= fistStoreCons.value)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3074,new string[1]{leftNum.ToString()}), BlackFresh, null, null, null, 0);
        }
        else
        {
            // Otherwise fist_money must cover the cost from the last reply; if it does not, only a
            // tip is shown.
            if( Singleton<DataPool>.Instance.roleInfo.fist_money < curStoreModel.cost )
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3075),0,false);
                return;
            }
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3076,new string[1]{curStoreModel.cost.ToString()}), BlackFresh, null, null, null, 0);
        }
    }

    /// <summary>
    /// Called by the confirmation panel; type 1 requests a new store, while GetViewData uses type 0
    /// for the current one.
    /// </summary>
    private void BlackFresh(object obj)
    {
        GetFistStorePacket reqest = new GetFistStorePacket();
        reqest.data.type = 1; //type 0 请求当前商店  type 1 刷新商店
        GameMain.Instance.Send(reqest);
    }

    private void GetViewData()
    {
        GetFistStorePacket reqest = new GetFistStorePacket();
        reqest.data.type = 0; //type 0 请求当前商店  type 1 刷新商店
        GameMain.Instance.Send(reqest);
    }

    UIGrid grid
    {
        get
        {
            return basePanel.grid[0];
        }
    }

    public override void FreshBlackShopView()
    {
        cost.text = GameTools.GetErrCodeText(3072,new string[1]{curStoreModel.cost.ToString()});

        // Items reach their cells as one-element object arrays, spawned by a coroutine on GameMain
        // rather than on this panel.
        StoreVo[] storeDatas =  curStoreModel.items.ToArray();
        ArrayList ar = new ArrayList();
        for(int i=0;i<storeDatas.Length;i++)
        {
            ar.Add(new object[1]{storeDatas[i]});
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.morraStoreItem;
        GameMain.Instance.StartCoroutine( NGUITools.SpawnDragItems(grid, ar, path, 1f, null,null,true)  );
    }

    public override void OnBuyItemResponse( object obj )
    {
        BuyFistStoreResponse response = UnitySingleton<NetworkManager>.Instance.Parse<BuyFistStoreResponse>(obj);
        // Only a successful result shows the tip and reloads; any other result is ignored.
        if( (int)response.result == (int)ResultType.OkRt )
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3073),0f,false);
            GetViewData();
        }
    }

    public override void OnGetNewShopResponse(object obj)
    {
        GetFistStoreResponse resposne = UnitySingleton<NetworkManager>.Instance.Parse<GetFistStoreResponse>(obj);

        curStoreModel = new StoreModel();
        // The cost comes from the number of refreshes already used, through the morra formula.
        curStoreModel.cost = Formula.MorraStroeFreshConsume ( resposne.refreshNum );
        curStoreModel.leftFreshNum = resposne.leftSeconds;
        curStoreModel.refreshNum = resposne.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        foreach( StoreItem item in resposne.item )
        {
            StoreVo temp = new StoreVo();
            temp.type = ShopType.MorraStore;
            temp.id = item.id;

            // Item, price and per-purchase count come from fist store config matched by id. Unlike
            // guild items, no unlock level or guild level is set.
            CfgFistStoreVo fistVo = Singleton<StaticDataPool>.Instance.configFistStorePool._datapool.Find( t => t.id == temp.id );
            temp.itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo( fistVo.item_id );

            temp.moneyType = MoneyType.morraScore;
            temp.index = item.pos;
            temp.price = fistVo.cost;
            temp.perNum = fistVo.per_num;
            temp.leftNum = item.leftNum;
            curStoreModel.items.Add(temp);
        }

        // leftSeconds is taken as an hour of today, so it must be 0 to 23 for DateTime. It prints
        // as that many hours: 9 gives 09:00:00.
        DateTime time = new DateTime( DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, (int)(curStoreModel.leftFreshNum), 0, 0);
        refreshTimeTxt.text = GameTools.GetErrCodeText(8006,new string[1]{(time - (new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, 0, 0, 0))).ToString()});
        num.text = GameTools.GetErrCodeText(8013);
        // The labels are set before the cells are spawned from the new model.
        FreshBlackShopView();
    }
}
