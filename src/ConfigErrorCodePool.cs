/*
 * Parses a tab-separated table into CfgErrcodeVo rows that GetErrorVo searches by id.
 */
using System.Collections.Generic;

public class ConfigErrorCodePool
{
    private List<CfgErrcodeVo> _datapool;

    public ConfigErrorCodePool()
    {
        _datapool = new List<CfgErrcodeVo>();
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

            CfgErrcodeVo cfgNameVo = new CfgErrcodeVo(_dataArray);
            _datapool.Add(cfgNameVo);
        }
    }

    public CfgErrcodeVo GetErrorVo(int id)
    {
        // Returns the first matching row or the default; each call scans the list from the start,
        // so cost grows with the row count.
        return _datapool.Find(p => p.id == id);
    }
}
