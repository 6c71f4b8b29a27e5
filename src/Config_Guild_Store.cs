/*
 * Loads Cfg_Guild_Store rows from tab-separated lines into a public list; with no lookup method
 * here, callers read _datapool directly.
 */
using System.Collections.Generic;
using System;
	
public class Config_Guild_Store
{
	public List<Cfg_Guild_Store> _datapool;
	
	public Config_Guild_Store()
	{
		_datapool = new List<Cfg_Guild_Store>();	
	}

	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// An empty line stops the whole load, not just that one row.
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Guild_Store vo = new Cfg_Guild_Store(array);
			this._datapool.Add(vo);
		}
	}
}
