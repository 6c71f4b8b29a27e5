/*
 * Shows a group-buy activity that is driven by static config. Awake hides all state-dependent
 * widgets. Start fills the price labels for the five tiers from config ids 1 to 5. Tier 5 also
 * supplies the maximum buy count and the reward item, whose name, stat text and icon are then
 * shown. UpdateBuyedGroupItem and UpdateNoBuyGroupItem switch between the bought and not-bought
 * layouts. Both methods read the shared fields nCurBuyedNum and nMyBuyedPrice. SetStartTime shows
 * the date range and the description from activity config 6.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class LimitedTimeGroupBuyPanel : MonoBehaviour
{
    /// <summary>
    /// Number of price tiers. They are read as config ids 1 to nRegion, so arrLabPrice needs at
    /// least this many labels.
    /// </summary>
    private const int nRegion = 5;

    //价格
    public UILabel[] arrLabPrice;
    //开始时间
    public UILabel labStartTime;
    //当前次数
    public UILabel labCurBuyNum;
    //最大次数
    public UILabel labMaxBuyNum;
    //已购买次数
    public UILabel labIsBuy;
    //道具名称
    public UILabel labItemName;
    //道具描述
    public UILabel labItemdesc;
    //退还钻石描述
    public UILabel labRetrundesc;
    //已支持的钻石
    public UILabel labPrice;
    //退还钻石
    public UILabel labRetrunPrice;

    public UnityEngine.GameObject goIsBuy;
    public UnityEngine.GameObject goBuy;

    //当前的价格
    public UILabel labCurBuyPrice;
    public UISlider slider;
    //描述
    public UILabel desc;

    /// <summary>
    /// Group-wide purchase count, used to look up which price tier is current.
    /// </summary>
    private int nCurBuyedNum;
    /// <summary>
    /// Diamonds this player has paid, used to compute the refund.
    /// </summary>
    private int nMyBuyedPrice;

    void Awake()
    {
        // Bought, buy and refund widgets all start hidden. One of the two Update methods later
        // picks which ones to show.
        labIsBuy.gameObject.SetActive(false);
        goIsBuy.SetActive(false);
        goBuy.SetActive(false);
        labRetrundesc.gameObject.SetActive(false);
        SendActBuyMessage();
    }

    // Use this for initialization
    void Start()
    {
        int nRealIndex = 0;
        // i is the 1-based config id and nRealIndex is the 0-based label index. Id 1 fills
        // arrLabPrice[0], and so on up to id 5.
        for (int i = 1; i <= nRegion; i++)
        {
            CommonReward cm = NGUITools.ParseReward(Singleton<StaticDataPool>.Instance.staticActTimeGroupBuyPool.GetStaticDataVo(i).cost, int.MaxValue);
            // Only the diamond part of each tier's cost is displayed.
            arrLabPrice[nRealIndex].text = cm.diamond.ToString();
            nRealIndex++;
        }

        // The max buy count comes from the last tier, id 5.
        labMaxBuyNum.text = Singleton<StaticDataPool>.Instance.staticActTimeGroupBuyPool.GetStaticDataVo(5).num.ToString();

        CommonReward crItem = NGUITools.ParseReward(Singleton<StaticDataPool>.Instance.staticActTimeGroupBuyPool.GetStaticDataVo(5).outcome, int.MaxValue);
        // Only the first reward item is shown. When the reward has no items, the name, description
        // and icon keep their prefab contents.
        if (crItem.item.Count > 0)
        {
            ConfigItemVo civ = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(crItem.item[0].itemId);
            labItemName.text = civ.name;

            string szItemDesc = string.Empty;

            // Item types up to 6 get a stat breakdown. Any other type shows text built from
            // civ.desc.
            if(civ.type <= 6)
            {
                string szItemDescBase = string.Empty;
                if (civ.hp > 0)
                {
                    // Each nonzero stat adds its own line. At a positive level a bonus of level
                    // times per-level growth is appended, so level 3 with hp_up_lv 10 shows +30.
                    // At level 0 or below only a newline follows.
                    szItemDescBase += GameTools.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2086, new string[]{civ.hp.ToString()}), civ.level <= 0 ? "\n" : "  [00ff18]+" + civ.level * civ.hp_up_lv + "[-]\n" });
                }

                if (civ.atk > 0)
                {
                    szItemDescBase += GameTools.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2087, new string[]{civ.atk.ToString()}), civ.level <= 0 ? "\n" : "  [00ff18]+" + civ.level * civ.atk_up_lv + "[-]\n" });
                }

                if (civ.def > 0)
                {
                    szItemDescBase += GameTools.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2088, new string[]{civ.def.ToString()}), civ.level <= 0 ? "\n" : "   [00ff18]+" + civ.level * civ.def_up_lv + "[-]\n" });
                }

                if (civ.light_resist > 0)
                {
                    szItemDescBase += GameTools.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2089, new string[]{civ.light_resist.ToString()}), civ.level <= 0 ? "\n" : "   [00ff18]+" + civ.level * civ.light_resist_up_lv + "[-]\n" });
                }

                if (civ.skill_id != 0)
                {
                    cfg_skill_value csv = Singleton<StaticDataPool>.Instance.configSkillPoolV2._datapoolv2[civ.skill_id];
                    // The skill description is appended after the stat lines with no extra
                    // separator.
                    szItemDescBase += csv.skillDescription;
                }

                szItemDesc = szItemDescBase;
            }

            else
            {
                szItemDesc = GameTools.GetErrCodeText(8090, new string[] { civ.desc.ToString() });
            }

            labItemdesc.text = szItemDesc;

            //DropItemGridTiny
            BoxItemGrid bigItem = transform.Find("zhuanpang/item/DropItemGridTiny").GetComponent<BoxItemGrid>();
            // The icon is built as an ItemDrop of type 0 with only the item id set.
            object[] objItem = new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = civ.id } };
            bigItem.InitModel(objItem);
        }
    }

    void SendActBuyMessage()
    {
        
    }

    void OnDisable()
    {


    }
    void OnEnable()
    {

    }
                 
    //购买成功的回调
    private void OnResponseGetGroupBuy(object arg)
    {

    }

    //领取合买奖励
    public void OnGetGroupBuyReward(object arg)
    {
        
    }

    private void UpdateBuyedGroupItem()
    {
        labIsBuy.gameObject.SetActive(true);
        goIsBuy.SetActive(true);
        goBuy.SetActive(false);

        labRetrundesc.gameObject.SetActive(false);
        labPrice.text = nMyBuyedPrice.ToString();

        // The current tier is found from the group-wide purchase count.
        int nCurIndex = Singleton<StaticDataPool>.Instance.staticActTimeGroupBuyPool.GetStaticIdFromNumVo(nCurBuyedNum);
        CommonReward crCurBuyPrice = NGUITools.ParseReward(Singleton<StaticDataPool>.Instance.staticActTimeGroupBuyPool.GetStaticDataVo(nCurIndex).cost, int.MaxValue);
        // The refund is what the player paid minus the current tier's price. For example, paying
        // 500 when the tier now costs 300 shows 200.
        int nRetrunMoney = nMyBuyedPrice - crCurBuyPrice.diamond;
        labRetrunPrice.text = nRetrunMoney.ToString();
    }

    private void UpdateNoBuyGroupItem()
    {
        labRetrundesc.gameObject.SetActive(true);
        goBuy.SetActive(true);

        int nCurIndex = Singleton<StaticDataPool>.Instance.staticActTimeGroupBuyPool.GetStaticIdFromNumVo(nCurBuyedNum);
        CommonReward crCurBuyPrice = NGUITools.ParseReward(Singleton<StaticDataPool>.Instance.staticActTimeGroupBuyPool.GetStaticDataVo(nCurIndex).cost, int.MaxValue);
        // A player who has not bought sees the price of the tier that matches the current
        // group-wide count.
        labCurBuyPrice.text = crCurBuyPrice.diamond.ToString();
    }

    //设置开始时间
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime start = new MyDateTime(startTime);
        MyDateTime end = new MyDateTime(endAt);

        string strTime = "[00ff2a]" + start.time.Year + "."+ start.time.Month + "." + start.time.Day + "-"+ end.time.Year + "."+ end.time.Month + "." + end.time.Day + "[-]";
        labStartTime.text = strTime;
        // The description is always taken from activity config 6, whatever the date arguments are.
        StaticActivityVo sav = Singleton<StaticDataPool>.Instance.staticActivityPool.GetStaticDataVo(6);
        desc.text = sav.desc;
    }

    //领取合买条目
    public void OnCheckGroupBuy()
    {
    }
}
