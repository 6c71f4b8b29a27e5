using System.Collections.Generic;

/// <summary>
/// Ship level-up rows kept in file order.
/// </summary>
public class ConfigShipLevelUpPool
{
    public List<CfgShipLevelupVo> _dataPool;

    public ConfigShipLevelUpPool()
    {
        _dataPool = new List<CfgShipLevelupVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header is parsed, including a trailing empty one.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            CfgShipLevelupVo cfgShipLevelupVo = new CfgShipLevelupVo(_dataArray);
            _dataPool.Add(cfgShipLevelupVo);
        }
    }
}
