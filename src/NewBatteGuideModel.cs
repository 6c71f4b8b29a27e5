using System.Collections.Generic;

/// <summary>
/// Line-up of the guide battle: the heroes of the left (player) and right side, each with its
/// formation slot.
/// </summary>
public class NewBatteGuideModel
{
    public List<NewBattleGuideUnit> left_list = new List<NewBattleGuideUnit>();
    public List<NewBattleGuideUnit> right_list = new List<NewBattleGuideUnit>();

    /// <summary>
    /// True when the hero fights on the left side.
    /// </summary>
    public bool isLeft(int soulId)
    {
        return left_list.Exists(t => t.soulId == soulId);
    }
}
