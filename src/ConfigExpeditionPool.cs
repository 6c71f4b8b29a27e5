/*
 * Loads expedition stage rows from a tab-separated table. It finds a stage by id or gathers every
 * stage of one chapter.
 */
using System.Collections.Generic;

public class ConfigExpeditionPool
{
	public List<StaticExpeditionVo> _datapool;

	public ConfigExpeditionPool()
	{
		_datapool = new List<StaticExpeditionVo>();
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

			StaticExpeditionVo vo = new StaticExpeditionVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public StaticExpeditionVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}

	//根据章节获取章节关卡VoList
	public List<StaticExpeditionVo> GetChapterExpeditionListVo(int chapter)
	{
		List<StaticExpeditionVo> ExpeditionlistData = new List<StaticExpeditionVo>();
		// The scan visits every row and keeps table order. An unknown chapter gives an empty list,
		// not null.
		foreach (StaticExpeditionVo vo in _datapool)
		{
			if(vo.chapter==chapter)
			{
				ExpeditionlistData.Add(vo);
			}
		}
		return ExpeditionlistData;
	}  
}
