/*
 * Holds StaticActTimeExchangeVo rows parsed from a tab-separated table in a public list, with a
 * lookup by id that returns the first match or the default.
 */
using System.Collections.Generic;

public class StaticActTimeExchangePool
{
    public List<StaticActTimeExchangeVo> _datapool;

    public StaticActTimeExchangePool()
    {
        _datapool = new List<StaticActTimeExchangeVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header is parsed, up to the first blank line.
        for (int i = 1; i < lineArray.Length; i++)
        {
            // The carriage return is removed so lines from CRLF files parse the same as LF ones.
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }
            StaticActTimeExchangeVo staticActivityExchangeVo = new StaticActTimeExchangeVo(_dataArray);
            _datapool.Add(staticActivityExchangeVo);
        }
    }

    public StaticActTimeExchangeVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }
}
