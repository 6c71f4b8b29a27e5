/*
 * Loads Cfg_Seven_Days rows from a tab-separated table and fetches one by id.
 */
using System.Collections.Generic;
using System;
	
public class Config_Seven_Days_pool
{
	public List<Cfg_Seven_Days> _datapool;
	
	public Config_Seven_Days_pool()
	{
		_datapool = new List<Cfg_Seven_Days>();	
	}

	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			// The trimmed line is written back into lineArray before it is split.
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Seven_Days vo = new Cfg_Seven_Days(array);
			this._datapool.Add(vo);
		}
	}

	/// <summary>
	/// Returns the first row whose id matches, or the default value when none does.
	/// </summary>
	public Cfg_Seven_Days GetStateDataVoById(int id)
	{
		return _datapool.Find(p =>p.id == id);
	}
}
