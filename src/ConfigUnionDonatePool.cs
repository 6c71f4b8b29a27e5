/*
 * Parses union donation rows from a tab-separated table, skipping the header, and returns them by
 * id.
 */
using System.Collections.Generic;

public class ConfigUnionDonatePool
{
	public List<CfgUnionDonateVo> _datapool;

	public ConfigUnionDonatePool()
	{
		_datapool = new List<CfgUnionDonateVo>();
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
			
			CfgUnionDonateVo vo = new CfgUnionDonateVo(lineArrayCache);
			
			_datapool.Add(vo);
		}
	}

    public CfgUnionDonateVo GetStaticDataVo(int id)
    {
        // Returns the first row whose id matches, or null when the table has no such row.
        return _datapool.Find(p => { return p.id == id; });
    }
}
