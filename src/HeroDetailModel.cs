/*
 * Builds the equipment view for one hero's soul. The soul's comma-separated equips string is split
 * into per-slot item ids, and the equipped item and the spare items from the package model are
 * looked up for each slot. Each slot is wrapped in an mSoulEquipItemModel, which groups its spares
 * into EquipCellModel cells sorted by quality and then level, and keeps its flags as named
 * PropertyMgr props. The hero model then picks an initial slot. Later changes of slot or spare
 * cell go through setters that hand the old and new values to a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class HeroDetailModel : IModel
{
    /// <summary>
    /// Six slots, indexed by pos. Each slot queries spares with ItemType pos + 1, so slot 0 asks
    /// for ItemType 1.
    /// </summary>
    public mSoulEquipItemModel[] equipDetails;
    public CacheSoul soul;
    public ConfigHeroVo heroVo;

    private mSoulEquipItemModel _curSelectItemModel;
    public Callback<mSoulEquipItemModel, mSoulEquipItemModel> curSelectItemModelChangeSignal;
    public int ask_skill_index = 0;
    public HeroDetailModel(CacheSoul cacheSoul)
    {
        this.soul = cacheSoul;
        heroVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(soul.soulId);
        // The equips string may hold at most six comma-separated entries, and each must parse as a
        // long.
        equipDetails = new mSoulEquipItemModel[6];
        string[] equips = soul.equips.Split(',');
        int pos = 0;
        foreach (string equip in equips)
        {
            long ownerId = long.Parse(equip);

            // An id of zero marks an empty slot. Any other value is used as a key into the
            // DataPool item dictionary, so that item must already be loaded there.
            bool isMyEquip = ownerId != 0;

            CacheItem mCacheItem = null;
            if (isMyEquip)
            {
                mCacheItem = Singleton<DataPool>.Instance.itemsDic[ownerId];
            }
            
            List<CacheItem> backItems = null;
            bool hasBack = false;
            if (isMyEquip)
            {
                ConfigItemVo mConfig = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(mCacheItem.itemId);
                // For an occupied slot, the spare query is also narrowed by the equipped item's
                // config value1. Both queries filter by the hero's type cast to BingZhongType.
                hasBack = GameMain.Instance.dataPool.packageModel.GetSameType_NoOneUseEquips_hasEquip((ItemType)(pos + 1), (BingZhongType)heroVo.type, mConfig.value1, out backItems);
            }
            else
            {
                hasBack = GameMain.Instance.dataPool.packageModel.GetSameType_NoOneUseEquips((ItemType)(pos + 1), (BingZhongType)heroVo.type,out backItems);
            }

            // pos++ passes the current index and then advances it, so the k-th entry of the string
            // becomes slot k.
            equipDetails[pos] = new mSoulEquipItemModel(cacheSoul, pos++, isMyEquip, hasBack, mCacheItem, backItems);
        }

        // Written to the field rather than the property, so no change callback fires while the
        // model is being built.
        _curSelectItemModel = null;
        SetInitCurTab();
    }

    /// <summary>
    /// Unlike the slot's curSelectBackItem, this setter fires the callback on every assignment,
    /// even when the value has not changed.
    /// </summary>
    public mSoulEquipItemModel curSelectItemModel
    {
        get { return _curSelectItemModel; }
        set
        {
            mSoulEquipItemModel old = _curSelectItemModel;
            _curSelectItemModel = value;
            if (curSelectItemModelChangeSignal != null)
            {
                curSelectItemModelChangeSignal(old, _curSelectItemModel);
            }
        }
    }

    public void SetInitCurTab()
    {
        //因为在上面的数组添加的时候 pos是从0开始的 本来是 取最佳位确定初始dataModel
        //但是新需求去掉了 而去掉该位置方式 默认情况有装备则为有装备的首位 无装备则为可装配的首位
        foreach (var pDetailModel in equipDetails)
        {
            // If no slot has an item equipped and none has spares, the selection is left
            // unchanged, which is null when called from the constructor. The field is written
            // directly, so no callback fires.
            if (pDetailModel.hasEquip)
            {
                _curSelectItemModel = pDetailModel;
                return;
            }
        }

        foreach (var pDetailModel in equipDetails)
        {
            if (pDetailModel.hasBack)
            {
                _curSelectItemModel = pDetailModel;
                return;
            }
        }
    }
}

/// <summary>
/// One equipment slot. Its flags and display values live in named props created in the constructor
/// and are read back through the wrapper properties.
/// </summary>
public class mSoulEquipItemModel : PropertyMgr
{
    public CacheSoul curSoul;
    public int pos;
    public CacheItem item;
    public List<EquipCellModel> curBackItems;

    private EquipCellModel _curSelectBackItem;
    public Callback<EquipCellModel, EquipCellModel> curSelectBackItemChangeSignal;

    /// <summary>
    /// backItems is read only when hasBack is true, so it may be null otherwise.
    /// </summary>
    public mSoulEquipItemModel(CacheSoul curSoul, int pos, bool hasEquip, bool hasBack, CacheItem item, List<CacheItem> backItems)
    {
        this.curSoul = curSoul;
        this.pos = pos;
        AddProp<bool>("hasEquip", hasEquip);
        AddProp<bool>("hasBack", hasBack);
        AddProp<bool>("isSelect", false);
        this.item = item;

        curBackItems = new List<EquipCellModel>();
        if (hasBack)
        {
            // Spares are grouped by itemId, then by level, then by ownerId, and each innermost
            // group becomes one cell. For example, three items sharing itemId and level, two with
            // ownerId 0 and one with ownerId 5, give two cells holding two items and one item.
            var twoCaChes = backItems.GroupBy(t => t.itemId);
            foreach (var twoCaChe in twoCaChes)
            {
                var twoCaCheS = twoCaChe.ToList();
                var threeCaChes = twoCaCheS.GroupBy(t => t.level);
                foreach (var threeCaChe in threeCaChes)
                {
                    var threeCaCheS = threeCaChe.ToList();
                    var fourCaChes = threeCaCheS.GroupBy(t => t.ownerId);
                    foreach (var fourCaChe in fourCaChes)
                    {
                        curBackItems.Add(new EquipCellModel(fourCaChe.ToList(), false, false));
                    }
                }
            }
            curBackItems.Sort(compare);
        }

        if (hasEquip)
        {
            AddProp<int>("lvNum", this.item.level);
            // A level of 0 or less shows as an empty string. Otherwise the number is shown as
            // text, so level 3 gives "3".
            AddProp<string>("lv", this.item.level <= 0 ? string.Empty : ((this.item.level) + string.Empty));
            AddProp<int>("icon", item.itemId);

            // Takes the first config whose id matches the equipped item and stores its quality as
            // a string prop.
            var configItem = GameMain.Instance.staticDataPool.configItemPool._datapool.Find(t => t.id == item.itemId);
            AddProp<string>("iconQuality", configItem.quality + string.Empty);
        }
        else
        {
            // An empty slot gets level 0, a null label, the fixed icon id 1301 and quality "1".
            AddProp<int>("lvNum", 0);
            AddProp<string>("lv", null);
            AddProp<int>("icon", 1301);
            AddProp<string>("iconQuality", "1");
        }
    }

    public bool hasEquip
    {
        get { return GetProp<bool>("hasEquip").Value; }
        set { GetProp<bool>("hasEquip").Value = value; }
    }

    public bool hasBack
    {
        get { return GetProp<bool>("hasBack").Value; }
        set { GetProp<bool>("hasBack").Value = value; }
    }

    public bool isSelect
    {
        get { return GetProp<bool>("isSelect").Value; }
        set { GetProp<bool>("isSelect").Value = value; }
    }

    /// <summary>
    /// Assigning the cell that is already selected does nothing. Otherwise the old cell's isSelect
    /// is cleared, the new cell's isSelect is set, and then the callback receives the old and new
    /// cells.
    /// </summary>
    public EquipCellModel curSelectBackItem
    {
        get { return _curSelectBackItem; }
        set
        {
            EquipCellModel old = _curSelectBackItem;
            if (old != value)
            {
                if (old != null)
                {
                    old.isSelect = false;
                }
                _curSelectBackItem = value;
                _curSelectBackItem.isSelect = true;
                if (curSelectBackItemChangeSignal != null)
                {
                    curSelectBackItemChangeSignal(old, _curSelectBackItem);
                }
            }
        }
    }

    /// <summary>
    /// 按品质等级大小排序 方便推荐装备
    /// </summary>
    /// <param name="model1"></param>
    /// <param name="model2"></param>
    /// <returns></returns>
    public int compare(EquipCellModel model1, EquipCellModel model2)
    {
        // Sorts in descending order. Quality 3 against quality 5 returns 1, so the quality-5 cell
        // comes first. At equal quality, the higher item level comes first, and equal quality with
        // equal level returns 0. Each cell is judged by its item field.
        ConfigItemVo configItem1 = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(model1.item.itemId);
        ConfigItemVo configItem2 = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(model2.item.itemId);
        if (configItem1.quality < configItem2.quality)
        {
            return 1;
        }
        else if (configItem1.quality == configItem2.quality)
        {
            if (model1.item.level < model2.item.level)
            {
                return 1;
            }
            else if (model1.item.level == model2.item.level)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            return -1;
        }
    }
}
