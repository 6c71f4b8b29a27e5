/*
 * Rank page for `Role_BattleTower`, using the request and display flow of `BaseRankPanel`.
 */
using com.torlebex.xxjn.proto;
using Core;
public class RankPanel_ZongZhanLi : BaseRankPanel
{
    public override RankType type{get{return RankType.Role_BattleTower;}}
}
