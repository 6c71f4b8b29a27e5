/*
 * Collects CfgGrowFundRewardVo rows from a tab-separated table in a public list created at
 * declaration, so it exists even before AddData is called.
 */
using System.Collections.Generic;

public class ConfigFundRewardPool
{
    public List<CfgGrowFundRewardVo> _datapool = new List<CfgGrowFundRewardVo>();

    public ConfigFundRewardPool()
    {
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // Splitting an empty string yields one empty field, which marks the end of the data.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgGrowFundRewardVo cfgGrowFundRewardVo = new CfgGrowFundRewardVo(_dataArray);
            _datapool.Add(cfgGrowFundRewardVo);
        }
    }
}
