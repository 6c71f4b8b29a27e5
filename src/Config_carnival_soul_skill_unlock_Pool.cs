/*
 * Parses tab-separated lines after the header into Cfg_carnival_soul_skill_unlock_Vo rows and
 * looks one up by id.
 */
using System.Collections.Generic;
using System;

public class Config_carnival_soul_skill_unlock_Pool
{
	public List<Cfg_carnival_soul_skill_unlock_Vo> _datapool;
	
	public Config_carnival_soul_skill_unlock_Pool()
	{
		_datapool = new List<Cfg_carnival_soul_skill_unlock_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			// The "\r" is removed and the trimmed line is stored back into the caller's array
			// before the line is split on tabs.
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_soul_skill_unlock_Vo vo = new Cfg_carnival_soul_skill_unlock_Vo(array);
			_datapool.Add(vo);
		}
	}

	/// <summary>
	/// Scans in load order and returns the first row with the id, or the default value when none
	/// matches.
	/// </summary>
	public Cfg_carnival_soul_skill_unlock_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}	
}
