/*
 * Holds the seven-day sign-in day count and its list of RoleBuy reward entries.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
public class SevenLandrewardModel
{

    /// <summary>
    /// 7天签到天数
    /// </summary>
    public int landDays;
    public List<RoleBuy> listSevenLandReward = new List<RoleBuy>();
}
