/*
 * Parses each line after the header into a Cfg_Job_Info row and finds a row by id.
 */
using System.Collections.Generic;
using System;

public class Config_Job_Info_pool
{
	public List<Cfg_Job_Info> _datapool;
	
	public Config_Job_Info_pool()
	{
		_datapool = new List<Cfg_Job_Info>();	
	}

	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// Only a line that is empty once "\r" is gone ends loading; a line of bare tabs still
			// builds a row.
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Job_Info vo = new Cfg_Job_Info(array);
			this._datapool.Add(vo);
		}
	}

	/// <summary>
	/// Linear scan that returns the first row with the id, or the default value when none matches.
	/// </summary>
	public Cfg_Job_Info GetStateDataVoById(int id)
	{
		return _datapool.Find(p =>p.id == id);
	}
}
