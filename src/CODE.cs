/// <summary>
/// Ids of the fashion (soul outfit) texts in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the rows are at the numbers below, in a range
/// the table's other rows leave free.
/// </summary>
public static class CODE
{
    public const int FASHION_OPENTIPS = 60501;
    public const int FASHION_CHANFGE_SUCCESS = 60502;
}
