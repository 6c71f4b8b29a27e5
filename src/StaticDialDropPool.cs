/*
 * Loads dial drop rows from a tab-separated table and looks them up by id.
 */
using System.Collections.Generic;

public class StaticDialDropPool
{
    public List<StaticDialDropVo> _datapool;

    public StaticDialDropPool()
    {
        _datapool = new List<StaticDialDropVo>();
    }

    public void AddData(string[] lineArray)
    {
        // Every line after the header, up to the first blank line, is turned into a Vo.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            string[] lineArrayCache = lineArray[i].Split('\t');
            if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
            {
                // The loop is the method's last statement, so this break ends loading just as
                // return would.
                break;
            }
            StaticDialDropVo vo = new StaticDialDropVo(lineArrayCache);
            _datapool.Add(vo);
        }
    }
    public StaticDialDropVo GetStaticDataVo(int id)
    {
        // Returns the first row with a matching id, or null.
        return _datapool.Find(p => { return p.id == id; });
    }
}
