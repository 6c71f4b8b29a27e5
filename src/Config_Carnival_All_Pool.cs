/*
 * Turns tab-separated lines into Cfg_Carnival_All rows and finds them by id with a linear scan.
 */
using System.Collections.Generic;
using System;
	
public class Config_Carnival_All_Pool
{
	public List<Cfg_Carnival_All> _datapool;
	
	public Config_Carnival_All_Pool()
	{
		_datapool = new List<Cfg_Carnival_All>();
	}
	
	/// <summary>
	/// tableNum is 15 unless the caller gives another value, and it is passed unchanged to every
	/// row's constructor.
	/// </summary>
	public void AddData(string[] lineArray, int tableNum = 15)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Carnival_All vo = new Cfg_Carnival_All(array, tableNum);
			_datapool.Add(vo);
		}
	}
	
	/// <summary>
	/// The first row with the id wins, and no match gives the default value.
	/// </summary>
	public Cfg_Carnival_All GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
}
