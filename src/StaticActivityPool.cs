using System.Collections.Generic;

public class StaticActivityPool
{
		public List<StaticActivityVo> _datapool;    
    public StaticActivityPool()
    {
			 _datapool = new List<StaticActivityVo>();    
    }
		
		public void AddData(string[] lineArray)
    {
			 // Empty lines are skipped. Each other line after the header is
			 // handed to the Vo constructor.
			 for (int i=1; i<lineArray.Length;i++)
			 {
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
					if (lineArray[i].Trim().Length == 0) continue;
          string[] lineArrayCache = lineArray[i].Split('\t');
          StaticActivityVo vo = new StaticActivityVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		public StaticActivityVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
		
}
