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
			 // There is no blank-line check here. Every line after the header, including an empty
			 // trailing one, becomes a Vo built from a single empty field.
			 for (int i=1; i<lineArray.Length;i++)
			 {
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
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
