/*
 * Parses tab-separated lines into Cfg_carnival_forces_war_win_Vo rows held in a public list and
 * offers a lookup by id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_forces_war_win_Pool
{
	public List<Cfg_carnival_forces_war_win_Vo> _datapool;
	
	public Config_carnival_forces_war_win_Pool()
	{
		_datapool = new List<Cfg_carnival_forces_war_win_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// A blank line, such as a trailing "\r", ends the load, and later rows are ignored.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_forces_war_win_Vo vo = new Cfg_carnival_forces_war_win_Vo(array);
			_datapool.Add(vo);
		}
	}

	/// <summary>
	/// The first row with the id wins, and no match gives the default value.
	/// </summary>
	public Cfg_carnival_forces_war_win_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
