/*
 * Draw panel for three kinds of draw (gold, diamond and equip), each with a one-draw and a
 * ten-draw button. onGetManu takes the server's draw data and optional activity units, sets the
 * ten-draw prices, and then for each unit chooses price labels and icons from how many draw
 * tickets the player holds, from free-draw state and from the countdowns and tip labels.
 * OnResponseBuild repaints with the last stored draw data, so onGetManu must have run first. The
 * countdown callbacks switch the one-draw button to its free display. BtnClick checks tickets,
 * free state and currency, then sends a CManuPacket and records the purchase on JianZaoPanel, or
 * opens a confirm panel to buy currency.
 */
using CyraNia;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class SlotMachinePanel : MonoBehaviour {
    /// <summary>
    /// These values match the manuId of each server unit and the ids that BtnClick sends: 1 for the
    /// common draw, 2 for the advanced draw, 3 for the equip draw. The same numbers key
    /// GetConfigManuVo for costs.
    /// </summary>
    public enum ManuType
    {
        ManuNone = 0,
        ManuGold = 1,
        ManuDiamond = 2,
        ManuEquip = 3
    }

    public UILabel txtCommonOnePrice;//玩家拥有金砖
    public GameObject goCommonOnePic;//普通招募一次素材池
    public UILabel txtCommonTenPrice;//玩家拥有金砖
    public GameObject btnCommonBuyOne;//普通购买一次
    public GameObject btnCommonBuyTen;//普通购买十次
    public TimeWarch commonTimeWarch;//免费展示

    public UILabel txtAdvanceOnePrice;//玩家拥有钻石
    public GameObject goAdvanceOnePic;//高级招募一次素材池
    public UILabel txtAdvanceTenPrice;//玩家拥有钻石
    public UILabel oneTipsLab;
    public UILabel tenTipsLab;

    public GameObject eventTipsOne;
    public GameObject eventTipsTwo;

    public GameObject btnAdvanceBuyOne;//高级购买一次
    public GameObject btnAdvanceBuyTen;//高级购买十次
    public GameObject btnReward;//福利
    public TimeWarch advanceTimeWarch;//高级招募免费倒计时

    public BoxItemGrid[] cells;// 0为空置， 1-10位武将 

    public UILabel txtVipPrice;//玩家拥有钻石
    public GameObject btnVip;

    /// <summary>
    /// Stored by onGetManu so OnResponseBuild can repaint with activity prices without new draw
    /// data.
    /// </summary>
    GetManuResponse muData;//获得的招募数据
    /// <summary>
    /// Written by onGetManu and CommonEndTimeCallBack. BtnClick lets a free common draw through
    /// only if freeNum is also above 0, so true here does not mean a free draw is available.
    /// </summary>
    bool commonFree;//普通是否免费
    bool advanceFree;//高级是否免费

    ManuUnit commonManu;//普通型数据
    ManuUnit advanceManu;//高级型数据
    public GameObject OneCommonHong;
    public GameObject OneAdvanceHong;

    /// <summary>
    /// A tip appears when singleNum + 1 or tenNum + 1 equals an entry. Example: singleNum 0 gives
    /// 1, which matches and shows the one-draw tip; tenNum 0 or 1 gives 1 or 2 and switches the
    /// ten-draw tip text.
    /// </summary>
    static readonly int[] singleNums = {1};
    static readonly int[] tenNums = {1, 2};
    public UI2DSprite oneGoldSprite;
    public UI2DSprite tenGoldSprite;
    public UI2DSprite oneDiamondSprite;
    public UI2DSprite tenDiamondSprite;

    public UILabel labEquipOnePrice; 
    public UI2DSprite sprEquipOneDiamond; 
    public UI2DSprite sprEquipTenDiamond; 
    public UILabel labEquipTenPrice; 
    public GameObject btnEquipBuyOne; 
    public GameObject btnEquipBuyTen; 
    public TimeWarch equipTimeWarch;
    private bool equipFree;
    private ManuUnit equipManu;

    public GameObject OneEquipHong;
    public UILabel labEquipOneTips;
    public UILabel labEquipTenTips;

    // Use this for initialization
    void Start ()
    {
        UIEventListener.Get(btnCommonBuyOne).onClick = BtnClick;
        UIEventListener.Get(btnCommonBuyTen).onClick = BtnClick;
        UIEventListener.Get(btnAdvanceBuyOne).onClick = BtnClick;
        UIEventListener.Get(btnAdvanceBuyTen).onClick = BtnClick;
        UIEventListener.Get(btnEquipBuyOne).onClick = BtnClick;
        UIEventListener.Get(btnEquipBuyTen).onClick = BtnClick;
        UIEventListener.Get(btnVip).onClick = BtnClick;
        UIEventListener.Get(btnReward).onClick = BtnClick;
    }

    public GameObject ActGoldTenTips;
    public GameObject ActSoulTenTips;
    public GameObject ActEquipTenTips;
    public UILabel actSoulLabel;
    public UI2DSprite actSoulIcon;
    public GameObject actSoulRoot;

    // 通知建造活动
    public void OnResponseBuild(ActBuildUnit goldUnit, ActBuildUnit soulUnit, ActBuildUnit equipUnit, ActBuildUnit soulRateUnit)
    {
        // Nothing is repainted when all four units are null. Otherwise muData from the last
        // onGetManu call is reused, so that call must come first.
        if (goldUnit != null || soulUnit != null || equipUnit != null || soulRateUnit != null)
        {
            onGetManu(muData, goldUnit, soulUnit, equipUnit, soulRateUnit);
        }
    }

    public void onGetManu(GetManuResponse vo, ActBuildUnit goldUnit = null, ActBuildUnit soulUnit = null, ActBuildUnit equipUnit = null, ActBuildUnit soulRateUnit = null)
    {
        // A soul-rate activity shows the name of the hero config entry whose id equals soul_id,
        // along with its icon; without one, the whole group is hidden.
        if (soulRateUnit != null)
        {
            actSoulRoot.SetActive(true);
            var find = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t =>
            {
                return t.id == soulRateUnit.soul_id;
            });
            actSoulLabel.text = find.name;
            GameTools.ShowSoulQIcon(actSoulIcon, soulRateUnit.soul_id);
        }
        else
        {
            actSoulRoot.SetActive(false);
        }
        // Single-draw prices per kind: config 1 cost labels the common draw, config 2 the advanced
        // draw and config 3 the equip draw. Each is shown when no tickets are held.
        int goldOnceCost = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).cost;
        int goldCost = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).cost;
        int diamondCost = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).cost;

        // Each ten-draw price takes the activity value if its unit is present, otherwise the
        // config ten_cost. BtnClick reads these fields later. Example: goldUnit.value 900 makes
        // the label read 900, and a common ten-draw then needs at least 900 gold unless 10 tickets
        // are held.
        if (goldUnit != null)
        {
            gold10 = goldUnit.value;
        }
        else
        {
            gold10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).ten_cost;
        }

        if (soulUnit != null)
        {
            soulDiamond10 = soulUnit.value;
        }
        else
        {
            soulDiamond10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).ten_cost;
        }

        if (equipUnit != null)
        {
            equipDiamond10 = equipUnit.value;
        }
        else
        {
            equipDiamond10 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).ten_cost;
        }

        muData = vo;
        // Units are handled by manuId; an id outside the enum cases matches no case and changes
        // nothing.
        for (int i = 0; i < muData.unit.Count; i++)
        {
            ManuUnit mu = muData.unit[i];
            switch ((ManuType)mu.manuId)
            {
                case ManuType.ManuGold:
                    // The ticket's item id comes from the GOLD_BUILD_JUAN constant; the count is 0
                    // when the package has no such item.
                    CfgConstVo cacheVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GOLD_BUILD_JUAN);
                    CacheItem cacheItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheVo.value);
                    int cacheNum = 0;
                    if (cacheItem != null)
                    {
                        cacheNum = cacheItem.num;
                    }

                    Sprite goldSprite = GameTools.LoadAssetIconByType("Icon/item/24301", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                    Sprite diamondSprite = GameTools.LoadAssetIconByType("Icon/money/gold", CyraNia.Resource.ResourceCommon.MainDirectType.IconMoney);
                    // Three tiers. With 10 or more tickets, both buttons show tickets over cost
                    // with the ticket icon, e.g. 12 gives "12/1" and "12/10". With 1 to 9, the
                    // one-draw uses a ticket and the ten-draw shows gold10 with the currency icon.
                    // With 0, both show currency prices. The activity tip is set only in the lower
                    // two tiers.
                    if (cacheNum >= 10)
                    {
                        txtCommonOnePrice.text = cacheNum + "/1";
                        txtCommonTenPrice.text = cacheNum + "/10";
                        oneGoldSprite.sprite2D = goldSprite;
                        tenGoldSprite.sprite2D = goldSprite;
                    }
                    else if (cacheNum >= 1)
                    {
                        txtCommonOnePrice.text = cacheNum + "/1";
                        if (goldUnit != null)
                        {
                            ActGoldTenTips.SetActive(true);
                            ActGoldTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, goldUnit.view_value);
                        }
                        else
                        {
                            ActGoldTenTips.SetActive(false);
                        }
                        txtCommonTenPrice.text = gold10.ToString();
                        oneGoldSprite.sprite2D = goldSprite;
                        tenGoldSprite.sprite2D = diamondSprite;
                    }
                    else
                    {
                        txtCommonOnePrice.text = goldOnceCost + string.Empty;
                        if (goldUnit != null)
                        {
                            ActGoldTenTips.SetActive(true);
                            ActGoldTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, goldUnit.view_value);
                        }
                        else
                        {
                            ActGoldTenTips.SetActive(false);
                        }
                        txtCommonTenPrice.text = gold10.ToString();
                        oneGoldSprite.sprite2D = diamondSprite;
                        tenGoldSprite.sprite2D = diamondSprite;
                    }

                    commonManu = mu;
                    // Text 8109 is formatted with the remaining free count.
                    commonTimeWarch.txt_time.text = GameTools.GetErrCodeText(8109, commonManu.freeNum.ToString());
                    OneCommonHong.SetActive(false);
                    // With free draws left, commonFree starts false and the countdown runs. A
                    // countdown already at 0 or below calls the callback at once, which marks the
                    // draw free and shows the free text.
                    if (mu.freeNum > 0)
                    {
                        commonFree = false;

                        goCommonOnePic.SetActive(true);
                        if (mu.freeTm <= 0)
                        {
                            CommonEndTimeCallBack();
                        }
                        commonTimeWarch.SetIntervalTime(mu.freeTm, CommonEndTimeCallBack, string.Empty, GameTools.GetErrCodeText(8177), false, false);
                    }
                    else
                    {
                        // With no free draws, commonFree is set true, but the callback takes its
                        // no-free branch and only shows goCommonOnePic.
                        commonFree = true;
                        CommonEndTimeCallBack();
                    }
                    break;
                case ManuType.ManuDiamond:
                    CfgConstVo cacheDiamondVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.DIAMOND_BUILD_JUAN);
                    CacheItem cacheDiamondItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheDiamondVo.value);
                    int cacheDiamondNum =0;
                    if (cacheDiamondItem != null)
                    {
                        cacheDiamondNum = cacheDiamondItem.num;
                    }

                    Sprite soulSprite = GameTools.LoadAssetIconByType("Icon/item/24401", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                    Sprite diamondSprite2 = GameTools.LoadAssetIconByType("Icon/money/diamond", CyraNia.Resource.ResourceCommon.MainDirectType.IconMoney);
                    // Same three ticket tiers as the gold draw, using the DIAMOND_BUILD_JUAN
                    // ticket, soulDiamond10 and the config 2 single cost.
                    if (cacheDiamondNum >= 10)
                    {
                        txtAdvanceOnePrice.text = cacheDiamondNum + "/1";
                        txtAdvanceTenPrice.text = cacheDiamondNum + "/10";
                        oneDiamondSprite.sprite2D = soulSprite;
                        tenDiamondSprite.sprite2D = soulSprite;
                    }
                    else if (cacheDiamondNum >= 1)
                    {
                        txtAdvanceOnePrice.text = cacheDiamondNum + "/1";
                        if (soulUnit != null)
                        {
                            ActSoulTenTips.SetActive(true);
                            ActSoulTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, soulUnit.view_value);
                        }
                        else
                        {
                            ActSoulTenTips.SetActive(false);
                        }
                        txtAdvanceTenPrice.text = soulDiamond10.ToString();
                        oneDiamondSprite.sprite2D = soulSprite;
                        tenDiamondSprite.sprite2D = diamondSprite2;
                    }
                    else
                    {
                        txtAdvanceOnePrice.text = goldCost + string.Empty;
                        if (soulUnit != null)
                        {
                            ActSoulTenTips.SetActive(true);
                            ActSoulTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, soulUnit.view_value);
                        }
                        else
                        {
                            ActSoulTenTips.SetActive(false);
                        }
                        txtAdvanceTenPrice.text = soulDiamond10.ToString();
                        oneDiamondSprite.sprite2D = diamondSprite2;
                        tenDiamondSprite.sprite2D = diamondSprite2;
                    }

                    advanceManu = mu;
                    // A positive freeTm means the countdown is still running and the draw is not
                    // free; otherwise the draw is free now and the callback replaces the price
                    // text.
                    if (mu.freeTm > 0)
                    {
                        OneAdvanceHong.SetActive(false);
                        advanceFree = false;
                        advanceTimeWarch.SetIntervalTime(mu.freeTm, AdvanceEndTimeCallBack, string.Empty, GameTools.GetErrCodeText(8177), false, false);
                    }
                    else
                    {
                        advanceTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
                        OneAdvanceHong.SetActive(true);
                        advanceFree = true;
                        AdvanceEndTimeCallBack();
                    }
                    // Both tips are reset on every repaint and then turned back on by the loops
                    // below.
                    oneTipsLab.gameObject.SetActive(false);
                    tenTipsLab.text = GameTools.GetErrCodeText(2111);
                    // eventTipsOne is hidden once one single draw is recorded, and eventTipsTwo
                    // once two ten-draws are recorded.
                    if (mu.singleNum >= 1)
                    {
                        eventTipsOne.SetActive(false);
                    }
                    else
                    {
                        eventTipsOne.SetActive(true);
                    }

                    if (mu.tenNum >= 2)
                    {
                        eventTipsTwo.SetActive(false);
                    }
                    else
                    {
                        eventTipsTwo.SetActive(true);
                    }

                    for (int j = 0; j < singleNums.Length; j++)
                    {
                        if (mu.singleNum + 1 == singleNums[j])
                        {
                            oneTipsLab.gameObject.SetActive(true);
                            break;
                        }
                    }

                    for (int j = 0; j < tenNums.Length; j++)
                    {
                        if (mu.tenNum + 1 == tenNums[j])
                        {
                            tenTipsLab.text = GameTools.GetErrCodeText(2110);
                            break;
                        }
                    }
                    break;
                case ManuType.ManuEquip:
                    CfgConstVo cacheEquipVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_BUILD_JUAN);
                    CacheItem cacheEquipItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheEquipVo.value);
                    int cacheEquipNum = 0;
                    if (cacheEquipItem != null)
                    {
                        cacheEquipNum = cacheEquipItem.num;
                    }

                    Sprite itemEquipSprite = GameTools.LoadAssetIconByType("Icon/item/24402", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                    Sprite diamondEquipSprite = GameTools.LoadAssetIconByType("Icon/money/diamond", CyraNia.Resource.ResourceCommon.MainDirectType.IconMoney);
                    // Same three ticket tiers again, using the EQUIP_BUILD_JUAN ticket,
                    // equipDiamond10 and the config 3 single cost.
                    if (cacheEquipNum >= 10)
                    {
                        labEquipOnePrice.text = cacheEquipNum + "/1";
                        labEquipTenPrice.text = cacheEquipNum + "/10";
                        sprEquipOneDiamond.sprite2D = itemEquipSprite;
                        sprEquipTenDiamond.sprite2D = itemEquipSprite;
                    }
                    else if (cacheEquipNum >= 1)
                    {
                        labEquipOnePrice.text = cacheEquipNum + "/1";
                        if (equipUnit != null)
                        {
                            ActEquipTenTips.SetActive(true);
                            ActEquipTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, equipUnit.view_value);
                        }
                        else
                        {
                            ActEquipTenTips.SetActive(false);
                        }
                        labEquipTenPrice.text = equipDiamond10.ToString();
                        sprEquipOneDiamond.sprite2D = itemEquipSprite;
                        sprEquipTenDiamond.sprite2D = diamondEquipSprite;
                    }
                    else
                    {
                        labEquipOnePrice.text = diamondCost + string.Empty;
                        if (equipUnit != null)
                        {
                            ActEquipTenTips.SetActive(true);
                            ActEquipTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, equipUnit.view_value);
                        }
                        else
                        {
                            ActEquipTenTips.SetActive(false);
                        }
                        labEquipTenPrice.text = equipDiamond10.ToString();
                        sprEquipOneDiamond.sprite2D = diamondEquipSprite;
                        sprEquipTenDiamond.sprite2D = diamondEquipSprite;
                    }

                    equipManu = mu;
                    if (mu.freeTm > 0)
                    {
                        OneEquipHong.SetActive(false);
                        equipFree = false;
                        equipTimeWarch.SetIntervalTime(mu.freeTm, EquipEndTimeCallBack, string.Empty, GameTools.GetErrCodeText(8177), false, false);
                    }
                    else
                    {
                        equipTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
                        OneEquipHong.SetActive(true);
                        equipFree = true;
                        EquipEndTimeCallBack();
                    }
                    labEquipOneTips.gameObject.SetActive(false);
                    labEquipTenTips.text = GameTools.GetErrCodeText(3209);
                    // This branch also writes eventTipsTwo, here from singleNum. Units are handled
                    // in list order, so whichever of the diamond and equip units comes later
                    // decides that object's state.
                    if (mu.singleNum >= 1)
                    {
                        eventTipsTwo.SetActive(false);
                    }
                    else
                    {
                        eventTipsTwo.SetActive(true);
                    }

                    for (int j = 0; j < singleNums.Length; j++)
                    {
                        if (mu.singleNum + 1 == singleNums[j])
                        {
                            labEquipOneTips.gameObject.SetActive(true);
                            break;
                        }
                    }

                    for (int j = 0; j < tenNums.Length; j++)
                    {
                        if (mu.tenNum + 1 == tenNums[j])
                        {
                            labEquipTenTips.text = GameTools.GetErrCodeText(3208);
                            break;
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Reads commonManu, so onGetManu must assign it before the first call. The callback runs after
    /// the price text is set in onGetManu and overwrites it when a free draw remains.
    /// </summary>
    void CommonEndTimeCallBack()
    {
        commonTimeWarch.txt_time.text = GameTools.GetErrCodeText(8109, commonManu.freeNum.ToString());
        OneCommonHong.SetActive(false);
        if (commonManu.freeNum > 0)
        {
            goCommonOnePic.SetActive(false);
            commonFree = true;
            txtCommonOnePrice.text = GameTools.GetErrCodeText(8111);
            OneCommonHong.SetActive(true);
        }
        else
        {
            goCommonOnePic.SetActive(true);
        }
    }

    /// <summary>
    /// Marks the advanced one-draw free with no further checks. It replaces the price text written
    /// earlier in onGetManu and hides goAdvanceOnePic.
    /// </summary>
    void AdvanceEndTimeCallBack()
    {
        advanceTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
        OneAdvanceHong.SetActive(false);
        advanceFree = true;
        goAdvanceOnePic.SetActive(false);
        txtAdvanceOnePrice.text = GameTools.GetErrCodeText(8111);
        OneAdvanceHong.SetActive(true);
    }
    private int gold10;
    private int soulDiamond10;
    private int equipDiamond10;

    void BtnClick(GameObject goObj)
    {
        // Dispatch depends on the clicked GameObject's name, so each button object must carry the
        // exact name used in its case.
        switch (goObj.name)
        {
            case "btnCommonBuyOne":
            {
                //检查金砖够不够
                CfgConstVo cacheVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GOLD_BUILD_JUAN);
                CacheItem cacheItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheVo.value);
                // The common one-draw is blocked only when all three hold: no ticket, gold below
                // the config 1 cost, and no usable free draw. Example: 0 tickets, gold 500, cost
                // 1000, commonFree true and freeNum 2 means a free draw is usable, so the packet
                // is sent.
                if ((cacheItem == null || cacheItem.num < 1) && (Singleton<DataPool>.Instance.roleInfo.gold <
                     Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).cost && (!commonFree || commonManu.freeNum <= 0)))
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
                    break;
                }

                CManuPacket packet = new CManuPacket();
                packet.data.manuId = 1;
                packet.data.num = 1;
                GameMain.Instance.Send(packet);
                JianZaoPanel.instance.buyType = 1;
                JianZaoPanel.instance.buyTimes = 1;
            }
                break;

            case "btnCommonBuyTen":
            {
                CfgConstVo cacheVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GOLD_BUILD_JUAN);
                CacheItem cacheItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheVo.value);
                // The ten-draw ignores free state: it needs 10 tickets or gold of at least gold10.
                if ((cacheItem == null || cacheItem.num < 10) && Singleton<DataPool>.Instance.roleInfo.gold <gold10)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
                    break;
                }

                CManuPacket packet = new CManuPacket();
                packet.data.manuId = 1;
                packet.data.num = 10;
                GameMain.Instance.Send(packet);
                JianZaoPanel.instance.buyType = 1;
                JianZaoPanel.instance.buyTimes = 10;
            }
                break;
            case "btnAdvanceBuyOne":
            {
                CfgConstVo cacheVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.DIAMOND_BUILD_JUAN);
                CacheItem cacheItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheVo.value);
                int cacheNum = 0;
                if (cacheItem != null)
                {
                    cacheNum = cacheItem.num;
                }
                // A ticket is used first. Without one, the draw is blocked only if diamonds are
                // below the config 2 cost and the draw is not free and its countdown is still
                // running; being free or affording the cost sends it.
                if (cacheNum >= 1)
                {
                    CManuPacket packet = new CManuPacket();
                    packet.data.manuId = 2;
                    packet.data.num = 1;
                    GameMain.Instance.Send(packet);
                    JianZaoPanel.instance.buyType = 2;
                    JianZaoPanel.instance.buyTimes = 1;
                }
                else if (Singleton<DataPool>.Instance.roleInfo.diamond <
                         Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).cost && !advanceFree && advanceManu.freeTm > 0)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
                    break;
                }
                else
                {
                    CManuPacket packet = new CManuPacket();
                    packet.data.manuId = 2;
                    packet.data.num = 1;
                    GameMain.Instance.Send(packet);
                    JianZaoPanel.instance.buyType = 2;
                    JianZaoPanel.instance.buyTimes = 1;
                }

                break;
            }
            case "btnAdvanceBuyTen":
            {
                CfgConstVo cacheVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.DIAMOND_BUILD_JUAN);
                CacheItem cacheItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheVo.value);
                int cacheNum = 0;
                if (cacheItem != null)
                {
                    cacheNum = cacheItem.num;
                }
                // Needs 10 tickets, or diamonds of at least soulDiamond10; the branches that send
                // the draw build the same packet.
                if (cacheNum >= 10)
                {
                    CManuPacket packet = new CManuPacket();
                    packet.data.manuId = 2;
                    packet.data.num = 10;
                    GameMain.Instance.Send(packet);
                    JianZaoPanel.instance.buyType = 2;
                    JianZaoPanel.instance.buyTimes = 10;
                }
                else if (Singleton<DataPool>.Instance.roleInfo.diamond < soulDiamond10)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
                    break;
                }
                else
                {
                    CManuPacket packet = new CManuPacket();
                    packet.data.manuId = 2;
                    packet.data.num = 10;
                    GameMain.Instance.Send(packet);
                    JianZaoPanel.instance.buyType = 2;
                    JianZaoPanel.instance.buyTimes = 10;
                }

                break;
            }
            case "rewardShowBtn":
            {
                //奖池
                GameTools.OpenPanelID(PANEL_ID.MainScene_JianZaoRewardPanel);
            }
                break;
            case "btnEquipBuyOne":
            {
                CfgConstVo cacheVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_BUILD_JUAN);
                CacheItem cacheItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheVo.value);
                int cacheNum = 0;
                if (cacheItem != null)
                {
                    cacheNum = cacheItem.num;
                }
                // Same rule as the advanced one-draw, using the equip ticket, the config 3 cost,
                // equipFree and equipManu.freeTm.
                if (cacheNum >= 1)
                {
                    SendManu(3, 1, 3, 1);
                }
                else if (Singleton<DataPool>.Instance.roleInfo.diamond <
                         Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).cost && !equipFree && equipManu.freeTm > 0)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
                    break;
                }
                else
                {
                    SendManu(3, 1, 3, 1);
                }

                break;
            }
            case "btnEquipBuyTen":
            {
                CfgConstVo cacheVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_BUILD_JUAN);
                CacheItem cacheItem = GameMain.Instance.dataPool.packageModel.GetItemByItemId(cacheVo.value);
                int cacheNum = 0;
                if (cacheItem != null)
                {
                    cacheNum = cacheItem.num;
                }
                // Needs 10 equip tickets, or diamonds of at least equipDiamond10.
                if (cacheNum >= 10)
                {
                    SendManu(3, 10, 3, 10);
                }
                else if (Singleton<DataPool>.Instance.roleInfo.diamond < equipDiamond10)
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
                    break;
                }
                else
                {
                    SendManu(3, 10, 3, 10);
                }

                break;
            }
        }
    }

    /// <summary>
    /// Sends the draw request and stores the type and count on JianZaoPanel.instance. The common
    /// and advanced cases inline the same steps.
    /// </summary>
    private void SendManu(int manuId, int num, int buyType, int buyTimes)
    {
        CManuPacket packet = new CManuPacket();
        packet.data.manuId = manuId;
        packet.data.num = num;
        GameMain.Instance.Send(packet);
        JianZaoPanel.instance.buyType = buyType;
        JianZaoPanel.instance.buyTimes = buyTimes;
    }
    /// <summary>
    /// Marks the equip one-draw free. Unlike the advanced callback, it hides the equip single-price
    /// sprite instead of a picture object, then replaces the price text.
    /// </summary>
    void EquipEndTimeCallBack()
    {
        equipTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
        OneEquipHong.SetActive(false);
        equipFree = true;
        sprEquipOneDiamond.gameObject.SetActive(false);
        labEquipOnePrice.text = GameTools.GetErrCodeText(8111);
        OneEquipHong.SetActive(true);
    }
}
