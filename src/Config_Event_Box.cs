/*
 * Holds Cfg_Event_Box rows read from a tab-separated table and groups them by event_id on request.
 */
using System.Collections.Generic;
using System;

public class Config_Event_Box
{
	public List<Cfg_Event_Box> _datapool;
	
	public Config_Event_Box()
	{
		_datapool = new List<Cfg_Event_Box>();
	}
	
	public void AddData(string[] lineArray)
	{
		// Starting at 1 skips the header row at index 0.
		for(int i = 1; i < lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Event_Box vo = new Cfg_Event_Box(array);
			_datapool.Add(vo);
		}
	}
	
	/// <summary>
	/// FindAll returns a new list in load order, which is empty rather than null when no box has
	/// the event_id.
	/// </summary>
	public List<Cfg_Event_Box> GetBoxsInfoByEventId(int event_id)
	{
		return _datapool.FindAll((box => box.event_id == event_id));
	}
}
