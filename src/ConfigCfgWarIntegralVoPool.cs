/*
 * Holds war-integral rows parsed from tab-separated lines. It looks them up by id or selects all
 * rows at one level.
 */
using System.Collections.Generic;

public class ConfigCfgWarIntegralVoPool
{
	public List<CfgWarIntegralVo> _datapool;

	public ConfigCfgWarIntegralVoPool()
	{
		_datapool = new List<CfgWarIntegralVo>();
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

			CfgWarIntegralVo vo = new CfgWarIntegralVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgWarIntegralVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}

	public List<CfgWarIntegralVo> GetTodayAndAdvance(int advance)
	{
		List<CfgWarIntegralVo> list = new List<CfgWarIntegralVo>();
		for (int i = 0; i < _datapool.Count; i++)
		{
			// Only level is compared with advance. The result keeps table order, is a new list on
			// each call and is empty when no row matches.
			if (_datapool[i].level == advance)
			{
				list.Add(_datapool[i]);
			}
		}
		return list;
    }
}
