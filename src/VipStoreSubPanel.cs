/*
 * Runs the recharge store. On enable it listens for events 2150 and 2151, spawns one store item
 * per recharge config entry, and asks the server for the per-item first-purchase list. The 2151
 * reply stores that list, rebuilds the items and may set the account's is_first_recharge flag.
 * Event 2150 shows a tip for buyItem and then requests the list again, so buyItem must be set
 * before that event arrives.
 */
using com.torlebex.xxjn.proto;
using JNDebugger;
using ProtoBuf;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using static UI;
using UnityEngine;


public class VipStoreSubPanel : MonoBehaviour
{

    public GameObject noTouchLayer;

    public UIGrid chongZhiItem;
    /// <summary>
    /// Entries from the last 2151 reply. getCharge matches them to buyItem by id.
    /// </summary>
    public List<VIPFirstUnit> listVIPFirstUnit;

    public VipItem buyItem { get; set; }

    void OnEnable()
    {
        Debugger.Log(" VipStoreSubPanel  OnEnable ");
        // Both listeners are added before request_VIPFirst runs below, so its reply is received.
        GameMain.Instance.evt.AddListener(2150, getCharge);
        GameMain.Instance.evt.AddListener(2151, response_VIPFirst);
        IsCanRecharge();
        InitView();
        request_VIPFirst();
    }

    void IsCanRecharge()
    {
        // noTouchLayer is shown only while needCloseVIP is set. Its clicks go to OnBtnClick.
        if (GameMain.Instance.needCloseVIP)
        {
           
            noTouchLayer.SetActive(true);
        }
        else
        {
            noTouchLayer.SetActive(false);
        }

        UIEventListener.Get(noTouchLayer).onClick += OnBtnClick;
		
		

    }

    void OnBtnClick(GameObject go)
    {
        // Only a click on an object named ZheDangCeng reacts, showing the text for code 92 as a
        // tip.
        switch (go.name) {
            case "ZheDangCeng":
                string tipsText = GameTools.GetErrCodeText(92);
                Singleton<SceneMgr>.Instance.CreateTip(tipsText);
                return ;
        
        }
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2150, getCharge);
        GameMain.Instance.evt.RemoveListener(2151, response_VIPFirst);
    }

    void InitView()
    {
        Debugger.Log(" 加载充值商店 ");
        // If month-card days remain, is_first_recharge is set to true before the items are built.
        if (Singleton<DataPool>.Instance.roleInfo.monthCardDays > 0)
        {
            GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
           
        }
       
        CfgRechargeStoreVo[] chargeArray = Singleton<StaticDataPool>.Instance.configRechargeStorePool.GetCfgRechargeStoreList().ToArray();
        var dataArguList = new System.Collections.ArrayList();
        for (int i = 0; i < chargeArray.Length; ++i)
        {
            Debugger.Log("-- silent -- vip Store Sub Panel ,  items index == " + i);
            // Each item gets this panel and its config entry as arguments.
            dataArguList.Add(new object[] { this, chargeArray[i]});

        }
        string drPath = DragItem.prePath + "/";

        // R2 or R2G iOS get the HK prefab, and XINMATAI, Samsung or Renlevel iOS get the RENLEVEL
        // one. Every other platform gets the default prefab.
        if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
        {
            drPath += DragItem.vipPanel_dropItem_HK;
        }
        else if (GameMain.Instance.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || PlatformManager.platform_type == PLATFORM_TYPE.PLT_SAMSUNG || PlatformManager.platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
        {
            drPath += DragItem.vipPanel_dropItem_RENLEVEL;
        }
        else
        {
            drPath += DragItem.vipPanel_dropItem;
        }


        // The coroutine runs on GameMain, so disabling this panel does not stop it.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(chongZhiItem, dataArguList, drPath,
        1f, null, null, true));
    }

    void getCharge(object obj)
    {
        Debugger.Log("购买充值商品成功!!");
        // Day-based items get a tip with the day count. For other items the tip depends on the
        // item's entry in listVIPFirstUnit.
        if (buyItem.storeVo.days > 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8054, new string[] { buyItem.storeVo.days.ToString() }));
            GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
        }
        else
        {
            bool isSendTip = true;
            foreach (VIPFirstUnit item in listVIPFirstUnit)
            {
                if (item.id == buyItem.storeVo.id)
                {
                    // A first purchase shows double the diamonds and stops the search. For
                    // example, diamond 60 gives a tip argument of 120, and is_first_recharge stays
                    // unchanged.
                    if (item.is_First == true)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8055, new string[] { (buyItem.storeVo.diamond * 2).ToString() }));
                        isSendTip = false;
                        break;
                    }
                    else
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8056, new string[] { buyItem.storeVo.diamond.ToString() }));
                        GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
                        isSendTip = false;
                    }
                }
            }
            // No entry had buyItem's id, so the plain diamond tip is shown.
            if (isSendTip == true)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8056, new string[] { buyItem.storeVo.diamond.ToString() }));
                GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
            }
        }

        request_VIPFirst();
    }

    /// <summary>
    /// 请求vip商店的unit列表
    /// </summary>
    void request_VIPFirst()
    {
        GetVIPFirstPacket packet = new GetVIPFirstPacket();
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// 收到vip商店的unit列表
    /// </summary>
    /// <param name="obj"></param>
    void response_VIPFirst(object obj)
    {
        byte[] data = (byte[])obj;
        Stream ms = new MemoryStream(data);
        // The event payload is the protobuf bytes of a GetVIPFirstResponse.
        GetVIPFirstResponse data2 = Serializer.Deserialize<GetVIPFirstResponse>(ms);
        listVIPFirstUnit = data2.vipfirst;
        // The same list is also shared through mActiveManager.
        GameMain.Instance.dataPool.mActiveManager.listVIPFirstUnit = data2.vipfirst;

        InitView();

        CfgRechargeStoreVo[] chargeArray = Singleton<StaticDataPool>.Instance.configRechargeStorePool._datapool.ToArray();

        // Sets is_first_recharge and returns at the first matched entry that is either day-based
        // while month-card days remain, or not marked first. This scan never clears the flag, and
        // it reads _datapool directly rather than GetCfgRechargeStoreList.
        for (int i = 0; i < chargeArray.Length; ++i)
        {
            foreach (VIPFirstUnit item in data2.vipfirst)
            {
                if (chargeArray[i].id == item.id)
                {
                    if (chargeArray[i].days > 0)
                    {
                        if (Singleton<DataPool>.Instance.roleInfo.monthCardDays > 0)
                        {
                            GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
                            return;
                        }
                    }
                    else
                    {
                        if (item.is_First == false)
                        {
                            GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
                            return;
                        }

                    }
                }
            }
        }
    }
}
