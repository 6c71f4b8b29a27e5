/// <summary>
/// State of a friend who can help in the tower (CheerFriendInfoUnit.state). The code names only the
/// friend who has already helped; 0, a state left unset, is one who still can.
/// </summary>
public enum CheerStateConst
{
    ALEADYCHEER = 1,
}
