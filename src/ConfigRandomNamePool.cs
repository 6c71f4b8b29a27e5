/*
 * Loads CfgRandomNameVo rows from a tab-separated table, then shuffles the whole pool so getList
 * yields them in random order; GetCfgNameVo still finds rows by id.
 */
using System;
using System.Collections.Generic;

public class ConfigRandomNamePool
{
    private List<CfgRandomNameVo> _datapool;

    public ConfigRandomNamePool()
    {
        _datapool = new List<CfgRandomNameVo>();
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

            CfgRandomNameVo cfgNameVo = new CfgRandomNameVo(_dataArray);
            _datapool.Add(cfgNameVo);
        }
        var newList = new List<CfgRandomNameVo>();
        foreach (var cfgRandomNameVo in _datapool)
        {
            // Unity's integer Random.Range excludes its upper bound, so the slot runs from 0 to
            // the current count inclusive; e.g. A at 0, B at 0, C at 1 gives B, C, A.
            int randomIndex = UnityEngine.Random.Range(0, newList.Count + 1);
            newList.Insert(randomIndex, cfgRandomNameVo);
        }
        // Rows from earlier AddData calls are reshuffled too, since the loop walks the whole pool.
        _datapool = newList;
    }

    public CfgRandomNameVo GetCfgNameVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }

    public List<CfgRandomNameVo> getList()
    {
        return _datapool;
    }
}
