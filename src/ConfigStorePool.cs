/*
 * Loads CfgStoreVo rows from a tab-separated table, skipping the header line, and finds a row by
 * id.
 */
using System.Collections.Generic;

public class ConfigStorePool
{
    private List<CfgStoreVo> _datapool;

    public ConfigStorePool()
    {
        _datapool = new List<CfgStoreVo>();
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

            CfgStoreVo configCfgStoreVo = new CfgStoreVo(_dataArray);
            _datapool.Add(configCfgStoreVo);
        }
    }

    public CfgStoreVo GetConfigStoreVo(int id)
    {
        // Returns the first row with the id, or the default when none exists; the list is scanned
        // on each call.
        return _datapool.Find(p => p.id == id);
    }
}
