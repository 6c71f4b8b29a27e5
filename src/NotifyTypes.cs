/// <summary>
/// Main screen refresh events, sent through Messenger by name (ToString()): head portrait, chat
/// and bag red dots.
/// </summary>
public enum NotifyTypes
{
    UpdateHeadPortrait,
    UpdateChatLastRead,
    ReceiveUserAddSign,
    UpdateBagVolume,
    OnResponseGetBattleBagData,
    OnResponseUpdatePackage,
}
