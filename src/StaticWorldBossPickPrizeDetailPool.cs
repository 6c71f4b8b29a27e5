/*
 * Parses StaticWorldBossPickPrizeDetailVo rows from a tab-separated table, skipping the header
 * line and stopping at the first empty line, and looks up a row by id.
 */
using System.Collections.Generic;

public class StaticWorldBossPickPrizeDetailPool
{
    public List<StaticWorldBossPickPrizeDetailVo> _datapool;

    public StaticWorldBossPickPrizeDetailPool()
    {
        _datapool = new List<StaticWorldBossPickPrizeDetailVo>();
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

            StaticWorldBossPickPrizeDetailVo staticBossPickDetailVo = new StaticWorldBossPickPrizeDetailVo(_dataArray);
            _datapool.Add(staticBossPickDetailVo);
        }
    }

    public StaticWorldBossPickPrizeDetailVo GetStaticDataVo(int id)
    {
        // Returns the first row with that id, or the default when none exists.
        return _datapool.Find(p => p.id == id);
    }
}
