/*
 * Turns each line of a tab-separated table after the header into a lucky-package row. It serves
 * lookups by id and hands out the full list.
 */
using System.Collections.Generic;

public class ConfigActLuckyPackagePool
{
	public List<CfgActLuckyPackageVo> _datapool;

	public ConfigActLuckyPackagePool()
	{
		_datapool = new List<CfgActLuckyPackageVo>();
	}

	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; i++)
		{
			// Removing carriage returns keeps Windows line endings from leaving a trailing \r on
			// the last field. The cleaned text is written back into the caller's array.
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			
			string[] lineArrayCache = lineArray[i].Split('\t');
			if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
			{
				return;
			}
			
			CfgActLuckyPackageVo vo = new CfgActLuckyPackageVo(lineArrayCache);
			
			_datapool.Add(vo);
		}
	}

	public CfgActLuckyPackageVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}

	public List<CfgActLuckyPackageVo> GetList()
	{
		return _datapool;
	}
}
