/*
 * Rank page for `Role_SoulStars`; all request and display logic comes from `BaseRankPanel`.
 */
using com.torlebex.xxjn.proto;
using Core;

public class RankPanel_JiNiangZongXingShu : BaseRankPanel
{
    public override RankType type
    {
        get { return RankType.Role_SoulStars; }
    }
}
