/*
 * Parses war-win rows from tab-separated lines, skipping the header and stopping at the first
 * empty line. It then looks rows up by id.
 */
using System.Collections.Generic;

public class ConfigCfgWarWinVoPool
{
	public List<CfgWarWinVo> _datapool;

	public ConfigCfgWarWinVoPool()
	{
		_datapool = new List<CfgWarWinVo>();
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

			CfgWarWinVo vo = new CfgWarWinVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgWarWinVo GetStaticDataVo(int id)
	{
		// Returns the first row with a matching id, or null.
		return _datapool.Find(p => { return p.id == id; });
	}
}
