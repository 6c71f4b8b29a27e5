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
			 // Blank lines, such as an empty trailing one, are skipped. Every other line after
			 // the header becomes a Vo.
			 for (int i=1; i<lineArray.Length;i++)
			 {
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
					if (lineArray[i].Length == 0) continue;
          string[] lineArrayCache = lineArray[i].Split('\t');
          StaticWealWeekVo vo = new StaticWealWeekVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		public StaticWealWeekVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
		
}
