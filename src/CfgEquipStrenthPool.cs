/*
 * Loads equipment strengthening rows from a tab-separated table and answers two lookups over them.
 * The first finds the row for an exact quality, type and level. The second finds the highest level
 * whose cumulative cost fits within a budget.
 */
using System.Collections.Generic;
/**装备强化类型配置**/
public class CfgEquipStrenthPool
{
		public List<CfgEquipStrenthVo> _datapool;    
    public CfgEquipStrenthPool()
    {
			 _datapool = new List<CfgEquipStrenthVo>();    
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
          CfgEquipStrenthVo vo = new CfgEquipStrenthVo(lineArrayCache);
          _datapool.Add(vo);
     	}
    }
		
		/** 根据类型读取装备强化信息  **/
		public CfgEquipStrenthVo GetEquipStrenthVo(int quality,int type,int level)
		{
			CfgEquipStrenthVo vo=null;
			// The loop does not stop at a match, so when keys repeat the last matching row wins.
			// It returns null when nothing matches.
			foreach (CfgEquipStrenthVo hVo in _datapool)
			{
				if(hVo.quality==quality&&hVo.type==type&&hVo.strenthLv==level)
				{
					vo=hVo;
				}
			}
			return vo;
		}
		
		//根据价值获取等级
		public int GetLevelByCost(int quality, int type, int cost)
		{
			CfgEquipStrenthVo vo=null;
			foreach (CfgEquipStrenthVo hVo in _datapool)
			{
				if(hVo.quality==quality&&hVo.type==type)
				{
					// Rows for one quality and type must be listed in rising sumCost, because the
					// first row over budget ends the whole scan. With sumCosts 10, 30 and 60, a
					// cost of 40 returns the level of the 30 row, and a cost of 5 returns 0.
					if(hVo.sumCost<=cost)
					{
						vo=hVo;
					}
					else{
						break;
					}
				}
			}
			return vo!=null?vo.strenthLv:0;
		}
}
