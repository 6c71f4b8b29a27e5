/// <summary>
/// Act ids of the build (construction) events, as GetActBuildResponse.act_id and ActBuildUnit.act_id
/// carry them: the gold, soul-diamond, equip-diamond and rate-soul (VIP) ten-draw discounts.
/// </summary>
public enum ACT_TYPE
{
    GOLD = 55,
    SOUL = 56,
    EQUIP = 57,
    RATE_SOUL = 58,
}
