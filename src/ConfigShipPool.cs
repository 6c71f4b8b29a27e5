/*
 * Holds CfgShipVo rows parsed from a tab-separated table, with a first-match lookup by id, and
 * getList returns the live list itself, so a caller's changes to it change the pool.
 */
using System.Collections.Generic;

public class ConfigShipPool
{
    public List<CfgShipVo> _datapool;

    public ConfigShipPool()
    {
        _datapool = new List<CfgShipVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header becomes a row, up to the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }
            CfgShipVo configServerVo = new CfgShipVo(_dataArray);
            _datapool.Add(configServerVo);
        }
    }

    public CfgShipVo GetConfigShipVo(int id)
    {
        // Returns the default when no row has the id.
        return _datapool.Find(p => p.id == id);
    }

    public List<CfgShipVo> getList()
    {
        return _datapool;
    }
}
