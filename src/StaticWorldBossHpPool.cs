/*
 * Holds StaticWorldBossHPDetailVo rows from a tab-separated table, reachable by id or by position
 * in load order.
 */
using System.Collections.Generic;

public class StaticWorldBossHpPool
{
    public List<StaticWorldBossHPDetailVo> _datapool;

    public StaticWorldBossHpPool()
    {
        _datapool = new List<StaticWorldBossHPDetailVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            StaticWorldBossHPDetailVo staticBossHpVo = new StaticWorldBossHPDetailVo(_dataArray);
            _datapool.Add(staticBossHpVo);
        }
    }

    public StaticWorldBossHPDetailVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }

    /// <summary>
    /// Returns null when index is at or past the count; e.g. with 3 rows, index 2 gives the last
    /// row and 3 gives null. index must not be negative, or the indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public StaticWorldBossHPDetailVo GetStaticDataIndexVo(int index)
    {
        if (index < _datapool.Count)
        {
            return _datapool[index];
        }
        else
        {
            return null;
        }
    }
}
