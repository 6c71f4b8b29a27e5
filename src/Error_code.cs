/// <summary>
/// Ids of the carrier and mother ship fight texts in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the rows are at the numbers below, in a range
/// the table's other rows leave free.
/// </summary>
public enum Error_code
{
    ECM_AND_SHIP_FIGHT_TIP1 = 60101,
    ECM_AND_SHIP_FIGHT_TIP2,
    ECM_SHIP_FIGHT_TIP11,
    ECM_SHIP_FIGHT_TIP12,
    FLEET_LEVEL_MARK,
    MANUAL_OP_TIPS,
    MOTHER_SHIP_MORALE_NEGATIVE_TIP,
    MOTHER_SHIP_MORALE_TIP,
    OPEN_MOTHER_SHIP_AUTO,
}
