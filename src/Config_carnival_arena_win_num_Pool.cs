/*
 * Loads Cfg_carnival_arena_win_num_Vo rows from a tab-separated table, skipping the header at
 * index 0, and finds one by id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_arena_win_num_Pool
{
	public List<Cfg_carnival_arena_win_num_Vo> _datapool;
	
	public Config_carnival_arena_win_num_Pool()
	{
		_datapool = new List<Cfg_carnival_arena_win_num_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// The first empty line ends the load, even when rows follow it.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_arena_win_num_Vo vo = new Cfg_carnival_arena_win_num_Vo(array);
			_datapool.Add(vo);
		}
	}

	/// <summary>
	/// Linear scan that returns the first row with the id, or the default value.
	/// </summary>
	public Cfg_carnival_arena_win_num_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
