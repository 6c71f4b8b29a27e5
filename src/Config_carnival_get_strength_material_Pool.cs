/*
 * Loads Cfg_carnival_get_strength_material_Vo rows from tab-separated text, skipping the header at
 * index 0, and finds one by id.
 */
using System.Collections.Generic;
using System;
	
public class Config_carnival_get_strength_material_Pool
{
	public List<Cfg_carnival_get_strength_material_Vo> _datapool;
	
	public Config_carnival_get_strength_material_Pool()
	{
		_datapool = new List<Cfg_carnival_get_strength_material_Vo>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// An empty line stops the loop entirely, and calling AddData again appends to rows
			// already loaded.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_get_strength_material_Vo vo = new Cfg_carnival_get_strength_material_Vo(array);
			_datapool.Add(vo);
		}
	}
	
	/// <summary>
	/// Scans in load order and returns the first row with the id, or the default value.
	/// </summary>
	public Cfg_carnival_get_strength_material_Vo GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
