/*
 * Loads a tab-separated table as CfgJadeStoreVo rows and returns the first row with a given id, or
 * the default when the id is absent.
 */
using System.Collections.Generic;

public class ConfigBlackMarketPool
{
    private List<CfgJadeStoreVo> _datapool;

    public ConfigBlackMarketPool()
    {
        _datapool = new List<CfgJadeStoreVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            // Stripping the carriage return keeps Windows line endings out of the last field of
            // each row.
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgJadeStoreVo cfgJadeStoreVo = new CfgJadeStoreVo(_dataArray);
            _datapool.Add(cfgJadeStoreVo);
        }
    }

    public CfgJadeStoreVo GetConfigBlackMarketVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
