/// <summary>
/// A flag the server sends as an int (ForcesWarBattleFinishResponse.is_double): 1 is set.
/// </summary>
public static class B_BOOL
{
    public const int True = 1;
}
