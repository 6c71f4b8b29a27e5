/// <summary>
/// Id of the military war's rank text in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the numbers below are placeholders in a range
/// the table leaves free (an id with no row reads as empty text) and are to be set to the rows' ids.
/// </summary>
public enum ERR_CODE
{
    WAR_INT_RANK_TIP = 60201,
}
