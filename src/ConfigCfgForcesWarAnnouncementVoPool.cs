/*
 * Parses announcement rows from a tab-separated table into a list and looks them up by id.
 */
using System.Collections.Generic;

public class ConfigCfgForcesWarAnnouncementVoPool
{
	public List<CfgForcesWarAnnouncementVo> _datapool;

	public ConfigCfgForcesWarAnnouncementVoPool()
	{
		_datapool = new List<CfgForcesWarAnnouncementVo>();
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

			CfgForcesWarAnnouncementVo vo = new CfgForcesWarAnnouncementVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgForcesWarAnnouncementVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}
}
