/*
 * Parses tab-separated lines into CfgActCarnivalVo_final rows, skipping the header at index 0 and
 * stopping at the first empty line.
 */
using System.Collections.Generic;
using System;

public class ConfigCarnivalActivityPool_final
{
	public List<CfgActCarnivalVo_final> _datapool;
	
	public ConfigCarnivalActivityPool_final()
	{
		_datapool = new List<CfgActCarnivalVo_final>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			CfgActCarnivalVo_final vo = new CfgActCarnivalVo_final(array);
			_datapool.Add(vo);
		}
	}
	
	/// <summary>
	/// Scans in load order and returns the first row with the id, or the default value when none
	/// has it.
	/// </summary>
	public CfgActCarnivalVo_final GetStaticDataVo(int id)
	{
		return _datapool.Find(p => p.id == id);
	}	
}
