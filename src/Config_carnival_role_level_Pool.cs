/*
 * Builds Cfg_carnival_role_level_Vo rows from tab-separated lines and retrieves one by id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_role_level_Pool
{
	public List<Cfg_carnival_role_level_Vo> _datapool;
	
	public Config_carnival_role_level_Pool()
	{
		_datapool = new List<Cfg_carnival_role_level_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// The first blank line ends loading, so nothing after it is read.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_role_level_Vo vo = new Cfg_carnival_role_level_Vo(array);
			_datapool.Add(vo);
		}
	}

	/// <summary>
	/// Linear scan that returns the earliest row with the id, or the default value.
	/// </summary>
	public Cfg_carnival_role_level_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
