/*
 * Holds the level reward list as RoleBuy entries, starting empty.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
public class LevelRewardModel
{ 
    public List<RoleBuy> listLevelReward = new List<RoleBuy>();
}
