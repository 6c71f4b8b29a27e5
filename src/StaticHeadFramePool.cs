/*
 * Parses StaticHeadFrameVo rows from a tab-separated table into a public list; GetErrorVo returns
 * the first row with a given id, or the default.
 */
using System.Collections.Generic;

public class StaticHeadFramePool
{
    public List<StaticHeadFrameVo> _datapool;

    public StaticHeadFramePool()
    {
        _datapool = new List<StaticHeadFrameVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // Stops at the first empty line, skipping anything after it.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            StaticHeadFrameVo cfgNameVo = new StaticHeadFrameVo(_dataArray);
            _datapool.Add(cfgNameVo);
        }
    }

    public StaticHeadFrameVo GetErrorVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
