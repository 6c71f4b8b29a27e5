/*
 * Shows the first-recharge gift from static config entry 1 as a grid of reward rows, with one
 * button whose action depends on the account's recharge flags. Start loads the config and InitView
 * builds the rows and then sets the button state. Before any recharge the button opens the VIP
 * panel; after a recharge it sends a claim request. A successful claim response shows the reward
 * popup, marks the gift as claimed in the local account data, disables the button and requests all
 * payment activity states.
 */
using Core;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ActPaymentFirstRechargeGiftPanel : MonoBehaviour
{

    /// <summary>
    /// Recharge means no recharge has been made yet. Get means recharged but not yet claimed.
    /// NoTouch means claimed, with the button disabled.
    /// </summary>
    private enum BtnState
    {
        BtnStateRecharge,
        BtnStateGet,
        BtnStateNoTouch,
    }

    public UILabel       labTitle;
    public UILabel       desc;
    public       UILabel       labValue;
    public UILabel labSoulName;
    public UILabel       itemName;
    public       UIGrid        grid;
    public GameObject    itemGameObject;
    public       UIButton      btn;
    public       UILabel       btnName_C;
    public       UILabel       btnName_E;
    /// <summary>
    /// Loaded in Start. InitView and ShowRewardView read it, so Start must run first.
    /// </summary>
    private      CfgActpaymentFirstAndOverRechargeGiftVo cfgActPaymentFirstRechargeGift;
    private      BtnState                                 btnState;

    /// <summary>
    /// Wired in Awake so the handler exists before Start builds the view.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(btn.gameObject).onClick = OnClickBtnBuy;
    }

    public void Start()
    {
        cfgActPaymentFirstRechargeGift = GameMain.Instance.staticDataPool.configActPaymentFirstAndOverRechargeGift.GetStaticDataVo(1);

        InitView();
    }


    /// <summary>
    /// If is_first_recharge is false the state is Recharge. If it is true and first_recharge_gift
    /// is false, the state is Get. If both are true, the state is NoTouch.
    /// </summary>
    public void SetBtnState()
    {
        if (GameMain.Instance.dataPool.acountInfo.is_first_recharge)
        {
            if (GameMain.Instance.dataPool.acountInfo.first_recharge_gift)
            {
                btnState = BtnState.BtnStateNoTouch;
            }
            else
            {
                btnState = BtnState.BtnStateGet;
            }
        }
        else
        {
            btnState = BtnState.BtnStateRecharge;
        }
        ShowBtnState();
    }

    void InitView()
    {
        labTitle.text = cfgActPaymentFirstRechargeGift.name;
        desc.text = GameTools.GetArrStringToString(GameTools.GetErrCodeText(3003), cfgActPaymentFirstRechargeGift.des);
        labValue.text = GameTools.GetErrCodeText(3004, cfgActPaymentFirstRechargeGift.cost + "");

        // Clears rows from an earlier build. Unity's Destroy takes effect only at the end of the
        // frame, so childCount and the child indices stay fixed during this loop.
        int childCount = grid.transform.childCount;
        if (childCount > 0)
        {
            for (var i = 0; i < childCount; i++)
            {
                Destroy(grid.transform.GetChild(i).gameObject);
            }
        }

        // Rows are added as diamond, items 1 to 5, then gold. Zero amounts and zero ids add no
        // row.
        addGoldOrDiamondGrid(MoneyType.diamond, cfgActPaymentFirstRechargeGift.diamond);

        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_1, cfgActPaymentFirstRechargeGift.num_1);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_2, cfgActPaymentFirstRechargeGift.num_2);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_3, cfgActPaymentFirstRechargeGift.num_3);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_4, cfgActPaymentFirstRechargeGift.num_4);
        addItemToGrid(cfgActPaymentFirstRechargeGift.reward_5, cfgActPaymentFirstRechargeGift.num_5);

        addGoldOrDiamondGrid(MoneyType.gold, cfgActPaymentFirstRechargeGift.gold);

        flushGrid(grid);

        SetBtnState();
    }

    /// <summary>
    /// Clones the itemGameObject template under the grid and activates it. The first UILabel in the
    /// clone shows the currency name and the first UIGrid shows its icon.
    /// </summary>
    private void addGoldOrDiamondGrid(MoneyType type, int num)
    {
        if (num == 0)
        {
            return;
        }
        GameObject itemGrid = NGUITools.AddChild(grid.gameObject, itemGameObject);
        itemGrid.SetActive(true);

        UILabel itemName = itemGrid.transform.GetComponentInChildren<UILabel>();
        UIGrid itemGrid2 = itemGrid.transform.GetComponentInChildren<UIGrid>();

        CommonReward drop = new CommonReward();
        if (type == MoneyType.gold)
        {
            drop.gold = num;
            itemName.text = GameTools.GetErrCodeText(1019);
        }
        if (type == MoneyType.diamond)
        {
            drop.diamond = num;
            itemName.text = GameTools.GetErrCodeText(1018);
        }
        NGUITools.ShowCommonReward(itemGrid2, drop);
    }

    /// <summary>
    /// Builds a row the same way as the currency rows, with the name taken from the item config and
    /// a negative count shown as 0.
    /// </summary>
    private void addItemToGrid(int itemId, int itemNum)
    {
        if (itemId == 0)
        {
            return;
        }

        GameObject itemGrid = NGUITools.AddChild(grid.gameObject, itemGameObject);
        itemGrid.SetActive(true);

        ConfigItemVo cItem = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(itemId);

        UILabel itemName = itemGrid.transform.GetComponentInChildren<UILabel>();
        itemName.text = cItem.name;
        UIGrid itemGrid2 = itemGrid.transform.GetComponentInChildren<UIGrid>();

        CommonReward drop = new CommonReward();

        drop.item.Add(new ItemDrop()
        {
            type = (int)CommonReward.Drop_Type.Drop_Item,
            itemId = itemId,
            num = itemNum >= 0 ? itemNum : 0
        });
        NGUITools.ShowCommonReward(itemGrid2, drop);
    }

    /// <summary>
    /// Lays out the grid now, flags it to lay out again on its next update, and marks it dirty.
    /// </summary>
    private void flushGrid(UIGrid grid)
    {
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }

    /// <summary>
    /// Any result other than SUCCESS leaves everything unchanged. On success the local flags are
    /// set so that SetBtnState would now give NoTouch, and is_overflow_gift is set as well.
    /// </summary>
    public void OnResponseActPaymentFirstRechargeGift(FirstRechargeGiftResponse res)
    {
        if (res.result == ErrorCode.SUCCESS)
        {
            ShowRewardView();

            GameMain.Instance.dataPool.acountInfo.first_recharge_gift = true;

            GameMain.Instance.dataPool.acountInfo.is_overflow_gift = true;

            btnState = BtnState.BtnStateNoTouch;
            ShowBtnState();

            GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        }
    }

    /// <summary>
    /// Combines all five item slots, gold and diamond into one reward for the popup, unlike the
    /// grid, which gives each reward its own row.
    /// </summary>
    private void ShowRewardView()
    {
        CommonReward drop = new CommonReward();
        if (cfgActPaymentFirstRechargeGift.reward_1 != 0)
        {
            drop.item.Add(new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = cfgActPaymentFirstRechargeGift.reward_1,
                num = cfgActPaymentFirstRechargeGift.num_1 >= 0 ? cfgActPaymentFirstRechargeGift.num_1 : 0
            });
        }
        if (cfgActPaymentFirstRechargeGift.reward_2 != 0)
        {
            drop.item.Add(new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = cfgActPaymentFirstRechargeGift.reward_2,
                num = cfgActPaymentFirstRechargeGift.num_2 >= 0 ? cfgActPaymentFirstRechargeGift.num_2 : 0
            });
        }
        if (cfgActPaymentFirstRechargeGift.reward_3 != 0)
        {
            drop.item.Add(new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = cfgActPaymentFirstRechargeGift.reward_3,
                num = cfgActPaymentFirstRechargeGift.num_3 >= 0 ? cfgActPaymentFirstRechargeGift.num_3 : 0
            });
        }
        if (cfgActPaymentFirstRechargeGift.reward_4 != 0)
        {
            drop.item.Add(new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = cfgActPaymentFirstRechargeGift.reward_4,
                num = cfgActPaymentFirstRechargeGift.num_4 >= 0 ? cfgActPaymentFirstRechargeGift.num_4 : 0
            });
        }
        if (cfgActPaymentFirstRechargeGift.reward_5 != 0)
        {
            drop.item.Add(new ItemDrop()
            {
                type = (int)CommonReward.Drop_Type.Drop_Item,
                itemId = cfgActPaymentFirstRechargeGift.reward_5,
                num = cfgActPaymentFirstRechargeGift.num_5 >= 0 ? cfgActPaymentFirstRechargeGift.num_5 : 0
            });
        }
        if (cfgActPaymentFirstRechargeGift.gold != 0)
        {
            drop.gold = cfgActPaymentFirstRechargeGift.gold;
        }
        if (cfgActPaymentFirstRechargeGift.diamond != 0)
        {
            drop.diamond = cfgActPaymentFirstRechargeGift.diamond;
        }
        Singleton<SceneMgr>.Instance.CreateCommandPanel(drop);
    }

    /// <summary>
    /// Only the NoTouch branch changes isEnabled and the color. Recharge and Get change only the
    /// two labels.
    /// </summary>
    private void ShowBtnState()
    {
        if (btnState == BtnState.BtnStateRecharge)
        {
            btnName_C.text = GameTools.GetErrCodeText(2010);
            btnName_E.text = "Recharge";
        }
        else if (btnState == BtnState.BtnStateGet)
        {
            btnName_C.text = GameTools.GetErrCodeText(2008);
            btnName_E.text = "Receive";
        }
        else if (btnState == BtnState.BtnStateNoTouch)
        {
            btnName_C.text = GameTools.GetErrCodeText(2008);
            btnName_E.text = "Receive";
            btn.isEnabled = false;
            btn.defaultColor = Color.gray;
        }
    }

    /// <summary>
    /// In the Get state, the claim result arrives later in OnResponseActPaymentFirstRechargeGift,
    /// which moves the state to NoTouch.
    /// </summary>
    public void OnClickBtnBuy(GameObject go)
    {
        if (btnState == BtnState.BtnStateRecharge)
        {
            GameTools.OpenPanelID(PANEL_ID.MainScene_VIPPanel);
        }
        else if (btnState == BtnState.BtnStateGet)
        {
            GGameMsgProcess.GetInstance().SendGetActPaymentFirstRechargeGift();
        }
        else if (btnState == BtnState.BtnStateNoTouch)
        {
            // A click on an already claimed gift only applies the disabled look again.
            btnName_C.text = GameTools.GetErrCodeText(2008);
            btnName_E.text = "Receive";
            btn.isEnabled = false;
            btn.defaultColor = Color.gray;
        }
    }

}
