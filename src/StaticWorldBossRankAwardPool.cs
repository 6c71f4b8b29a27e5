/*
 * Loads world boss rank reward rows from a tab-separated table. It returns a row either by id or
 * by its position in load order.
 */
using System.Collections.Generic;

public class StaticWorldBossRankAwardPool
{
		public List<StaticWorldBossRankAwardVo> _datapool;    
    public StaticWorldBossRankAwardPool()
    {
			 _datapool = new List<StaticWorldBossRankAwardVo>();    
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
          StaticWorldBossRankAwardVo vo = new StaticWorldBossRankAwardVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		
    public StaticWorldBossRankAwardVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
		
    public StaticWorldBossRankAwardVo GetStaticDataIndexVo(int index)
    {
        // Position counts from 0 in load order. An index at or past Count gives null, so with 3
        // rows, index 3 returns null.
        if (index < _datapool.Count)
        {
            return _datapool[index];
        }
        return null;
    }
}
