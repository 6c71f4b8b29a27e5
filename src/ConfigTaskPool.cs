/*
 * Parses CfgTaskVo rows from a tab-separated table, finds one by id, and returns the live internal
 * list through GetCfgTaskVoList.
 */
using System.Collections.Generic;

public class ConfigTaskPool
{
    private List<CfgTaskVo> _datapool;

    public ConfigTaskPool()
    {
        _datapool = new List<CfgTaskVo>();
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

            CfgTaskVo cfgTaskVo = new CfgTaskVo(_dataArray);
            _datapool.Add(cfgTaskVo);
        }
    }

    public CfgTaskVo GetCfgTaskVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }

    public List<CfgTaskVo> GetCfgTaskVoList()
    {
        // The caller gets the pool's own list, so adding or removing items there changes what
        // GetCfgTaskVo finds.
        return _datapool;
    }
}
