/// <summary>
/// Const table ids the battle's mothership panel names. The code gives no number: the id is a
/// placeholder in a free range of cfg_const_client.
/// </summary>
public enum Const_For_Client
{
    /// <summary>The level from which the manual-operation hint is no longer shown.</summary>
    AUTO_PLAY_LEVEL = 103,
}
