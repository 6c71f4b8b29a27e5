/// <summary>
/// Messenger event sent when a game server has been chosen in the server list (LoginCtrl).
/// </summary>
public static class Protocal
{
    public const int GS_SELECT_SEVER = NotiConst.gameState_select_loginServer;
}
