/*
 * Builds a public list of CfgMarsStoreVo rows from a tab-separated table, one row per line after
 * the header.
 */
using System.Collections.Generic;

public class ConfigGaoDaStorePool
{
    public List<CfgMarsStoreVo> _datapool;

    public ConfigGaoDaStorePool()
    {
        _datapool = new List<CfgMarsStoreVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // Loading stops at the first empty line, such as the one left by a trailing newline.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgMarsStoreVo configCfgStoreVo = new CfgMarsStoreVo(_dataArray);
            _datapool.Add(configCfgStoreVo);
        }
    }
}
