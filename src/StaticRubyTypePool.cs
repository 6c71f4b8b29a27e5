/*
 * Loads ruby type rows from a tab-separated table and serves them by id. Loading stops at the
 * first empty line.
 */
using System.Collections.Generic;

public class StaticRubyTypePool
{
		public List<StaticRubyTypeVo> _datapool;    
    public StaticRubyTypePool()
    {
			 _datapool = new List<StaticRubyTypeVo>();    
    }
		
		public void AddData(string[] lineArray)
    {
			 for (int i=1; i<lineArray.Length;i++)
			 {
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
          string[] lineArrayCache = lineArray[i].Split('\t');
          if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
          {
              return;
          }
          StaticRubyTypeVo vo = new StaticRubyTypeVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		
    public StaticRubyTypeVo GetStaticDataVo(int id)
    {
        // A missing id gives null, and with repeated ids only the earliest row is found.
        return _datapool.Find(p => { return p.id == id; });
    }
}
