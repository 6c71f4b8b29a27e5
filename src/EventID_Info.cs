/// <summary>
/// Login flow events: CACHE_SYNC is the cache reply on GameMain.evt (2015, raised once every
/// queued cache request is answered); SELECT_SERVER_READY is broadcast by name once the server
/// list data is set up.
/// </summary>
public enum EventID_Info
{
    SELECT_SERVER_READY = 1,
    CACHE_SYNC = 2015, // Opcodes.RESPONSE_CACHE
}
