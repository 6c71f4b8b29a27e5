/// <summary>
/// Event names of the game flow: TriggerStart is sent by each scene's TriggerGameState once the
/// scene is loaded, NguiPopEnd once the scene's UI is built. RESPONSE_SERVERNOTICE is the server
/// notice reply on GameMain.evt.
/// </summary>
public static class EventID
{
    public const string TriggerStart = "TriggerStart";
    public const string NguiPopEnd = "NguiPopEnd";
    public const int RESPONSE_SERVERNOTICE = 2202; // Opcodes.RESPONSE_SERVER_NOTICE
}
