/// <summary>
/// Id of the "level required" text of the stages in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the numbers below are placeholders in a range
/// the table leaves free (an id with no row reads as empty text) and are to be set to the rows' ids.
/// </summary>
public enum CommandId
{
    REQUIRE_LEVEL_OUT = 60401,
}
