/*
 * Loads carnival activity rows from tab-separated lines, skipping the header. It offers lookup by
 * id and a count of loaded rows.
 */
using System.Collections.Generic;

public class ConfigCarnivalActivityPool_1
{
	public List<CfgActCarnivalVo_1> _datapool;

	public ConfigCarnivalActivityPool_1()
	{
		_datapool = new List<CfgActCarnivalVo_1>();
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
			
			CfgActCarnivalVo_1 vo = new CfgActCarnivalVo_1(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgActCarnivalVo_1 GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}

	public int Length
	{
		// Counts every loaded row, including any rows that share an id.
		get{ return _datapool.Count;}
	}
}
