/*
 * Treats reward rows as rank brackets with ascending ids and picks the bracket for a rank or the
 * one above it.
 */
using System.Collections.Generic;

public class StaticCfgArenaRankRewardVoDataPool {

    public List<CfgArenaRankRewardVo> configs = new List<CfgArenaRankRewardVo>();

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            CfgArenaRankRewardVo vo = new CfgArenaRankRewardVo(content);
            configs.Add(vo);
        }
    }
    /// <summary>
    /// 得到配置过的奖励配表的奖励数据
    /// 当表中没有这个排名的时候 显示已经配置过的最后一个奖励数据
    /// </summary>
    /// <param name="id">排名id</param>
    /// <returns></returns>
    public CfgArenaRankRewardVo getCurRankReward(int id)
    {
        // Non-positive ranks get the last row; an empty table throws here.
        if (id <= 0)
        {
            return configs[configs.Count - 1];
        }
        for (int i = 0; i < configs.Count; i++)
        {
            // With ids 1, 3, 10, 50, rank 7 stops at the row with id 10; rank 100 matches none and
            // falls to the last row.
            if (id <= configs[i].id)
            {
                return configs[i];
            }
        }
        return configs[configs.Count - 1];
    }
    /// <summary>
    /// 下一级的奖励配表41行说明：若排名小于表中已经配表数据的最大值，则显示下一级的奖励
    /// 若排名已经大于配表的最大值，则显示跟下一级的奖励
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public CfgArenaRankRewardVo getNextRankReward(int id)
    {
        if (id <= 0)
        {
            return configs[configs.Count - 1];
        }
        if (id == 1)
        {
            return configs[0];
        }
        // Returns the row before the first bracket covering the rank: with ids 1, 3, 10, 50, rank
        // 7 gives id 3, and rank 100 gives id 10, which needs at least two rows.
        for (int i = 1; i < configs.Count; i++)
        {
            if (id <= configs[i].id)
            {
                return configs[i - 1];
            }
        }
        return configs[configs.Count - 2];
    }
}
