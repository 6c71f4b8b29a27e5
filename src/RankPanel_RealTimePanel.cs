/*
 * Rank page for `Arena_RealTime`; `BaseRankPanel` hides the refresh label for this type.
 */
using com.torlebex.xxjn.proto;
using Core;
public class RankPanel_RealTimePanel : BaseRankPanel
{
    public override RankType type
    {
        get { return RankType.Arena_RealTime; }
    }
}
