/// <summary>
/// Login flow events: CACHE_SYNC is the cache reply on GameMain.evt (2015, raised once every
/// queued cache request is answered); SELECT_SERVER_READY is broadcast once the server list data
/// is set up, the platform link's start, on which the platform login shows.
/// </summary>
public static class EventID_Info
{
    public const int SELECT_SERVER_READY = UIEvent.PANEL_LOAD_INIT_VIEW;
    public const int CACHE_SYNC = Opcodes.RESPONSE_CACHE;
}
