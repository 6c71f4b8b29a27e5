/// <summary>
/// Kinds of cached player data asked for with the cache request (15); one request is queued per
/// kind after the role info reply. ITEM and BATTLE_RANK_DATA replies can come in parts
/// (surplus_num), the request then stays at the head of the queue.
/// </summary>
public enum CacheDataType
{
    ITEM = 1,
    BATTLE_RANK_DATA = 2,
}
