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
    /// The guide's kill steps name the line-up: para1 is the hero that casts (left side), para2 the
    /// enemy it hits (right side). Each hero takes the next slot of its side.
    /// </summary>
    public NewBatteGuideModel()
    {
        foreach (CfgNewBattleGuideVo vo in GameMain.Instance.staticDataPool.configNewBattleGuidePool._datapool)
        {
            if (vo.guideTaskType == (int)GuideTaskType.start_tirgger_skill_kill_all_soliders || vo.guideTaskType == (int)GuideTaskType.start_tirgger_skill_kill_all)
            {
                Add(left_list, int.Parse(vo.para1));
                Add(right_list, int.Parse(vo.para2));
            }
        }
    }

    private static void Add(List<NewBattleGuideUnit> list, int soulId)
    {
        if (!list.Exists(t => t.soulId == soulId))
        {
            list.Add(new NewBattleGuideUnit { soulId = soulId, net_pos = list.Count });
        }
    }

    /// <summary>
    /// True when the hero fights on the left side.
    /// </summary>
    public bool isLeft(int soulId)
    {
        return left_list.Exists(t => t.soulId == soulId);
    }
}
