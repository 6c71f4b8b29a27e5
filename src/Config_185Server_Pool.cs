/*
 * Builds Cfg_fenrato_Server rows from tab-separated lines and looks one up by game_server_id.
 */
using System.Collections.Generic;
using System;

public class Config_185Server_Pool
{
	public List<Cfg_fenrato_Server> _datapool;
	
	
	public Config_185Server_Pool()
	{
		_datapool = new List<Cfg_fenrato_Server>();	
	}
	
	public void AddData(string[] lineArray)
	{
    	for (int i = 1; i < lineArray.Length; i++)
		{
			// Removing "\r" before splitting keeps the last field of a CRLF line free of a
			// trailing carriage return.
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_fenrato_Server vo = new Cfg_fenrato_Server(array);
			this._datapool.Add(vo);			
		}		 
	}

	/// <summary>
	/// With duplicate server ids the earliest loaded row wins, and no match gives the default
	/// value.
	/// </summary>
	public Cfg_fenrato_Server GetStateDataVoById(int gameServerId)
	{
		return _datapool.Find(box => box.game_server_id == gameServerId);
	}
}
