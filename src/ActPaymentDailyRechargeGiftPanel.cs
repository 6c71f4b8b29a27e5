/*
 * Shows a daily recharge gift activity with up to two packs to buy, left and right. Start only
 * sends a request. Everything is drawn when OnResponseActPaymentDailyRechargeGift receives the
 * server data: it stores the pack entries and the role's purchase records, sorts the packs by id,
 * fills each pack's labels and reward grid, and sets each buy button. A pack that has been bought
 * also opens its reward popup at most once per calendar day, which is tracked in PlayerPrefs. A
 * buy click starts a platform payment, or sends a purchase packet directly in debug mode, and then
 * asks for the activity data again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

using Core;
using com.torlebex.xxjn.proto;
using System;


public class ActPaymentDailyRechargeGiftPanel : MonoBehaviour
{
    public       UILabel       labStartTime;
    public UILabel desc;
    public       UILabel       labCostRmbLeft;
    public       UILabel       labCostRmbRight;
    public       UILabel       labDiamondLeft;
    public       UILabel       labDiamondRight;
    public       UIGrid        gridLeft;
    public       UIGrid        gridRight;
    public BoxItemGrid itemPanel;
    public       UIButton      btnBuyLeft;
    public       UIButton      btnBuyRight;
    public       UILabel       labBuyFinishLeft;
    public       UILabel       labBuyFinishRight;

    /// <summary>
    /// Pack entries from the last response, in ascending id order, so index 0 is the left pack and
    /// index 1 the right. This stays null until the first response arrives, which OnClickBtnBuy
    /// depends on.
    /// </summary>
    List<DailyRechargeItem> listDailyRechargeItem;
    /// <summary>
    /// Purchase records from the last response, matched to packs by entry_id in BtnCanTouch.
    /// </summary>
    List<RoleBuy>           listRoleBuy;

    public void Start() 
    {
        GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();
    }

    /// <summary>
    /// Builds the period as year.month.day-year.month.day inside NGUI color tags. Months and days
    /// are not zero-padded, so month 3 shows as 3.
    /// </summary>
    public void SetStartTime(int startTime,int endAt)
    {
        MyDateTime stime = new MyDateTime(startTime);
        MyDateTime etime = new MyDateTime(endAt);
        string timeString = "[00ff2a]"
            + stime.time.Year + "."
                + stime.time.Month + "."
                + stime.time.Day + "-"
                + etime.time.Year + "."
                + etime.time.Month + "."
                + etime.time.Day
                + "[-]";

        labStartTime.text = timeString;
    }

    public void OnResponseActPaymentDailyRechargeGift(GetDailyRechargeGiftResponse res)
    {
        SetStartTime(res.start, res.end);

        // This field holds the same list as res.entrys, so the sort below reorders the response's
        // own list.
        listDailyRechargeItem = res.entrys;
        listRoleBuy           = res.role_buy;

        // Ascending id order decides placement: the lowest id goes on the left.
        listDailyRechargeItem.Sort(SortItemId);

        // Only an empty list is guarded. The right pack is filled only when a second entry
        // exists.
        if (res.entrys.Count <= 0)
        {
            return;
        }
        AddItem(listDailyRechargeItem[0], gridLeft, labCostRmbLeft, labDiamondLeft);
        if (listDailyRechargeItem.Count > 1)
        {
            AddItem(listDailyRechargeItem[1], gridRight, labCostRmbRight, labDiamondRight);
        }

        // Buttons are set after both grids are filled, and BtnCanTouch may open a reward popup for
        // a pack that is already bought.
        BtnCanTouch(listDailyRechargeItem[0], btnBuyLeft, labBuyFinishLeft);
        if (listDailyRechargeItem.Count > 1)
        {
            BtnCanTouch(listDailyRechargeItem[1], btnBuyRight, labBuyFinishRight);
        }
    }

    /// <summary>
    /// Comparison for List.Sort that gives ascending id order. For ids 7 and 3 it returns 1, so 3
    /// is placed first; equal ids return 0.
    /// </summary>
    int SortItemId(DailyRechargeItem smL, DailyRechargeItem smR)
    {
        if (smL.id > smR.id)
        {
            return 1;
        }
        else if (smL.id == smR.id)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Fills one pack. The cost and displayed-diamond labels come from text templates with the
    /// value substituted in. Diamond, gold and item rewards are then added to the same grid, in
    /// that order. The label shows display_diamond, which is a separate field from the diamond
    /// reward.
    /// </summary>
    void AddItem(DailyRechargeItem item, UIGrid grid, UILabel labCostRmb, UILabel labDiamond)
    {
        labCostRmb.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3002), item.rmb_cost + "");
        labDiamond.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3001), item.display_diamond + "");
        ShowDiamondView(item.diamond, grid, false);
        ShowGoldView(item.gold, grid, false);
        ShowRewardView(item, grid, false);
    }

    /// <summary>
    /// A zero amount adds nothing. Only the flag-false path puts the icon in the grid.
    /// </summary>
    void ShowGoldView(int gold, UIGrid grid = null, bool flag = false)
    {
        if (gold == 0)
        {
            return;
        }

        CommonReward cr = new CommonReward();
        cr.gold = gold;
        if (!flag)
        {
            NGUITools.ShowCommonReward(grid, cr);
        }
    }

    /// <summary>
    /// Its default flag is true, so AddItem passes false explicitly to get the icon into the grid.
    /// </summary>
    void ShowDiamondView(int diamond, UIGrid grid = null, bool flag = true)
    {
        if (diamond == 0)
        {
            return;
        }

        CommonReward cr = new CommonReward();
        cr.diamond = diamond;
        if (!flag)
        { 
            NGUITools.ShowCommonReward(grid, cr);
        }
    }

    /// <summary>
    /// Collects up to four items and two equips, skipping any slot whose id is 0 and clamping
    /// negative counts to 0. With flag false only these go into the grid, because AddItem adds gold
    /// and diamond separately. With flag true, gold and diamond are added as well and the whole
    /// reward opens in a popup.
    /// </summary>
    void ShowRewardView(DailyRechargeItem item, UIGrid grid = null, bool flag = true)
    {
        CommonReward cr = new CommonReward();
        if (item.item_1 != 0)
        {
            cr.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = item.item_1, num = item.item_num_1 >= 0 ? item.item_num_1 : 0 });
        }
        if (item.item_2 != 0)
        {
            cr.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = item.item_2, num = item.item_num_2 >= 0 ? item.item_num_2 : 0 });
        }
        if (item.item_3 != 0)
        {
            cr.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = item.item_3, num = item.item_num_3 >= 0 ? item.item_num_3 : 0 });
        }
        if (item.item_4 != 0)
        {
            cr.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Item, itemId = item.item_4, num = item.item_num_4 >= 0 ? item.item_num_4 : 0 });
        }
        if (item.equip_1 != 0)
        {
            cr.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Equip, itemId = item.equip_1, num = item.equip_num_1 >= 0 ? item.equip_num_1 : 0 });
        }
        if (item.equip_2 != 0)
        {
            cr.item.Add(new ItemDrop() { type = (int)CommonReward.Drop_Type.Drop_Equip, itemId = item.equip_2, num = item.equip_num_2 >= 0 ? item.equip_num_2 : 0 });
        }
        
        if (flag)
        {
            if (item.gold != 0)
            {
                cr.gold = item.gold;
            }
            if (item.diamond != 0)
            {
                cr.diamond = item.diamond;
            }
            Singleton<SceneMgr>.Instance.CreateCommandPanel(cr);
        }
        else
        {
            NGUITools.ShowCommonReward(grid, cr);
        }
    }

    /// <summary>
    /// Uses the first purchase record whose entry_id equals the pack id, and stops there whether or
    /// not that pack is bought. A bought pack hides its button, shows the finished label, and shows
    /// the reward popup if no mark exists for today. If no record matches, the button is left as it
    /// is.
    /// </summary>
    void BtnCanTouch(DailyRechargeItem item, UIButton btnBuy, UILabel labBuyFinish)
    {
        for (int i = 0; i < listRoleBuy.Count; i++)
        {
            if (listRoleBuy[i].entry_id == item.id)
            {
                if (listRoleBuy[i].buy == true)
                {
                    btnBuy.gameObject.SetActive(false);
                    labBuyFinish.gameObject.SetActive(true);
                    if (isGetRewardOnce(item))
                    {
                        ShowRewardView(item, null, true);
                        DateTime time = System.DateTime.Now;
                        // The key is the prefix, the role id and the pack id joined together;
                        // isGetRewardOnce reads the same key. The time is stored as
                        // DateTime.ToString text in the current culture, and DateTime.Parse reads
                        // it back the same way.
                        PlayerPrefs.SetString("POP_ACTPAYMENT_DAILY_RECHARGE_GIFT_MARK" + GameMain.Instance.dataPool.acountInfo.rolerId + item.id, time.ToString());
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Returns true when no mark is stored or when the mark falls on a different calendar day. For
    /// example, a mark from 09:00 read at 21:00 the same day gives false, and read the next morning
    /// gives true.
    /// </summary>
    bool isGetRewardOnce(DailyRechargeItem item) //标记 当前领取时间后 直接领取 
    {
        string mark = PlayerPrefs.GetString("POP_ACTPAYMENT_DAILY_RECHARGE_GIFT_MARK" + GameMain.Instance.dataPool.acountInfo.rolerId + item.id);

        if(mark == string.Empty)
        {
            return true;
        }

        DateTime now = System.DateTime.Now;
        DateTime last = System.DateTime.Parse(mark);
        if(now.Year == last.Year && now.Month == last.Month && now.Day == last.Day)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Finds the clicked pack by the name of UIButton.current, so the button objects must be named
    /// btnBuyLeft and btnBuyRight. Any other name leaves rmb and rechargeId at 0. The right button
    /// reads index 1, so it needs a second entry.
    /// </summary>
    public void OnClickBtnBuy()
    {
        float rmb = 0f;
        string ios_iap_str = string.Empty;
        string google_iap_str = string.Empty;
        string ios_id = string.Empty;
        string samsung_id = string.Empty;
        int rechargeId = 0;
        // Sent as payment_act_id in the debug purchase packet.
        int ACTIVE_DAILY_RECHARGE = 50;

        switch (UIButton.current.name)
        {
            case "btnBuyLeft":
                rmb = listDailyRechargeItem[0].rmb_cost;
                google_iap_str = listDailyRechargeItem[0].google_id;
                ios_iap_str = listDailyRechargeItem[0].adjustTrackToken;
                ios_id = listDailyRechargeItem[0].ios_id;
                samsung_id = listDailyRechargeItem[0].samsung_id;
                rechargeId = (int)(listDailyRechargeItem[0].id);
                break;
            case "btnBuyRight":
                rmb = listDailyRechargeItem[1].rmb_cost;
                google_iap_str = listDailyRechargeItem[1].google_id;
                ios_iap_str = listDailyRechargeItem[1].adjustTrackToken;
                ios_id = listDailyRechargeItem[1].ios_id;
                samsung_id = listDailyRechargeItem[1].samsung_id;
                rechargeId = (int)(listDailyRechargeItem[1].id);
                break;
        }

        // Outside debug mode, both payment paths read the shared PlatformManager.pay_info, which
        // is filled in here first.
        if (PlatformManager.platform_type != PLATFORM_TYPE.PLATFORM_DEBUG)
        {
            PlatformManager.pay_info.type = PAY_TYPE.PAY_ACT_DAILY;
            PlatformManager.pay_info.amount = rmb;
            PlatformManager.pay_info.roleId = GameMain.Instance.dataPool.acountInfo.rolerId;
            PlatformManager.pay_info.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
            PlatformManager.pay_info.grade = Singleton<DataPool>.Instance.roleInfo.level;
            PlatformManager.pay_info.rechargeId = rechargeId;
            PlatformManager.pay_info.productName = GameTools.GetErrCodeText(2190);
            PlatformManager.pay_info.productDesc = GameTools.GetErrCodeText(2191);
            PlatformManager.pay_info.googleId = google_iap_str;
            PlatformManager.pay_info.adjustTrackToken = ios_iap_str;
            PlatformManager.pay_info.ios_id = ios_id;
            PlatformManager.pay_info.samsung_id = samsung_id;
            // On this platform, wallet payment is selected and a pay prefab opens under the
            // current scene instead of calling pay.
            if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI)
            {
                (PlatformManager.platform as XinMaTaiPlatform).payType = XinMaTaiPlatform.PayType.wallet;
                GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, "UI/VIPPanel/RENLEVELPay", ".prefab", CyraNia.Resource.ResourceType.ASSET);
            }
            else
            {
                PlatformManager.pay();
            }
        }

        // This branch and the one above exclude each other. In debug mode the purchase packet goes
        // straight to the server with a fixed order id.
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_DEBUG)
        {
            var pkg = new BuyRechargePacket();
            pkg.data.id = rechargeId;
            pkg.data.orderId = "1";
            pkg.data.payment_act_id = ACTIVE_DAILY_RECHARGE;
            GameMain.Instance.Send(pkg);
        }

        // Runs after either path so that the response handler redraws the panel with the latest
        // purchase records.
        GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();
        
    }


}
