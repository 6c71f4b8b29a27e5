/*
 * Rank page for `Arena_Daily`, built entirely on `BaseRankPanel`.
 */
using com.torlebex.xxjn.proto;
using Core;
public class RankPanel_MeiRiPanel : BaseRankPanel
{
    public override RankType type
    {
        get { return RankType.Arena_Daily; }
    }
}
