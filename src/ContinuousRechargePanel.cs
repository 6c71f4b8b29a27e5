/*
 * Shows a seven-gift continuous recharge activity. Start requests the activity state, and InitView
 * receives the response, sorts the entries by day, lights the gifts that are claimed, claimable or
 * today's, and shows the first gift's details. Clicking a gift makes its entry itemInfo and
 * redraws the detail area. Clicking the claim button checks itemInfo against the response's
 * claimed and claimable id lists. itemInfo and resAll are shared by every method, so InitView has
 * to run before any click or detail refresh.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;

public class ContinuousRechargePanel : MonoBehaviour
{
    public UILabel labTitle;
    public UILabel labTimeDown;
    public UILabel labRechargeItemDay;
    [HeaderAttribute("礼包下的数字对象 从小到大排序")]
    public GameObject[] goGiftPackageNumOn;
    [HeaderAttribute("礼包图片颜色 从小到大排序")]
    public UISprite[] goGiftPackageSprite;
    public UIGrid gridRechargeItem;
    public GameObject btnRechargeItem;
    public UILabel labRechargeItemBtnName;
    /// <summary>
    /// This is the entry whose day label, claim button and reward grid are on screen. InitView
    /// resets it to the entry with the fewest days.
    /// </summary>
    ActContinuousRechargeEntry itemInfo;
    GetActContinuousRechargeResponse resAll;
    int todayDay;
    /// <summary>
    /// Every gift starts with its number hidden and its sprite grey, so only the gifts InitView
    /// lights stand out.
    /// </summary>
    void Awake()
    {
        for(int i = 0; i < goGiftPackageNumOn.Length; i++)
        {
            goGiftPackageNumOn[i].SetActive(false);
        }
        for (int c = 0; c < goGiftPackageSprite.Length; c++)
        {
            goGiftPackageSprite[c].color = Color.grey;
        }
    }
    void Start()
    {
        for (int i = 0; i < goGiftPackageSprite.Length; i++)
        {
            UIEventListener.Get(goGiftPackageSprite[i].gameObject).onClick = BtnClickCallBack;
        }
        UIEventListener.Get(btnRechargeItem).onClick = BtnClickCallBack;
        //初始化刷新对象
        GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
    }

    /// <summary>
    /// The names giftPackage1 to giftPackage7 map to entries 0 to 6 of the list sorted by days, so
    /// the seventh gift is the entry with the largest days value.
    /// </summary>
    void BtnClickCallBack(GameObject go)
    {
        switch (go.name)
        {
            case "giftPackage1":
                itemInfo = resAll.entries[0];
                InitRechargeItem();
                break;
            case "giftPackage2":
                itemInfo = resAll.entries[1];
                InitRechargeItem();
                break;
            case "giftPackage3":
                itemInfo = resAll.entries[2];
                InitRechargeItem();
                break;
            case "giftPackage4":
                itemInfo = resAll.entries[3];
                InitRechargeItem();
                break;
            case "giftPackage5":
                itemInfo = resAll.entries[4];
                InitRechargeItem();
                break;
            case "giftPackage6":
                itemInfo = resAll.entries[5];
                InitRechargeItem();
                break;
            case "giftPackage7":
                itemInfo = resAll.entries[6];
                InitRechargeItem();
                break;
            case "rechargeBtn":
                // A claimed gift does nothing. A claimable one sends a claim request for its id.
                // Any other gift broadcasts message 2000000 with false.
                if (resAll.has_reward.Contains(itemInfo.id))
                {
                    //tips：已经领取的礼包
                }
                else if (resAll.can_reward.Contains(itemInfo.id))
                {
                    GGameMsgProcess.GetInstance().SendGetActContinuousRechargeReward(itemInfo.id);
                }
                else
                {
                    Messenger.Broadcast<bool>(2000000, false);
                }
                break;
        }
    }
    /// <summary>
    /// 初始化方法，刷新领取状态
    /// </summary>
    /// <param name="res"></param>
    public void InitView(GetActContinuousRechargeResponse res)
    {
        // Sorting by days puts entry i beside gift widget i, because the widget arrays are ordered
        // from small to large.
        res.entries.Sort(SortDay);
        resAll = res;
        itemInfo = res.entries[0];
        for(int i = 0; i < res.entries.Count; i++)
        {
            if (res.has_reward.Contains(res.entries[i].id) || res.can_reward.Contains(res.entries[i].id))
            {
                goGiftPackageNumOn[i].SetActive(true);
                goGiftPackageSprite[i].color = Color.white;
            }
        }
        // cur_day counts from 1, so day 3 lights widget index 2 whether or not that day's gift can
        // be claimed.
        goGiftPackageNumOn[res.cur_day - 1].SetActive(true);
        goGiftPackageSprite[res.cur_day - 1].color = Color.white;
        InitRechargeItem();
    }
    /// <summary>
    /// 排序方法
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    int SortDay(ActContinuousRechargeEntry x,ActContinuousRechargeEntry y)
    {
        if(x.days < y.days)
        {
            return -1;
        }
        else if(x.days == y.days)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }
    /// <summary>
    /// 初始化物品
    /// </summary>
    void InitRechargeItem()
    {
        // The button shows only once cur_day has reached the entry's days. On day 3 a days-5 gift
        // hides it, while a days-2 gift shows it with the text from code 3217, 3216 or 3215 by
        // claim state.
        if (resAll.cur_day >= itemInfo.days)
        {
            btnRechargeItem.SetActive(true);
            if (resAll.has_reward.Contains(itemInfo.id))
            {
                labRechargeItemBtnName.text = GameTools.GetErrCodeText(3217);
            }
            else if (resAll.can_reward.Contains(itemInfo.id))
            {
                labRechargeItemBtnName.text = GameTools.GetErrCodeText(3216);
            }
            else
            {
                labRechargeItemBtnName.text = GameTools.GetErrCodeText(3215);
            }
        }
        else
        {
            btnRechargeItem.SetActive(false);
        }
        labRechargeItemDay.text = GameTools.GetErrCodeText(3218, itemInfo.days.ToString());
        ShowReward();
    }
    /// <summary>
    /// 显示奖励
    /// </summary>
    public void ShowReward(bool isShow = false)
    {
        CommonReward reward = new CommonReward();
        if (itemInfo.gold != 0)
        {
            reward.gold = itemInfo.gold;
        }
        if (itemInfo.diamond != 0)
        {
            reward.diamond = itemInfo.diamond;
        }
        for (int i = 0; i < itemInfo.items.Count; i++)
        {
            if (itemInfo.items[i].id != 0)
            {
                reward.item.Add(new ItemDrop()
                {
                    type = 0,
                    itemId = itemInfo.items[i].id,
                    num = itemInfo.items[i].num >= 0 ? itemInfo.items[i].num : 0,
                });
            }
        }
        for (int i = 0; i < itemInfo.ship_equips.Count; i++)
        {
            if (itemInfo.ship_equips[i].id != 0)
            {
                reward.item.Add(new ItemDrop()
                {
                    type = 3,
                    itemId = itemInfo.ship_equips[i].id,
                    num = itemInfo.ship_equips[i].num >= 0 ? itemInfo.ship_equips[i].num : 0,
                });
            }
        }
        if (isShow)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
            return;
        }
        NGUITools.ShowCommonReward(gridRechargeItem, reward);
    }
    /// <summary>
    /// Shows the selected reward as a popup, then asks for the activity state again.
    /// </summary>
    public void ShowRewardAndRefreshView()
    {
        ShowReward(true);

        //刷新礼包状态
        GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
    }
}
