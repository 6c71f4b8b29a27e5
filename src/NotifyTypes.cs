/// <summary>
/// Main screen events, sent through Messenger by value (ToString()), the signals their raisers
/// use: the main UI shows with the money bar when the main city's UI is built; the chat red dot
/// follows the unread private and guild messages (ChatModel), the bag red dot the items added,
/// changed and removed (DataPool).
/// </summary>
public static class NotifyTypes
{
    public const int UpdateHeadPortrait = EventID.NguiPopEnd;
    public const int UpdateChatLastRead = NotiConst.gameModel_chatModle_private_notread_records_change_singal;
    public const int ReceiveUserAddSign = NotiConst.gameModel_chatModle_guild_notread_records_change_singal;
    public const int UpdateBagVolume = NotiConst.gameModel_bagModel_addone_item_Signal;
    public const int OnResponseGetBattleBagData = NotiConst.gameModel_bagModel_changeone_item_Signal;
    public const int OnResponseUpdatePackage = NotiConst.gameModel_bagModel_removeone_item_Signal;
}
