/*
 * Stores Cfg_Level_Up rows parsed from a tab-separated table. Lookups scan this list, so AddData
 * must have run first.
 */
using System.Collections.Generic;
using System;
	
public class Config_Level_Up_pool
{
	public List<Cfg_Level_Up> _datapool;
	
	public Config_Level_Up_pool()
	{
		_datapool = new List<Cfg_Level_Up>();	
	}

	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// Returning here rather than continuing drops every row that follows the blank one.
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Level_Up vo = new Cfg_Level_Up(array);
			this._datapool.Add(vo);
		}
	}
	
	/// <summary>
	/// Returns the earliest loaded row with the id, or the default value.
	/// </summary>
	public Cfg_Level_Up GetStateDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
