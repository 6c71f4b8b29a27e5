/*
 * Shows VIP privileges one level at a time in a centered, swipeable list, with the level's gift
 * prices, rewards and a buy button. InitView spawns the items and then centers on the player's
 * level. Each recentering sets curVipId, whose change signal drives OncurVipIdChanged. Event 2121
 * records the viewed level as bought.
 */
using JNDebugger;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static UI;
using UnityEngine;
using ProtoBuf;
using com.torlebex.xxjn.proto;
public class VipSubPanel : MonoBehaviour
{
    #region vip特权界面
    public UILabel vip_content;
    public UILabel vip_gift_old_price;
    public UILabel vip_gift_price;
    
    public SetButtonAtate button_state;

    public UIGrid privalge_list;
    public UICenterOnChild center_onchild;
    public UIGrid item_list;
    public GameObject preBtn;
    public GameObject nextBtn;

    public GameObject item;

    public Callback<int, int> curVipIdChangeSignal;

    /// <summary>
    /// Holds the spawned items, filled by InitView's callback and cleared on enable and disable.
    /// wait() finds items here by vipid.
    /// </summary>
    public List<VipPrevilegeItem> shipGrids = new List<VipPrevilegeItem>();
    #endregion
    #region method
    public int roleVipLevel
    {
        get
        {

            return GameMain.Instance.dataPool.roleModel.vipLv;
        }

    }
    /// <summary>
    /// -1 means no level has been centered yet.
    /// </summary>
    private int _curVipId = -1;
    public int curVipId
    {
        get { return _curVipId; }
        set
        {
            int oldId = _curVipId;
            if (oldId != value)
            {
                // The field is set before the signal fires, so vo, itemVo and ReshBtnState already
                // see the new level. Setting an unchanged value fires nothing.
                _curVipId = value;
                if (null != curVipIdChangeSignal)
                {
                    curVipIdChangeSignal(oldId, _curVipId);
                }
            }

        }
    }
    /// <summary>
    /// 选中的vip
    /// </summary>
    public CfgVipVo vo
    {
        get
        {
            // Searched on every read, giving null when no entry has that id.
            return GameMain.Instance.staticDataPool.configVipPool._datapool.Find((t) => { return t.id == curVipId; });
        }
    }

    public ConfigItemVo itemVo
    {
        get
        {
            return GameMain.Instance.staticDataPool.configItemPool._datapool.Find((t) => { return t.id == vo.vip_gift_id; });
        }
    }

    void OnEnable()
    {
        center_onchild.centerSignal += OnDragCenterStart;
        curVipIdChangeSignal += OncurVipIdChanged;
        GameMain.Instance.evt.AddListener(2121, resp_signIn);
        shipGrids.Clear();
        // Price labels stay hidden until the first level is centered; once one is, they show its
        // prices again on a later enable.
        vip_gift_price.gameObject.SetActive(_curVipId != -1);
        vip_gift_old_price.gameObject.SetActive(_curVipId != -1);
        InitView();
    }

    void Start()
    {
        // Start runs once, so these handlers are added a single time, unlike the ones in OnEnable.
        UIEventListener.Get(preBtn).onClick += OnBtnClick;
        UIEventListener.Get(nextBtn).onClick += OnBtnClick;
        UIEventListener.Get(this.button_state.gameObject).onClick += OnBtnClick;
    }

    void OnDisable()
    {
        center_onchild.centerSignal -= OnDragCenterStart;
        curVipIdChangeSignal -= OncurVipIdChanged;
        shipGrids.Clear();
        GameMain.Instance.evt.RemoveListener(2121, resp_signIn);
    }

    private void OnDragCenterStart()
    {
        // With nothing centered, or no VipPrevilegeItem on it, curVipId stays as it was.
        if (center_onchild.mCenteredObject == null)
        {
            Debugger.Log(" this !^^^^^^^^^");
            return;
        }
        VipPrevilegeItem item = center_onchild.mCenteredObject.GetComponent<VipPrevilegeItem>();
        if (item == null)
        {
            return;
        }
        curVipId = item.vipid;
    }

    public void OnBtnClick(GameObject btn)
    {

        switch (btn.name)
        {
            case "zuojiantou":
                // Moving the center one step updates curVipId through the center signal.
                center_onchild.SwitchOffset(-1);
                break;
            case "youjiantou":
                center_onchild.SwitchOffset(1);
                break;

            case "goumaiB":
                // With enough diamonds the packet is sent at once. Otherwise a confirm panel shows
                // the price and sends the same packet only on confirm.
                if (Singleton<DataPool>.Instance.roleInfo.diamond >= vo.vip_gift_price)
                {
                    BuyVipStorePacket packet = new BuyVipStorePacket();
                    packet.data.vipLv = curVipId;
                    GameMain.Instance.Send(packet);
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3073));


                }
                else
                {

                    string tipsText = GameTools.GetErrCodeText(8136, new string[] { vo.vip_gift_price.ToString() });
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(tipsText, (arg) =>
                    {
                        BuyVipStorePacket packet = new BuyVipStorePacket();
                        packet.data.vipLv = curVipId;
                        GameMain.Instance.Send(packet);

                    });

                }
                break;
        }
    }

    public void InitView()
    {

        var dataArguList = new System.Collections.ArrayList();
        // Description entries with id 0 get no item.
        for (int i = 0; i < GameMain.Instance.staticDataPool.configVipDescPool._datapool.Count; ++i)
        {
            if (GameMain.Instance.staticDataPool.configVipDescPool._datapool[i].id == 0)
            {
                continue;
            }
            dataArguList.Add(new object[] { GameMain.Instance.staticDataPool.configVipDescPool._datapool[i].id, GameMain.Instance.staticDataPool.configVipDescPool._datapool[i] });
        }
        int index = 0;
        string drPath = DragItem.prePath + "/" + DragItem.vipPanel_desc;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(privalge_list, dataArguList, drPath,
       1f, new Callback<DragItemPanel>((DragItemPanel dragItemPanel) =>
       {
           var curItem = dragItemPanel as VipPrevilegeItem;
           shipGrids.Add(curItem);
           // Names follow spawn order (0, 1, 2…), not description ids.
           curItem.transform.name = index + string.Empty;
           index++;
       }),
       () =>
       {
           center_onchild.Recenter();
           GameMain.Instance.StartCoroutine(wait());
       }, true));

    }

    IEnumerator wait()
    {
        yield return new WaitForEndOfFrame();
        int centerVipLv = roleVipLevel;
        // At VIP 0 the list opens on the item with vipid 1. Otherwise it opens on the role's own
        // level.
        if (roleVipLevel == 0)
        {
            centerVipLv = 1;
        }
        Debugger.Log(" center_onchild.CenterOn "+centerVipLv);
        center_onchild.CenterOn(shipGrids.Find((t) => { return t.vipid == centerVipLv; }).transform);
    }

    public void OncurVipIdChanged(int oldValue, int newValue)
    {
        ReshBtnState();
        vip_content.text = "vip" + newValue;

        vip_gift_price.gameObject.SetActive(true);
        vip_gift_old_price.gameObject.SetActive(true);

        var data = GameMain.Instance.staticDataPool.configVipPool._datapool.Find((t) => { return t.id == newValue; });

        vip_gift_old_price.text = "" + data.vip_gift_old_price;
        vip_gift_price.text = "" + data.vip_gift_price;

        NGUITools.ShowCommonReward(item_list, itemVo.value2, int.MaxValue);
    }

    public void ReshBtnState()
    {
        // vipGiftBought is a comma-joined string that resp_signIn appends to. This is a substring
        // test on it.
        if (GameMain.Instance.dataPool.acountInfo.vipGiftBought.Contains("" + curVipId))//判断是否已经购买过礼包
        {
            button_state.SetState(false);
            return;
        }
        // For a level not yet bought, the button is on only if the role's level is at least the
        // viewed one. For example, level 3 viewing 5 gives off.
        button_state.SetState(roleVipLevel >= curVipId); //购买按钮亮灭
    }

    void resp_signIn(object obj)
    {
        // Records the level now viewed, appending ",4" for level 4.
        GameMain.Instance.dataPool.acountInfo.vipGiftBought += "," + curVipId;
        ReshBtnState();
    }
    #endregion
}
