/// <summary>
/// Login panel events, broadcast through Messenger by value (ToString()), the game-state signals
/// of NotiConst that their raisers use: the update panel shows once the Platform scene's UI is
/// built (EventID.NguiPopEnd) and hides, as the platform login shows, when the platform link
/// starts (readyLinkPt); the login panel shows once the server list is in (LoginCtrl) and its role
/// list once the login reply is in (NetworkManager).
/// </summary>
public static class UIEvent
{
    public const int PANEL_LOAD_COMPLETE = NotiConst.gameState_start_loginGame;
    public const int PANEL_LOAD_INIT_VIEW = NotiConst.gameState_start_linkPt;
    public const int PANEL_UPDATE_COMPLETE = EventID.NguiPopEnd;
    public const int RESOURCE_UPDATE_SUCCCESS = NotiConst.gameState_start_linkPt;
    public const int LOAD_CHOOSE_SERVE = NotiConst.gameState_start_selectRole;
}
