/// <summary>
/// Ids of start-up texts (cfg_game_start, read by GameTools.GetGameStartText) used while the
/// shipped resources are extracted.
/// </summary>
public enum GameStartTipStr
{
    GAMESTARTTIP_5 = 5,
    GAMESTARTTIP_6 = 6,
    GAMESTARTTIP_7 = 7,
    GAMESTARTTIP_8 = 8,
    GAMESTARTTIP_9 = 9,
    GAMESTARTTIP_65 = 65,
    GAMESTARTTIP_107 = 107,
}
