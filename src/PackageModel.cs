/*
 * Holds the bag UI state: which tab is open, the selected entry on each tab, and the items marked
 * for resolving. Items come from the runtime item dictionary and are sorted into tabs by their
 * config item type through getBagTabType. Each tab selection defaults lazily to the first item of
 * its tab when nothing is selected, and each setter passes the old and new values to its change
 * callback. The remaining methods are linear lookups and filters over the same dictionary.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;



public class PackageModel : Singleton<PackageModel>
{

    public Dictionary<long, CacheItem> resolvePack = new Dictionary<long, CacheItem>();

    public int resolveNum = 0;

    public bool isResolve = false;

    public bool isWhiteResolve = false;

    public bool isGreenResolve = false;

    public bool isBlueResolve = false;

    public bool isVioletResolve = false;

    public Callback<CacheItem, CacheItem> resolvePackChangeSignal;


    //背包当前标签
    BagTabType _curBagTabType;
    public Callback<BagTabType, BagTabType> curBagTabTypeChangeSignal;
    /// <summary>
    /// The setter notifies with the previous and new tab even when both are equal. Before Init
    /// runs, the tab is none.
    /// </summary>
    public BagTabType curBagTabType
    {
        get
        {
            return _curBagTabType;
        }
        set
        {
            BagTabType lastBagTabType = _curBagTabType;
            _curBagTabType = value;
            if (null != curBagTabTypeChangeSignal)
            {
                curBagTabTypeChangeSignal(lastBagTabType, _curBagTabType);
            }
        }
    }

    //当前物品标签选择
    CacheItem _itemTabSelect;
    public Callback<CacheItem, CacheItem> itemTabSelectChangeSignal;
    /// <summary>
    /// When nothing is selected, the getter sorts the item tab with GameTools.ItemSortOrder and
    /// takes the first entry. If the tab is empty it stays null, and each read rescans. Assigning
    /// null makes the next read pick the default again.
    /// </summary>
    public CacheItem itemTabSelect
    {
        get
        {
            if (null == _itemTabSelect)
            {
                List<CacheItem> items = groupByTablType(BagTabType.item);
                items.Sort(GameTools.ItemSortOrder);
                _itemTabSelect = (1 > items.Count) ? null : items[0];
            }
            return _itemTabSelect;
        }
        set
        {
            CacheItem temp = _itemTabSelect;
            _itemTabSelect = value;

            if (null != itemTabSelectChangeSignal)
            {
                itemTabSelectChangeSignal(temp, _itemTabSelect);
            }
        }
    }

    //当前装备标签选择
    CacheItem _equipTabSelect;
    public Callback<CacheItem, CacheItem> equipTabSelectChangeSignal;
    /// <summary>
    /// Uses the same lazy default as itemTabSelect, drawn only from unworn equipment, because
    /// groupByTablType skips equips with a nonzero ownerId.
    /// </summary>
    public CacheItem equipTabSelect
    {
        get
        {
            if (null == _equipTabSelect)
            {
                List<CacheItem> items = groupByTablType(BagTabType.equip);
                items.Sort(GameTools.EquipSortOrder);
                _equipTabSelect = (1 > items.Count) ? null : items[0];
            }
            return _equipTabSelect;
        }
        set
        {
            CacheItem temp = _equipTabSelect;
            _equipTabSelect = value;

            if (null != equipTabSelectChangeSignal)
            {
                equipTabSelectChangeSignal(temp, _equipTabSelect);
            }
        }
    }

    public int selectCurExchangeBtnIndex = 1;//当前哪个兑换按钮被选中了


    //碎片当前标签选择
    CacheItem _fragmentSelect;
    public Callback<CacheItem, CacheItem> fragmentSelectChangeSignal;
    public CacheItem fragmentSelect
    {
        get
        {
            if (null == _fragmentSelect)
            {
                List<CacheItem> items = groupByTablType(BagTabType.fragment);
                items.Sort(GameTools.FrgmentSortOrder);
                _fragmentSelect = (1 > items.Count) ? null : items[0];
            }
            return _fragmentSelect;
        }
        set
        {
            CacheItem temp = _fragmentSelect;
            _fragmentSelect = value;

            if (null != fragmentSelectChangeSignal)
            {
                fragmentSelectChangeSignal(temp, _fragmentSelect);
            }
        }
    }

    //图纸当前标签选择
    CacheItem _drawTabSelect;
    public Callback<CacheItem, CacheItem> drawTabSelectChangeSignal;
    /// <summary>
    /// Unlike the item, equip and fragment defaults, this one is not sorted and takes whichever
    /// entry the dictionary enumerates first; strongFossilTabSelect works the same way.
    /// </summary>
    public CacheItem drawTabSelect
    {
        get
        {
            if (null == _drawTabSelect)
            {
                List<CacheItem> items = groupByTablType(BagTabType.drawPic);
                _drawTabSelect = (1 > items.Count) ? null : items[0];
            }
            return _drawTabSelect;
        }
        set
        {
            CacheItem temp = _drawTabSelect;
            _drawTabSelect = value;

            if (null != drawTabSelectChangeSignal)
            {
                drawTabSelectChangeSignal(temp, _drawTabSelect);
            }
        }
    }

    //强化石当前标签选择
    //在武魂界面时的强化石
    public CacheItem strongFossilTabSelectBySoul = null;


    CacheItem _strongFossilTabSelect;
    public Callback<CacheItem, CacheItem> strongFossilTabSelectChangeSignal;
    public CacheItem strongFossilTabSelect
    {
        get
        {
            if (null == _strongFossilTabSelect)
            {
                List<CacheItem> items = groupByTablType(BagTabType.qianghuashi);
                _strongFossilTabSelect = (1 > items.Count) ? null : items[0];
            }
            return _strongFossilTabSelect;
        }
        set
        {
            CacheItem temp = _strongFossilTabSelect;
            _strongFossilTabSelect = value;

            if (null != strongFossilTabSelectChangeSignal)
            {
                strongFossilTabSelectChangeSignal(temp, _strongFossilTabSelect);
            }
        }
    }



    /// <summary>
    /// curBagTabType goes through its setter and so notifies. The four selections are cleared
    /// directly without callbacks, and both QiangHuaShi selections keep their values.
    /// </summary>
    public void Init()
    {
        curBagTabType = BagTabType.item;
        _itemTabSelect = null;
        _equipTabSelect = null;
        _fragmentSelect = null;
        _drawTabSelect = null;
    }

    /// <summary>
    /// Linear scan on the runtime itemId, returning the first match or null; getCacheItemByItemId
    /// compares the config id of each item instead.
    /// </summary>
    public CacheItem GetItemByItemId(long itemId)
    {
        foreach (CacheItem item in GameMain.Instance.dataPool.itemsDic.Values)
        {
            if (item.itemId == itemId)
            {
                return item;
            }
        }
        return null;
    }


    //获取soul所有的物品，标签-类型
    public bool GetSameType_NoOneUseEquips(ItemType itemType, BingZhongType bingzhongType, out List<CacheItem> backs)
    {
        // Collects items whose config type equals itemType and whose value2, a comma list of
        // codes, contains 0 or bingzhongType. For example, value2 "1,3" matches bingzhongType 3,
        // and "0" matches any. The break stops an item from being added twice. backs is never
        // null, the result is true exactly when backs is non-empty, ownerId is not checked, and a
        // non-numeric code makes int.Parse throw.
        bool bExist = false;
        backs = new List<CacheItem>();
        foreach (CacheItem items in DataPool.Instance.itemsDic.Values)
        {
            ConfigItemVo item = StaticDataPool.Instance.configItemPool.GetConfigItemVo(items.itemId);
            if (item.type == (int)itemType)
            {
                String[] attrs2 = item.value2.Split(',');
                foreach (string attr in attrs2)
                {
                    if ((int.Parse(attr) == 0) ||
                        int.Parse(attr) == (int)bingzhongType)
                    {
                        bExist = true;
                        backs.Add(items);
                        break;
                    }
                }
            }
        }
        return bExist;
    }

    //获取soul所有的物品，标签-类型
    public bool GetSameType_NoOneUseEquips_hasEquip(ItemType itemType, BingZhongType bingzhongType, int currentEquipLimitLevel, out List<CacheItem> backs)
    {
        // Applies the same type and code filter as GetSameType_NoOneUseEquips.
        bool bExist = false;
        backs = new List<CacheItem>();
        foreach (CacheItem items in DataPool.Instance.itemsDic.Values)
        {
            ConfigItemVo item = StaticDataPool.Instance.configItemPool.GetConfigItemVo(items.itemId);
            if (item.type == (int)itemType)
            {
                String[] attrs2 = item.value2.Split(',');
                foreach (string attr in attrs2)
                {
                    if ((int.Parse(attr) == 0) ||
                        int.Parse (attr) == (int)bingzhongType)
                    {
                        bExist = true;
                        backs.Add(items);
                        break;
                    }

                   
                }
            }
        }
        return bExist;
    }

    /// <summary>
    /// 按标签组织item
    /// </summary>
    /// <param name="bagType"></param>
    /// <returns></returns>
    public List<CacheItem> groupByTablType(BagTabType bagType)
    {
        List<CacheItem> items = new List<CacheItem>();        
        foreach (CacheItem item in GameMain.Instance.dataPool.itemsDic.Values)
        {
            if (getBagTabType(item) == bagType)
            {
                // Only the equip tab leaves out items with a nonzero ownerId; other tabs include
                // every item that maps to them.
                if ((bagType == BagTabType.equip) && (item.ownerId != 0))
                {
                    //这是单个武魂装备强化培养界面，如果该装备已经装备上了，那么就不能再装备上
                    continue;
                }
                items.Add(item);
            }
        }
        return items;
    }

    public List<CacheItem> getItemsByType(ItemType itemType)
    {
        List<CacheItem> items = new List<CacheItem>();
        foreach (CacheItem item in GameMain.Instance.dataPool.itemsDic.Values)
        {
            // Matches the exact config type, with no tab mapping and no ownership check.
            if (getItemVo(item).type == (int)itemType)
            {
                items.Add(item);
            }
        }
        return items;
    }

    public CacheItem getCacheItemByItemId(int itemId)
    {
        foreach (CacheItem item in GameMain.Instance.dataPool.itemsDic.Values)
        {
            if (getItemVo(item).id == itemId)
            {
                return item;
            }
        }
        return null;
    }

    public ConfigItemVo getItemVo(CacheItem item)
    {
        ConfigItemVo itemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(item.itemId);
        return itemVo;
    }

    public ConfigItemVo getItemVo(int item)
    {
        ConfigItemVo itemVo = StaticDataPool.Instance.configItemPool.GetConfigItemVo(item);
        return itemVo;
    }

    public BagTabType getBagTabType(CacheItem item)
    {
        ConfigItemVo itemVo = getItemVo(item);
        return getBagTabType((ItemType)itemVo.type);
    }

    public BagTabType getBagTabType(ItemType itemType)
    {
        // The six equipment types map to equip, EquipFragment maps to fragment, the three draw and
        // material types map to drawPic, and QiangHuaShi maps to qianghuashi; every other type
        // falls back to item.
        if (itemType == ItemType.Weapon
            || itemType == ItemType.Cloth
            || itemType == ItemType.Shield 
            || itemType == ItemType.Core
            || itemType == ItemType.Stren_Part
            || itemType == ItemType.Extr_Part)
        {
            return BagTabType.equip;
        }
        else if (itemType == ItemType.EquipFragment)
        {
            return BagTabType.fragment;
        }
        else if (itemType == ItemType.CommonDraw 
            || itemType == ItemType.ShipMaterial 
            || itemType == ItemType.HeroFragment)
        {
            return BagTabType.drawPic;
        }
        else if (itemType == ItemType.QiangHuaShi)
        {
            return BagTabType.qianghuashi;
        }
        
        return BagTabType.item;
    }


    public List<CacheItem> groupEquipByQuality(QualityType type, List<CacheItem> listAll = null)
    {
        List<CacheItem> listItem = new List<CacheItem>();
        // Without listAll, the candidates are the unworn equipment from the equip tab; quality is
        // compared against the enum's integer value.
        if (null == listAll)
        {
            listAll = new List<CacheItem>();
            listAll = groupByTablType(BagTabType.equip);
        }
        foreach (CacheItem item in listAll)
        {
            ConfigItemVo itemVo = getItemVo(item);
            if (itemVo.quality == (int)type)
            {
                listItem.Add(item);
            }
        }
        return listItem;
    }
}

public enum BagTabType
{
    /// <summary>
    /// This is the zero value, so a BagTabType field that was never assigned reads as none.
    /// </summary>
    none,           //初始值
    item,           //物品
    equip,          //装备
    strong,          //强化
    soul,             //武魂
    fragment,          //碎片
    qianghuashi,    //强化石
    drawPic,        //图纸
    exchange,       //道具兑换功能默认-J
    closeAll,   //关闭所有背包界面

}

