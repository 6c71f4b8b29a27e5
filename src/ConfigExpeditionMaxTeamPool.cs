/*
 * Reads expedition team-limit rows from a tab-separated table into a list and returns them by id.
 * Loading stops at the first empty line.
 */
using System.Collections.Generic;

public class ConfigExpeditionMaxTeamPool
{
	public List<StaticExpeditionMaxTeamVo> _datapool;

	public ConfigExpeditionMaxTeamPool()
	{
		_datapool = new List<StaticExpeditionMaxTeamVo>();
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

			StaticExpeditionMaxTeamVo vo = new StaticExpeditionMaxTeamVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public StaticExpeditionMaxTeamVo GetStaticDataVo(int id)
	{
		// Find returns the first row whose id matches, so a repeated id in the table only ever
		// yields its earliest row.
		return _datapool.Find(p => { return p.id == id; });
	}
}
