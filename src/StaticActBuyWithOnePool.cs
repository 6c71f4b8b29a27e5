/*
 * Loads StaticActBuyWithOneVo rows from a tab-separated table into a public list and looks one up
 * by id.
 */
using System.Collections.Generic;

public class StaticActBuyWithOnePool
{
    public List<StaticActBuyWithOneVo> _datapool;

    public StaticActBuyWithOnePool()
    {
        _datapool = new List<StaticActBuyWithOneVo>();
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

            StaticActBuyWithOneVo staticBuyWithOneVo = new StaticActBuyWithOneVo(_dataArray);
            _datapool.Add(staticBuyWithOneVo);
        }
    }

    public StaticActBuyWithOneVo GetStaticDataVo(int id)
    {
        // Linear scan from the start; the first row with a matching id wins, and the default comes
        // back when none matches.
        return _datapool.Find(p => p.id == id);
    }
}
