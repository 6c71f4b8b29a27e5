/*
 * Parses StaticActTimeBuyVo rows from a tab-separated table, skipping the header line, and finds
 * the first row with a given id.
 */
using System.Collections.Generic;

public class StaticActTimeBuyPool
{
    public List<StaticActTimeBuyVo> _datapool;

    public StaticActTimeBuyPool()
    {
        _datapool = new List<StaticActTimeBuyVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            // Stops at the first empty line, such as the one after a trailing newline.
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            StaticActTimeBuyVo staticActTimeBuyVo = new StaticActTimeBuyVo(_dataArray);
            _datapool.Add(staticActTimeBuyVo);
        }
    }

    public StaticActTimeBuyVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
