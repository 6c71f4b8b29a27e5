/*
 * Parses tab-separated lines after the header into Cfg_carnival_arena_top_rank_Vo rows and offers
 * a lookup by id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_arena_top_rank_Pool
{
	public List<Cfg_carnival_arena_top_rank_Vo> _datapool;
	
	public Config_carnival_arena_top_rank_Pool()
	{
		_datapool = new List<Cfg_carnival_arena_top_rank_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// For example, a trailing "\r" line reduces to "", splits to [""], and stops the loop.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_arena_top_rank_Vo vo = new Cfg_carnival_arena_top_rank_Vo(array);
			_datapool.Add(vo);
		}
	}

	/// <summary>
	/// Returns the earliest row with the id, or the default value when none matches.
	/// </summary>
	public Cfg_carnival_arena_top_rank_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
