/*
 * Parses Cfg_carnival_ectype_pass_Vo rows from tab-separated text into a public list searched by
 * id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_ectype_pass_Pool
{
	public List<Cfg_carnival_ectype_pass_Vo> _datapool;
	
	public Config_carnival_ectype_pass_Pool()
	{
		_datapool = new List<Cfg_carnival_ectype_pass_Vo>();	
	}

	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// A blank line stops loading completely, so data placed after a gap is never added.
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_ectype_pass_Vo vo = new Cfg_carnival_ectype_pass_Vo(array);
			this._datapool.Add(vo);
		}
	}

	/// <summary>
	/// Scans in load order and returns the first row with the id, or the default value.
	/// </summary>
	public Cfg_carnival_ectype_pass_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
