using com.torlebex.xxjn.proto;

/// <summary>
/// A cell of the bag's equipment tab: as BagItem, but its icon carries the equipment's
/// strengthening level, which BoxItemGrid reads from an equipment drop's num.
/// </summary>
public class EquipItem : BagItem
{
    public override void FreshView(CacheItem mode)
    {
        itemGird.InitModel(new object[] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = mode.itemId, num = mode.level } });
    }
}
