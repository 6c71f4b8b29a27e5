/*
 * Loads CfgSignInVo rows from a tab-separated table, finds one by id, and hands out the internal
 * list itself through getList.
 */
using System.Collections.Generic;

public class ConfigSignInPool
{
    private List<CfgSignInVo> _datapool;

    public ConfigSignInPool()
    {
        _datapool = new List<CfgSignInVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // An empty line ends loading, so the table must have no blank lines between rows.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }
			CfgSignInVo cv = new CfgSignInVo(_dataArray);
			_datapool.Add(cv);
        }
    }

    public CfgSignInVo GetConfigSignInVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }

    public List<CfgSignInVo> getList()
    {
        return _datapool;
    }
}
