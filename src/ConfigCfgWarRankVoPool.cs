/*
 * Loads war-rank rows from a tab-separated table. It finds one row by id or collects the rows that
 * share a level.
 */
using System.Collections.Generic;

public class ConfigCfgWarRankVoPool
{
	public List<CfgWarRankVo> _datapool;

	public ConfigCfgWarRankVoPool()
	{
		_datapool = new List<CfgWarRankVo>();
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

			CfgWarRankVo vo = new CfgWarRankVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgWarRankVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}

	public List<CfgWarRankVo> GetTodayAndAdvance(int today, int advance)
	{
		List<CfgWarRankVo> list = new List<CfgWarRankVo>();
		for (int i = 0; i < _datapool.Count; i++)
		{
			// Rows are chosen only by level equal to advance, in table order, which gives the same
			// rows as GetDataVoByLevel(advance).
			if (_datapool[i].level == advance) {
				list.Add(_datapool[i]);
			}
		}
		return list;
	}

	public List<CfgWarRankVo> GetDataVoByLevel(int level)
	{
		// A new list is built on each call, so callers can change it without touching the pool.
		List<CfgWarRankVo> list = new List<CfgWarRankVo>();
		for (int i = 0; i < _datapool.Count; i++)
		{
			if (_datapool[i].level == level) {
				list.Add(_datapool[i]);
			}
		}
		return list;
	}
}
