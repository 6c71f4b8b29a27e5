/*
 * Loads union level-frame rows from a tab-separated table. It maps any level to the frame row that
 * covers it, which needs the rows listed in rising level order.
 */
using System.Collections.Generic;

public class ConfigUnionLevelFramePool
{
    public List<CfgUnionLevelFrameVo> _datapool;

    public ConfigUnionLevelFramePool()
    {
        _datapool = new List<CfgUnionLevelFrameVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] lineArrayCache = lineArray[i].Split('\t');
            if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
            {
                return;
            }

            CfgUnionLevelFrameVo vo = new CfgUnionLevelFrameVo(lineArrayCache);

            _datapool.Add(vo);
        }
    }

    public CfgUnionLevelFrameVo GetStaticDataVo(int id)
    {
        return _datapool.Find(p => { return p.id == id; });
    }

	public CfgUnionLevelFrameVo GetStaticDataVoByLevel(int level)
	{
		if (level == 1)
		{
			return _datapool.Find(t => { return t.level == level; });
		}
		else
		{
			// Returns the row just before the first row whose level is higher. With levels 1, 5
			// and 10 and level 7, the first higher row is 10 at index 2, so the row for 5 comes
			// back.
			for (int i = 0; i < _datapool.Count; i++)
			{
				if (_datapool[i].level > level)
				{
					return _datapool[i-1];
				}
			}
		}

		// Reached when no row's level exceeds the given level. Level 12 against levels 1, 5 and 10
		// gives the last row, 10.
		return _datapool[_datapool.Count-1];
	}
}
