/*
 * Base view for one shop entry. InitModel takes a StoreVo, and ShowView fills in the name, price,
 * item grid, buy button and sold-out sign from it. Each subclass supplies the purchase logic, and
 * Start wires the buy button's click to it. An item grid is spawned on every enable and destroyed
 * on every disable, so ShowView needs the object to be enabled before InitModel is called.
 */
using UnityEngine;
using JNDebugger;
using com.torlebex.xxjn.proto;

public abstract class BaseShopItem : DragItemPanel
{
    public UILabel itemName;
    public UILabel itemPrice;
    public BoxItemGrid itemGrid { get; set; }
    public SetButtonAtate buyBtn;
    public GameObject cangJinKongSign;
    public StoreVo storeVo;

    void OnEnable()
    {
        itemGrid = NGUITools.SpawnItemGrid(gameObject).GetComponent<BoxItemGrid>();
        itemGrid.transform.localPosition = Vector3.up * 30;
    }

    void Start()
    {
        UIEventListener.Get(buyBtn.gameObject).onClick += OnBuyBtnClick;
    }

    void OnDisable()
    {
        NGUITools.Destroy(itemGrid.gameObject);
    }

    public override void InitModel(object curargs)
    {
        object[] args = curargs as object[];
        storeVo = (StoreVo)args[0];
        ShowView();
    }

    public virtual void ShowView()
    {
        itemName.text = storeVo.itemVo.name;
        itemPrice.text = storeVo.price + string.Empty;
        
        // Equipment ids show a count of 0 in the grid, while other items show perNum.
        itemGrid.InitModel(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = storeVo.itemVo.id, num = GameMain.Instance.dataPool.isEquipType(storeVo.itemVo.id) ? 0 : storeVo.perNum } });
        buyBtn.SetState(storeVo.leftNum > 0);
        // Guild entries are clickable only once guildLevel reaches unLockLevel, and black-store
        // entries only once the player's VIP level does. The colliders on the grid and on the
        // button are switched on or off together.
        if (storeVo.type == ShopType.GuildStore)
        {
            if (storeVo.guildLevel >= storeVo.unLockLevel)
            {
                itemGrid.GetComponent<BoxCollider>().enabled = true;
                buyBtn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                itemGrid.GetComponent<BoxCollider>().enabled = false;
                buyBtn.GetComponent<BoxCollider>().enabled = false;
            }
        }
        if (storeVo.type == ShopType.BlakcStore)
        {
            if (GameMain.Instance.dataPool.roleInfo.vipLv >= storeVo.unLockLevel)
            {
                itemGrid.GetComponent<BoxCollider>().enabled = true;
                buyBtn.GetComponent<BoxCollider>().enabled = true;

            }
            else
            {
                itemGrid.GetComponent<BoxCollider>().enabled = false;
                buyBtn.GetComponent<BoxCollider>().enabled = false;
            }
        }
        // The sold-out sign shows when leftNum is zero or negative.
        cangJinKongSign.gameObject.SetActive(storeVo.leftNum <= 0);
    }

    public abstract void OnBuyBtnClick(GameObject btn);
}
