/// <summary>
/// One hero of the guide battle line-up: its id and formation slot (net_pos).
/// </summary>
public class NewBattleGuideUnit
{
    public int soulId;
    public int net_pos;
}
