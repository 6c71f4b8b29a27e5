/*
 * Parses a tab-separated table into CfgTowerStoreVo rows and finds one by id; AddData must run
 * before GetConfigTowerVo can return anything but the default.
 */
using System.Collections.Generic;

public class CfgTowerStoreVoDataPool
{
    private List<CfgTowerStoreVo> _datapool;

    public CfgTowerStoreVoDataPool()
    {
        _datapool = new List<CfgTowerStoreVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // Stops at the first empty line, so rows after a blank line in the middle of the table
            // are never loaded.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgTowerStoreVo configCfgTowerStoreVo = new CfgTowerStoreVo(_dataArray);
            _datapool.Add(configCfgTowerStoreVo);
        }
    }

    public CfgTowerStoreVo GetConfigTowerVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
