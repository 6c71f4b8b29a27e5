/*
 * Loads a tab-separated table into a public list of CfgActCarnivalVo_2 rows and searches that list
 * linearly. AddData must run before either lookup, and each call appends to the list rather than
 * replacing it.
 */
using System.Collections.Generic;
using System;

public class ConfigCarnivalActivityPool_2
{
	public List<CfgActCarnivalVo_2> _datapool;
	
	public ConfigCarnivalActivityPool_2()
	{
		_datapool = new List<CfgActCarnivalVo_2>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// A blank line such as "\r" becomes "" and splits to [""], which ends the whole load,
			// so any rows after it are ignored.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			CfgActCarnivalVo_2 vo = new CfgActCarnivalVo_2(array);
			_datapool.Add(vo);
		}
	}
	
	public CfgActCarnivalVo_2 GetStaticDataVo(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
	
	/// <summary>
	/// Builds a fresh list in load order on each call, and returns it empty rather than null when
	/// no row matches.
	/// </summary>
	public List<CfgActCarnivalVo_2> GetStaticDataVoByCarnivalId(int carnivalId)
	{
		List<CfgActCarnivalVo_2> voList = new List<CfgActCarnivalVo_2>();
		foreach (CfgActCarnivalVo_2 vo in _datapool)
		{
			if (vo.carnival_1_id == carnivalId)
				voList.Add(vo);
		}
		
		return voList;
	}
}
