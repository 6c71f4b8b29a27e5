/// <summary>
/// Use kinds of an item (ConfigItemVo.use_type). 0 is an item that can't be used, only sold
/// (MainScene_ItemPanel disables its use button).
/// </summary>
public static class ItemUseType
{
    public const int sell = 0;
}
