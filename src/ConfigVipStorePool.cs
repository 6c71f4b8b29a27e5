/*
 * Turns a tab-separated table into CfgVipStoreVo rows and returns the first row matching an id, or
 * the default when none does.
 */
using System.Collections.Generic;

public class ConfigVipStorePool
{
    private List<CfgVipStoreVo> _datapool;

    public ConfigVipStorePool()
    {
        _datapool = new List<CfgVipStoreVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            // The cleaned line is written back into the caller's array before it is split.
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgVipStoreVo cfgVipStoreVo = new CfgVipStoreVo(_dataArray);
            _datapool.Add(cfgVipStoreVo);
        }
    }

    public CfgVipStoreVo GetCfgVipStoreVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
