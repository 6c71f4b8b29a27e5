/*
 * Loads a tab-separated table into CfgShipLevelupVo rows in the public _dataPool list, which
 * callers read directly; each AddData call appends rather than replaces.
 */
using System.Collections.Generic;

public class ConfigShipLevelUpPool
{
    public List<CfgShipLevelupVo> _dataPool;

    public ConfigShipLevelUpPool()
    {
        _dataPool = new List<CfgShipLevelupVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header is parsed, up to the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            // Splitting on tabs gives one string per column for the row constructor.
            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }
            CfgShipLevelupVo cfgShipLevelupVo = new CfgShipLevelupVo(_dataArray);
            _dataPool.Add(cfgShipLevelupVo);
        }
    }
}
