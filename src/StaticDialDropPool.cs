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
        // Every line after the header is turned into a Vo; blank lines are skipped.
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            if (lineArray[i].Trim().Length == 0)
            {
                continue;
            }
            string[] lineArrayCache = lineArray[i].Split('\t');
            StaticDialDropVo vo = new StaticDialDropVo(lineArrayCache);
            _datapool.Add(vo);
        }
    }
    public StaticDialDropVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
}
