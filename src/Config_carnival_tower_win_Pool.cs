/*
 * Turns tab-separated lines into Cfg_carnival_tower_win_Vo rows and retrieves a row by id.
 */
using System.Collections.Generic;
using System;
	
public class Config_carnival_tower_win_Pool
{
	public List<Cfg_carnival_tower_win_Vo> _datapool;
	
	public Config_carnival_tower_win_Pool()
	{
		_datapool = new List<Cfg_carnival_tower_win_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// The first empty line stops loading, and each call to AddData appends rows.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_tower_win_Vo vo = new Cfg_carnival_tower_win_Vo(array);
			_datapool.Add(vo);
		}
	}

	/// <summary>
	/// Returns the first row whose id matches, or the default value.
	/// </summary>
	public Cfg_carnival_tower_win_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
