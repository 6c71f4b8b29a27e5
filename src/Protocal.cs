/// <summary>
/// Messenger event sent when a game server has been chosen in the server list.
/// </summary>
public static class Protocal
{
    public const string GS_SELECT_SEVER = "GS_SELECT_SEVER";
}
