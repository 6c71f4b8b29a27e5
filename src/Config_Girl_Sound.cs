/*
 * Loads Cfg_Girl_Sound rows and finds one by a girl_id and pos pair.
 */
using System.Collections.Generic;
using System;

public class Config_Girl_Sound
{
	public List<Cfg_Girl_Sound> _datapool;
	
	public Config_Girl_Sound()
	{
		_datapool = new List<Cfg_Girl_Sound>();	
	}
	
	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			// This rewrites the caller's lineArray in place, so the caller is left holding lines
			// with "\r" removed.
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Girl_Sound vo = new Cfg_Girl_Sound(array);
			this._datapool.Add(vo);
		}
	}

	/// <summary>
	/// Both fields must match, and the result is the first such row in load order or the default
	/// value.
	/// </summary>
	public Cfg_Girl_Sound GetVoByGirlIdAndPos(int girlId, int pos)
	{
		return _datapool.Find(t => t.girl_id == girlId && t.pos == pos);
	}
}
