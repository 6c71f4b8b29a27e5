/// <summary>
/// Id of the morra (guessing game) time text in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the rows are at the numbers below, in a range
/// the table's other rows leave free.
/// </summary>
public enum EtShow
{
    Morra_Time = 60301,
}
