/*
 * Drives one row of a single-recharge reward list. SingelRechargeDiamondItemInfo carries the
 * entry, two reward flags and the parent panel. InitModel stores the info, shows the name and
 * rewards, and picks the button text from the flags. A click either sends a claim request and
 * records this row on the parent, or broadcasts when the entry is not yet claimable.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class SingelRechargeDiamondItemInfo
{
    public ActSingleRechargeEntry entry;
    /// <summary>
    /// Checked before can_reward, so a claimed row keeps the claimed state even if can_reward is
    /// also true.
    /// </summary>
    public bool has_reward;
    public bool can_reward;
    public SingelRechargeDiamondPanel parent;

}

public class SingelRechargeDiamondItem : DragItemPanel
{
    public UILabel labName;

    public UILabel labNum;

    public UILabel labBtnName;

    public GameObject btnRecharge;

    public Color btnColor;

    public UIGrid grid;

    SingelRechargeDiamondItemInfo itemInfo;

    public override void InitModel(object obj)
    {
        // obj must be a SingelRechargeDiamondItemInfo, or the cast throws.
        itemInfo = (SingelRechargeDiamondItemInfo)obj;
        InitView();

        UIEventListener.Get(btnRecharge).onClick = BtnOnClick;
        if (itemInfo.has_reward)
        {
            labBtnName.text = GameTools.GetErrCodeText(3217);

        }
        else if (itemInfo.can_reward)
        {
            labBtnName.text = GameTools.GetErrCodeText(3216);
        }
        else
        {
            labBtnName.text = GameTools.GetErrCodeText(3215);
        }
    }

    private void BtnOnClick(GameObject go)
    {
        // Already-claimed rows ignore clicks.
        if (itemInfo.has_reward) return;

        if (itemInfo.can_reward)
        {
            GGameMsgProcess.GetInstance().SendGetActSingleRechargeRewardDiamond(itemInfo.entry.id);
            // Records this row as the parent's selectItemRewardDiamond right after the claim
            // request is sent.
            itemInfo.parent.selectItemRewardDiamond = this;
        }
        else
        {
            // A row that is not claimable broadcasts message 2000000 with false instead of sending
            // anything.
            Messenger.Broadcast<bool>(2000000, false);
            return;
        }
    }

    private void InitView()
    {
        labName.text = GameTools.GetErrCodeText(3233, new string[] { itemInfo.entry.rmb.ToString() });
        ShowReward();
    }

    /// <summary>
    /// Items become drops of type 0 and ship equips drops of type 3. Ids of 0 are skipped and
    /// negative counts are clamped to 0. With isShow true the reward panel opens; otherwise the
    /// row's grid is filled.
    /// </summary>
    public void ShowReward(bool isShow = false)
    {
        CommonReward cm = new CommonReward();
        if (itemInfo.entry.gold != 0) { cm.gold = itemInfo.entry.gold; }
        if (itemInfo.entry.diamond != 0) { cm.diamond = itemInfo.entry.diamond; }

        //物品
        for (int i = 0; i < itemInfo.entry.items.Count; i++)
        {
            if (itemInfo.entry.items[i].id != 0)
            {
                cm.item.Add(new ItemDrop
                {
                    type = 0,
                    itemId = itemInfo.entry.items[i].id,
                    num = itemInfo.entry.items[i].num >= 0 ? itemInfo.entry.items[i].num : 0
                });
            }
        }
        //装备
        for (int i = 0; i < itemInfo.entry.ship_equips.Count; i++)
        {
            if (itemInfo.entry.ship_equips[i].id != 0)
            {
                cm.item.Add(new ItemDrop
                {
                    type = 3,
                    itemId = itemInfo.entry.ship_equips[i].id,
                    num = itemInfo.entry.ship_equips[i].num >= 0 ? itemInfo.entry.ship_equips[i].num : 0
                });
            }
        }

        if (isShow)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(cm, null);
        }
        else
        {
            NGUITools.ShowCommonReward(grid, cm);
        }
    }

}
