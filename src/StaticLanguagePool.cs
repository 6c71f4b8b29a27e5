/*
 * Turns tab-separated lines into language rows, skipping the header, and looks them up by id.
 */
using System.Collections.Generic;

public class StaticLanguagePool
{
		public List<StaticLanguageVo> _datapool;    
    public StaticLanguagePool()
    {
			 _datapool = new List<StaticLanguageVo>();    
    }
		
		public void AddData(string[] lineArray)
    {
			 for (int i=1; i<lineArray.Length;i++)
			 {
					// Each line is stripped of \r and written back into the caller's array before
					// it is split on tabs.
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
          string[] lineArrayCache = lineArray[i].Split('\t');
          if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
          {
              return;
          }
          StaticLanguageVo vo = new StaticLanguageVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		
		
    public StaticLanguageVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
}
