/*
 * Builds lucky rows from a tab-separated table, skipping the header and stopping at the first
 * empty line. It returns single rows by id or the whole list.
 */
using System.Collections.Generic;

public class ConfigActLuckyPool
{
	public List<CfgActLuckyVo> _datapool;

	public ConfigActLuckyPool()
	{
		_datapool = new List<CfgActLuckyVo>();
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

			CfgActLuckyVo vo = new CfgActLuckyVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgActLuckyVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}

	public List<CfgActLuckyVo> GetList()
	{
		// This is the live list, so any change a caller makes to it changes the pool.
		return _datapool;
	}
}
