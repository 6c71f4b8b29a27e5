using UnityEngine;

/// <summary>
/// Tuning asset of the ship battle (UI/Mujian/ShipBattleConfig): EnterSceneTime is how long the
/// ships take to enter before the first hits, in seconds; EnterSceneTime2 how long the hit
/// effects show, EnterSceneTime3 the win and lose effects, EnterSceneTime4 the flight to the
/// result (ShipBattlePanel).
/// </summary>
public class ShipFightConfig : ScriptableObject
{
    public float EnterSceneTime;
    public float EnterSceneTime2;
    public float EnterSceneTime3;
    public float EnterSceneTime4;
}
