/*
 * Loads StaticActTimeGroupBuyVo rows from a tab-separated table, finds one by id, and maps a count
 * to a 1-based row position.
 */
using System.Collections.Generic;

public class StaticActTimeGroupBuyPool
{
    public List<StaticActTimeGroupBuyVo> _datapool;

    public StaticActTimeGroupBuyPool()
    {
        _datapool = new List<StaticActTimeGroupBuyVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] _dataArray = lineArray[i].Split('\t');
            StaticActTimeGroupBuyVo staticActTimeGroupBuyVo = new StaticActTimeGroupBuyVo(_dataArray);
            if (_dataArray.Length == 1 && _dataArray[0] == string.Empty)
            {
                break;
            }

            _datapool.Add(staticActTimeGroupBuyVo);
        }
    }

    public StaticActTimeGroupBuyVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => p.id == id);
    }

    public int GetStaticIdFromNumVo(int num)
    {
        // Returns i for the first row i-1 whose num exceeds num, checking only rows 0 to Count-2;
        // e.g. nums 10, 20, 30 give 2 for 15 and 3 for 35; an empty or one-row pool gives 1.
        int i = 1;
        for (i = 1; i < _datapool.Count; i++)
        {
            if (num < _datapool[i - 1].num)
            {
                return i;
            }
        }
        return i;
    }
}
