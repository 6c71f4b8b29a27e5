/// <summary>
/// Fight events sent through Messenger under their names: CurLevelFightState broadcasts
/// "StartFight" when the fight begins.
/// </summary>
public enum CEvent
{
    StartFight,
}
