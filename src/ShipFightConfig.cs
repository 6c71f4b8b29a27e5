using UnityEngine;

/// <summary>
/// Tuning asset of the ship battle (UI/Mujian/ShipBattleConfig): EnterSceneTime is how long the
/// ships take to enter before the first hits, in seconds.
/// </summary>
public class ShipFightConfig : ScriptableObject
{
    public float EnterSceneTime;
}
