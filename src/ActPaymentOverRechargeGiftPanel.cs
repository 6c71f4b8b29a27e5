/*
 * Shows one overflow-recharge gift pack and lets the player buy it with diamonds. Start hooks up
 * the buy button and asks the server for the gift status. The status reply selects a config entry,
 * and InitView rebuilds the reward grid from it. A buy click sends a request only when the cached
 * diamond count covers the cost. A successful purchase reply opens the reward popup and asks for
 * status again, so the panel re-renders from whatever entry_id the server reports next. The
 * selected config entry is the state every later step reads, so the buy button and the popup
 * depend on a status reply having arrived first.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using Core;

public class ActPaymentOverRechargeGiftPanel : MonoBehaviour {
    public UILabel labTitle;
    public UILabel desc;
    public UILabel labValue;
    public UIGrid grid;
    public GameObject itemGameObject;
    public GameObject btn;
    /// <summary>
    /// Config entry currently on display. It is set only by OnResponseActPaymentGetOverRechargeGift
    /// and read by InitView, ShowRewardView and btnBuyOnClick, so it is null until the first status
    /// reply.
    /// </summary>
    private CfgActpaymentFirstAndOverRechargeGiftVo cfgActPaymentFirstRechargeGift;
    // Use this for initialization
    public void Start() {
        // Buy clicks go to btnBuyOnClick. The status request sent next is what triggers the first
        // render, through its reply.
        UIEventListener.Get(btn).onClick += btnBuyOnClick;
        GGameMsgProcess.GetInstance().SendGetActPaymentGetOverRechargeGift();
    }

    private void UpdateClosePanel()
    {
        // Per-role PlayerPrefs flag whose key is suffixed with the role id and which defaults to
        // 0. OnResponseActPaymentGetOverRechargeGift writes 1 when entry_id is 0, and a value of 1
        // closes the panel here.
        if (PlayerPrefs.GetInt("pop_act_payment_over_recharge_gift_mark_state" + GameMain.Instance.dataPool.acountInfo.rolerId, 0) == 1)
        {
            GameTools.ClosePanelIDManage(PANEL_ID.Actpayment_Over_Recharge_Gift);
        }
    }

    public void OnResponseActPaymentGetOverRechargeGift(GetOverflowGiftStatusResponse res) {
        // An entry_id of 0 takes a separate path. The panel shows the config entry looked up with
        // the pool's entry count as its key (a pool of 5 entries gives key 5). It also disables
        // the buy button's collider so clicks are ignored, stores the per-role flag and asks for
        // all payment activity states.
        if (res.entry_id == 0) {
            cfgActPaymentFirstRechargeGift = GameMain.Instance.staticDataPool.configActPaymentFirstAndOverRechargeGift.GetStaticDataVo(GameMain.Instance.staticDataPool.configActPaymentFirstAndOverRechargeGift._datapool.Count);
            btn.collider.enabled = false;
            PlayerPrefs.SetInt("pop_act_payment_over_recharge_gift_mark_state" + GameMain.Instance.dataPool.acountInfo.rolerId, 1);
            GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        } else {
            // Any nonzero entry_id selects the config row directly.
            cfgActPaymentFirstRechargeGift = GameMain.Instance.staticDataPool.configActPaymentFirstAndOverRechargeGift.GetStaticDataVo(res.entry_id);
        }
        // Both branches end here, so every status reply re-renders the panel.
        InitView();
    }
    private void InitView() {
        labTitle.text = cfgActPaymentFirstRechargeGift.name;
        desc.text = cfgActPaymentFirstRechargeGift.des;
        labValue.text = cfgActPaymentFirstRechargeGift.cost.ToString();

        // Rows from an earlier render are destroyed before new ones are added, so rows do not pile
        // up across repeated status replies.
        int itemNumCount = grid.transform.childCount;
        if (itemNumCount > 0) {
            for (int i = 0; i < itemNumCount; i++) {
                Destroy(grid.transform.GetChild(i).gameObject);
            }
        }
        // Rows are added in this order: diamonds, then item slots 1 to 5, then gold. Each helper
        // skips zero values, so an entry with only diamonds and reward_2 produces two rows.
        addGoldOrDiamondGrid(MoneyType.diamond, cfgActPaymentFirstRechargeGift.diamond);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_1, cfgActPaymentFirstRechargeGift.num_1);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_2, cfgActPaymentFirstRechargeGift.num_2);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_3, cfgActPaymentFirstRechargeGift.num_3);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_4, cfgActPaymentFirstRechargeGift.num_4);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_5, cfgActPaymentFirstRechargeGift.num_5);
        addGoldOrDiamondGrid(MoneyType.gold, cfgActPaymentFirstRechargeGift.gold);
        flushGrid(grid);
    }
    /// <summary>
    /// Adds one grid row for a currency amount, and an amount of 0 adds nothing. The row is an
    /// activated clone of itemGameObject under grid. Its first child UILabel gets a text looked up
    /// by code, and its first child UIGrid renders a CommonReward holding only this currency.
    /// </summary>
    private void addGoldOrDiamondGrid(MoneyType type, int num) {
        if (num == 0) {
            return;
        }
        GameObject obj = NGUITools.AddChild(grid.gameObject, itemGameObject);
        obj.SetActive(true);
        UILabel labItemName = obj.transform.GetComponentInChildren<UILabel>();
        UIGrid gridCommonReward = obj.transform.GetComponentInChildren<UIGrid>();

        CommonReward cr = new CommonReward();

        if (type == MoneyType.gold)
        {
            cr.gold = num;
            labItemName.text = GameTools.GetErrCodeText(1019);
        }
        if (type == MoneyType.diamond)
        {
            cr.diamond = num;
            labItemName.text = GameTools.GetErrCodeText(1018);
        }
        NGUITools.ShowCommonReward(gridCommonReward, cr);
    }

    /// <summary>
    /// Adds one grid row for an item slot, where itemId 0 marks an empty slot and is skipped. The
    /// name comes from the item config pool, and a negative count is shown as 0 (a count of -3
    /// shows 0).
    /// </summary>
    private void addItemToGrid(int itemId,int itemNum) {
        if (itemId == 0) {
            return;
        }
        GameObject obj = NGUITools.AddChild(grid.gameObject, itemGameObject);
        obj.SetActive(true);
        ConfigItemVo cfgItemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(itemId);
        UILabel labItemName = obj.transform.GetComponentInChildren<UILabel>();
        labItemName.text = cfgItemVo.name;
        UIGrid gridCommonReward = obj.transform.GetComponentInChildren<UIGrid>();

        CommonReward cr = new CommonReward();
        List<ItemDrop> li = cr.item;
        ItemDrop itemDrop = new ItemDrop();
        // Type 0 is the plain-item drop type, the same value ActiveManger.GoInitModel uses for
        // non-soul drops.
        itemDrop.type = 0;
        itemDrop.itemId = itemId;
        itemDrop.num = itemNum >= 0 ? itemNum : 0;
        li.Add(itemDrop);
        NGUITools.ShowCommonReward(gridCommonReward, cr);
    }

    /// <summary>
    /// Repositions immediately and also sets repositionNow to request another layout pass on the
    /// grid's next update. SetDirty flags the grid's widgets for redraw.
    /// </summary>
    private void flushGrid(UIGrid grid) {
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }
    /// <summary>
    /// Purchase reply. Only a success result does anything: it shows the popup for the displayed
    /// entry, then requests status so the panel moves to the entry the server now reports.
    /// </summary>
    public void OnResponseActPaymentOverRechargeGift(OverflowGiftResponse res) {
        if (res.result == ResultType.RESULT_SUCCESS) {
            ShowRewardView();
            GGameMsgProcess.GetInstance().SendGetActPaymentGetOverRechargeGift();
        }
    }

    /// <summary>
    /// Builds the same rewards InitView lists, with zero item ids skipped, negative counts clamped
    /// to 0, and gold and diamonds added when nonzero. The result goes to SceneMgr's command panel
    /// instead of the grid.
    /// </summary>
    private void ShowRewardView()
    {
        var outcomeReward = new CommonReward();
        ItemDrop itemDrop;
        if (cfgActPaymentFirstRechargeGift.reward_1 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0;
            itemDrop.itemId = cfgActPaymentFirstRechargeGift.reward_1;
            itemDrop.num = cfgActPaymentFirstRechargeGift.num_1 >= 0 ? cfgActPaymentFirstRechargeGift.num_1 : 0;
            li.Add(itemDrop);
        }
        if (cfgActPaymentFirstRechargeGift.reward_2 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0;
            itemDrop.itemId = cfgActPaymentFirstRechargeGift.reward_2;
            itemDrop.num = cfgActPaymentFirstRechargeGift.num_2 >= 0 ? cfgActPaymentFirstRechargeGift.num_2 : 0;
            li.Add(itemDrop);
        }
        if (cfgActPaymentFirstRechargeGift.reward_3 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0; itemDrop.itemId = cfgActPaymentFirstRechargeGift.reward_3;
            itemDrop.num = cfgActPaymentFirstRechargeGift.num_3 >= 0 ? cfgActPaymentFirstRechargeGift.num_3 : 0;
            li.Add(itemDrop);
        }
        if (cfgActPaymentFirstRechargeGift.reward_4 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0; itemDrop.itemId = cfgActPaymentFirstRechargeGift.reward_4;
            itemDrop.num = cfgActPaymentFirstRechargeGift.num_4 >= 0 ? cfgActPaymentFirstRechargeGift.num_4 : 0;
            li.Add(itemDrop);
        }
        if (cfgActPaymentFirstRechargeGift.reward_5 != 0)
        {
            List<ItemDrop> li = outcomeReward.item;
            itemDrop = new ItemDrop();
            itemDrop.type = 0; itemDrop.itemId = cfgActPaymentFirstRechargeGift.reward_5;
            itemDrop.num = cfgActPaymentFirstRechargeGift.num_5 >= 0 ? cfgActPaymentFirstRechargeGift.num_5 : 0;
            li.Add(itemDrop);
        }
        if (cfgActPaymentFirstRechargeGift.gold != 0)
        {
            outcomeReward.gold = cfgActPaymentFirstRechargeGift.gold;
        }
        if (cfgActPaymentFirstRechargeGift.diamond != 0)
        {
            outcomeReward.diamond = cfgActPaymentFirstRechargeGift.diamond;
        }
        Singleton<SceneMgr>.Instance.CreateCommandPanel(outcomeReward);
    }
    private void btnBuyOnClick(GameObject go) {
        // Checked on the client against the cached roleInfo.diamond. When the player is short, a
        // confirm dialog with text code 2039 offers GameTools.buyDiamond and no request is sent.
        // For example, a cost of 300 with 250 diamonds opens the dialog.
        if (GameMain.Instance.dataPool.roleInfo.diamond < cfgActPaymentFirstRechargeGift.cost)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
            return;
        }
        GGameMsgProcess.GetInstance().SendGetActPaymentOverRechargeGift();
    }

}
