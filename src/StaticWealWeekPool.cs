/*
 * Loads weekly welfare rows from a tab-separated table, skipping the header and stopping at the
 * first empty line. It serves them by id.
 */
using System.Collections.Generic;
/**福利类型配置**/
public class StaticWealWeekPool
{
		public List<StaticWealWeekVo> _datapool;    
    public StaticWealWeekPool()
    {
			 _datapool = new List<StaticWealWeekVo>();    
    }
		
		public void AddData(string[] lineArray)
    {
			 // Every line after the header, up to the first blank line, becomes a Vo.
			 for (int i=1; i<lineArray.Length;i++)
			 {
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
          string[] lineArrayCache = lineArray[i].Split('\t');
          if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty) break;
          StaticWealWeekVo vo = new StaticWealWeekVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		/// <summary>
		/// Returns the earliest row whose id matches, or null when the id is absent.
		/// </summary>
		public StaticWealWeekVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
		
}
