/// <summary>
/// Id of the morra (guessing game) time text in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the numbers below are placeholders in a range
/// the table leaves free (an id with no row reads as empty text) and are to be set to the rows' ids.
/// </summary>
public enum EtShow
{
    Morra_Time = 60301,
}
