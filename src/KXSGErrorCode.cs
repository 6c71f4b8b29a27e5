/// <summary>
/// Ids of the friend screens' texts in cfg_errcode (GameTools.GetErrCodeText).
/// The code names these rows but gives no numbers: the rows are at the numbers below, in a range
/// the table's other rows leave free.
/// </summary>
public enum KXSGErrorCode
{
    ERROR_FRIEND_APPLY_SUCCESS = 60001,
    ERROR_FRIEND_BLACKLIST,
    ERROR_FRIEND_IN_THE_LIST,
    ERROR_FRIEND_NUMBER_ISFULL,
    ERROR_FRIEND_ONESELF,
    ERROR_FRIEND_OTHER_REQUEST,
    ERROR_FRIEND_PLEASE_INPUT,
    ERROR_FRIEND_REFRESH_ADD_FRIEND_TIME,
    ERROR_FRIEND_REFRESH_SUCCESS,
    ERROR_FRIEND_REFUSE_ALL,
    ERROR_FRIEND_REQUEST_ADD_FRIEND,
    ERROR_FRIEND_REQUEST_ADD_FRIEND_CD,
    ERROR_FRIEND_SEARCH_NO_USER,
}
