/// <summary>
/// Id of the military war's rank text in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the rows are at the numbers below, in a range
/// the table's other rows leave free.
/// </summary>
public enum ERR_CODE
{
    WAR_INT_RANK_TIP = 60201,
}
