/// <summary>
/// Id of the "level required" text of the stages in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the rows are at the numbers below, in a range
/// the table's other rows leave free.
/// </summary>
public enum CommandId
{
    REQUIRE_LEVEL_OUT = 60401,
}
