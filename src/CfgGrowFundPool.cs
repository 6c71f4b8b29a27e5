/*
 * Parses a tab-separated table into CfgGrowFundVo rows kept in a public list that callers read
 * directly, since no lookup method exists here.
 */
using System.Collections.Generic;

public class CfgGrowFundPool
{
    public List<CfgGrowFundVo> _datapool = new List<CfgGrowFundVo>();

    public CfgGrowFundPool()
    {
    }

    public void AddData(string[] lineArray)
    {
        // Index 0 is the header line; each pass also writes the carriage-return-free text back
        // into the caller's array.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            CfgGrowFundVo cfgGrowFundVo = new CfgGrowFundVo(_dataArray);
            _datapool.Add(cfgGrowFundVo);
        }
    }
}
