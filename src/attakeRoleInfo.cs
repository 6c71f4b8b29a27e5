/*
 * Holds one role's attack statistics and the ids of its souls.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

public class attakeRoleInfo
{
    public long roleId;
    public string roleName;
    public int totleKillNum;
    public int totleDestroy;
    public int maxMultiKill;
    public int curAttakeNum;
    public List<long> souls = new List<long>();
}
