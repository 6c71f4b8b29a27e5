/// <summary>
/// Event names of the game flow: TriggerStart is sent by each scene's TriggerGameState once the
/// scene is loaded, NguiPopEnd once the scene's UI is built (NotiConst.gameState_mainSceneStart,
/// on which the main city's money bar shows). RESPONSE_SERVERNOTICE is the server notice reply on
/// GameMain.evt.
/// </summary>
public static class EventID
{
    public const string TriggerStart = "TriggerStart";
    public const int NguiPopEnd = NotiConst.gameState_mainSceneStart;
    public const int RESPONSE_SERVERNOTICE = Opcodes.RESPONSE_SERVER_NOTICE;
}
