/*
 * Guild shop panel. On enable it asks the server for the current store, turns the reply into a
 * StoreModel joined with guild store and item config, and spawns one cell per item. A manual
 * refresh asks for confirmation, using owned refresh items when there are enough or guild currency
 * otherwise, then requests a new store. A successful purchase shows a tip and requests the store
 * again, so the shown stock follows the latest reply.
 */
using UnityEngine;

using com.torlebex.xxjn;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using System;
using System.Collections;

public class MainScene_GuildShopPanel : BaseShopPanel {
	public override void OnEnable()
    {
        GetViewData();
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_UNION_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUY_UNION_STORE, OnBuyItemResponse);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GET_UNION_STORE, OnGetNewShopResponse);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_BUY_UNION_STORE, OnBuyItemResponse);
    }

    public override void ManualFreshQuest()
    {
        int leftNum = 0;
        // The refresh item id and the required count come from client constants 64 and 15. Owning
        // at least that many takes the item confirmation path, which shows the owned count.
        CacheItem item =  GameMain.Instance.dataPool.packageModel.GetItemByItemId(GameTools.GetConstForClientValue(64));
        leftNum = item != null ? item.num : 0 ;

        if(leftNum >= GameTools.GetConstForClientValue( 15 ) )
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3074,new string[1]{leftNum.ToString()}), BlackFresh, null, null, null, 0);
        }
        else
        {
            // Without enough items, union_money must cover the refresh cost from the last reply;
            // otherwise a tip is shown and no confirmation opens.
            if( Singleton<DataPool>.Instance.roleInfo.union_money < curStoreModel.cost )
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3128),0,false);
                return;
            }
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3129,new string[1]{curStoreModel.cost.ToString()}), BlackFresh, null, null, null, 0);
        }
    }

    /// <summary>
    /// Runs only as the confirmation panel's callback; type 1 asks the server for a new store
    /// rather than the current one.
    /// </summary>
    private void BlackFresh(object obj)
    {
        GetGuildStorePacket reqest = new GetGuildStorePacket();
        reqest.data.type = 1; //type 0 请求当前公会商店  type 1 刷新商店
        GameMain.Instance.Send(reqest);
    }

    private void GetViewData()
    {
        GetGuildStorePacket reqest = new GetGuildStorePacket();
        reqest.data.type = 0; //type 0 请求当前公会商店  type 1 刷新商店
        GameMain.Instance.Send(reqest);
    }

    UIGrid grid
    {
        get
        {
            // The first grid on the base panel holds the item cells.
            return basePanel.grid[0];
        }
    }

    public override void FreshBlackShopView()
    {
        cost.text = GameTools.GetErrCodeText(3130,new string[1]{curStoreModel.cost.ToString()});

        // Each StoreVo is wrapped in a one-element object array passed to its spawned cell. The
        // coroutine runs on GameMain, so it keeps going even if this panel is disabled first.
        StoreVo[] storeDatas =  curStoreModel.items.ToArray();
        ArrayList ar = new ArrayList();
        for(int i=0;i<storeDatas.Length;i++)
        {
            ar.Add(new object[1]{storeDatas[i]});
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.guildStoreItem;
        GameMain.Instance.StartCoroutine( NGUITools.SpawnDragItems(grid, ar, path, 1f, null,null,true)  );
    }

    public override void OnBuyItemResponse( object obj )
    {
        BuyUnionStoreResponse response = UnitySingleton<NetworkManager>.Instance.Parse<BuyUnionStoreResponse>(obj);
        // A failed purchase produces no tip and no reload here.
        if( (int)response.result == (int)ResultType.OkRt )
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3073),0f,false);
            GetViewData();
        }
    }

    public override void OnGetNewShopResponse(object obj)
    {
        GetUnionStoreResponse resposne = UnitySingleton<NetworkManager>.Instance.Parse<GetUnionStoreResponse>(obj);

        curStoreModel = new StoreModel();
        // The refresh cost is derived from the number of refreshes already used, and that count is
        // kept as well.
        curStoreModel.cost = Formula.GuildStoreFreshConsume ( resposne.refreshNum );
        curStoreModel.leftFreshNum = resposne.leftSeconds;
        curStoreModel.refreshNum = resposne.refreshNum;
        curStoreModel.items = new List<StoreVo>();
        foreach( StoreItem item in resposne.item )
        {
            StoreVo temp = new StoreVo();
            temp.type = ShopType.GuildStore;
            temp.id = item.id;
            // Each server item is matched to guild store config by id to get its item, price,
            // per-purchase count and unlock level.
            Cfg_Guild_Store vo = Singleton<StaticDataPool>.Instance.configGuildStore._datapool.Find( t => t.id == temp.id );
            temp.itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo( vo.item_id );
            temp.moneyType = MoneyType.guildScore;
            temp.index = item.pos;
            temp.price = vo.cost;
            temp.perNum = vo.per_num;
            temp.leftNum = item.leftNum;
            temp.unLockLevel = vo.unLockLevel;
            // The guild level from the reply is stored on each item next to its unlock level.
            temp.guildLevel = resposne.union_level;
            curStoreModel.items.Add(temp);
        }

        // leftSeconds is used as an hour of today, so it must be 0 to 23 or the DateTime
        // constructor throws. Subtracting midnight leaves a TimeSpan: 18 becomes 18:00:00 in the
        // text.
        DateTime time = new DateTime( DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, (int)(curStoreModel.leftFreshNum), 0, 0);
        refreshTimeTxt.text = GameTools.GetErrCodeText(3131,new string[1]{(time - (new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, 0, 0, 0))).ToString()});
        num.text = GameTools.GetErrCodeText(3133);
        FreshBlackShopView();
    }
}
