/*
 * Parses zhaohuan rows from a tab-separated table into a public list, which callers read directly.
 */
using System.Collections.Generic;

public class ConfigZhaoHuanPoolV2
{
    public List<zhaohuan> _datapool;

    public ConfigZhaoHuanPoolV2()
    {
        _datapool = new List<zhaohuan>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // Parsing ends at the first empty line; later lines are ignored.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            zhaohuan cfgSoulSolidernum = new zhaohuan(_dataArray);
            _datapool.Add(cfgSoulSolidernum);
        }
    }
}
