/*
 * Parses recharge-gift rows from tab-separated lines and keeps them in load order for lookup by
 * id.
 */
using System.Collections.Generic;

public class StaticActRechargeGiftPool
{
		public List<StaticActRechargeGiftVo> _datapool;    
    public StaticActRechargeGiftPool()
    {
			 _datapool = new List<StaticActRechargeGiftVo>();    
    }
		
		public void AddData(string[] lineArray)
    {
			 for (int i=1; i<lineArray.Length;i++)
			 {
					lineArray[i] = lineArray[i].Replace("\r", string.Empty);
          string[] lineArrayCache = lineArray[i].Split('\t');
          // A line that is empty after the \r is stripped splits into one empty field. That line
          // ends loading, so later lines are ignored.
          if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
          {
              return;
          }
          StaticActRechargeGiftVo vo = new StaticActRechargeGiftVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		
		
    public StaticActRechargeGiftVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }
}
