/*
 * Loads StaticGuideVo rows from a tab-separated table, one per line after the header, and finds a
 * row by id.
 */
using System.Collections.Generic;


public class StaticStaticGuideVoPool
{
    public List<StaticGuideVo> _datapool;

    public StaticStaticGuideVoPool()
    {
        _datapool = new List<StaticGuideVo>();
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

            StaticGuideVo staticguideVo = new StaticGuideVo(_dataArray);
            _datapool.Add(staticguideVo);
        }
    }

    public StaticGuideVo GetVoData(int id)
    {
        // The first match wins if ids repeat; the default comes back when none matches.
        return _datapool.Find(p => p.id == id);
    }
}
