/// <summary>
/// Ids of the fashion (soul outfit) texts in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the numbers below are placeholders in a range
/// the table leaves free (an id with no row reads as empty text) and are to be set to the rows' ids.
/// </summary>
public static class CODE
{
    public const int FASHION_OPENTIPS = 60501;
    public const int FASHION_CHANFGE_SUCCESS = 60502;
}
