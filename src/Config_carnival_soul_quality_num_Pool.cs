/*
 * Reads Cfg_carnival_soul_quality_num_Vo rows from a tab-separated table into a public list and
 * finds a row by id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_soul_quality_num_Pool
{
	public List<Cfg_carnival_soul_quality_num_Vo> _datapool;
	
	public Config_carnival_soul_quality_num_Pool()
	{
		_datapool = new List<Cfg_carnival_soul_quality_num_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// Only a line that is empty after trimming "\r" ends the load; a line holding tabs
			// still builds a row.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_soul_quality_num_Vo vo = new Cfg_carnival_soul_quality_num_Vo(array);
			_datapool.Add(vo);
		}
	}

	/// <summary>
	/// The first matching row wins, and a missing id gives the default value.
	/// </summary>
	public Cfg_carnival_soul_quality_num_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
