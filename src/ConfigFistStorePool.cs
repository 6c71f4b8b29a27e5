/*
 * Parses a tab-separated table into CfgFistStoreVo rows kept in a public list, which callers read
 * directly after AddData has run.
 */
using System.Collections.Generic;

public class ConfigFistStorePool
{
    public List<CfgFistStoreVo> _datapool;

    public ConfigFistStorePool()
    {
        _datapool = new List<CfgFistStoreVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // An empty line ends the table; nothing after it is parsed.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgFistStoreVo configcfgWorldStoreVo = new CfgFistStoreVo(_dataArray);
            _datapool.Add(configcfgWorldStoreVo);
        }
    }
}
