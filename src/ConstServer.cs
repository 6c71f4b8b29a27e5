/// <summary>
/// Ids of the events a NetworkManager.NetChanelUnit queues on its reading thread for the main thread.
/// </summary>
public enum ConstServer
{
    /// <summary>A frame was read; args: { netType, { pktType, error, body } } (Deserializer).</summary>
    DESIALIZE_FINISH = 1,
    /// <summary>The connection is open; args: { netType }.</summary>
    CONNECT_SUCCESS = 2,
    /// <summary>Connecting failed or the open connection broke; args: { netType }.</summary>
    CONNECT_LOST = 3,
}
