/*
 * Converts tab-separated lines into Cfg_Refactoring_Attribute rows held in a public list, then
 * answers lookups by id.
 */
using System.Collections.Generic;
using System;

public class Config_Refactoring_Attribute_Pool
{
	public List<Cfg_Refactoring_Attribute> _datapool;
	
	public Config_Refactoring_Attribute_Pool()
	{
		_datapool = new List<Cfg_Refactoring_Attribute>();	
	}
	
	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// Split on a line with no tab yields one element, so a length of 1 holding "" means
			// the line was blank, and loading stops there.
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Refactoring_Attribute vo = new Cfg_Refactoring_Attribute(array);
			this._datapool.Add(vo);
		}
	}

	/// <summary>
	/// Scans in insertion order and returns the first row with the id, or the default value.
	/// </summary>
	public Cfg_Refactoring_Attribute GetCfgRefactoringAttributeVo(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
