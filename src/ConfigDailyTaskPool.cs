/*
 * Turns the lines of a tab-separated table into CfgDailyTaskVo rows, skipping the header line and
 * stopping at the first empty line.
 */
using System.Collections.Generic;

public class ConfigDailyTaskPool
{
    private List<CfgDailyTaskVo> _datapool;

    public ConfigDailyTaskPool()
    {
        _datapool = new List<CfgDailyTaskVo>();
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

            CfgDailyTaskVo cfgTaskVo = new CfgDailyTaskVo(_dataArray);
            _datapool.Add(cfgTaskVo);
        }
    }

    public CfgDailyTaskVo GetCfgDailyTaskVo(int id)
    {
        // Linear search over all loaded rows; returns the first row whose id matches, or the
        // default.
        return _datapool.Find(p => p.id == id);
    }
}
