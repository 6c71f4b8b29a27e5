/*
 * Reads Cfg_Online_Gift rows from tab-separated text, skipping the header line, and finds one by
 * id.
 */
using System.Collections.Generic;
using System;
	
public class Config_Online_Gift_pool
{
	public List<Cfg_Online_Gift> _datapool;
	
	public Config_Online_Gift_pool()
	{
		_datapool = new List<Cfg_Online_Gift>();	
	}

	public void AddData(string[] lineArray)
	{
		// Calling AddData twice with the same lines appends a second copy of every row.
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Online_Gift vo = new Cfg_Online_Gift(array);
			this._datapool.Add(vo);
		}
	}

	/// <summary>
	/// If ids repeat, only the first copy is ever returned, and a missing id gives the default
	/// value.
	/// </summary>
	public Cfg_Online_Gift GetStateDataVoById(int id)
	{
		return _datapool.Find(p =>p.id == id);
	}
}
