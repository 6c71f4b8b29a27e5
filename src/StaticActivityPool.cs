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
			 // Each line after the header, up to the first blank line, is
			 // handed to the Vo constructor.
			 for (int i=1; i<lineArray.Length;i++)
			 {
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
          string[] lineArrayCache = lineArray[i].Split('\t');
          if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty) break;
          StaticActivityVo vo = new StaticActivityVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		public StaticActivityVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
		
}
