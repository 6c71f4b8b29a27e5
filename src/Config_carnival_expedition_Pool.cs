/*
 * Reads Cfg_carnival_expedition_Vo rows from tab-separated lines, after the header, and finds a
 * row by id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_expedition_Pool
{
	public List<Cfg_carnival_expedition_Vo> _datapool;
	
	public Config_carnival_expedition_Pool()
	{
		_datapool = new List<Cfg_carnival_expedition_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// The first blank line ends loading, so rows after it are dropped.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_expedition_Vo vo = new Cfg_carnival_expedition_Vo(array);
			_datapool.Add(vo);
		}
	}
	
	/// <summary>
	/// Linear scan that returns the earliest row with the id, or the default value.
	/// </summary>
	public Cfg_carnival_expedition_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
