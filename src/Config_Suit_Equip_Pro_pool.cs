/*
 * Loads Cfg_Suit_Equip_Pro rows and finds one by suit id together with a parts count.
 */
using System.Collections.Generic;
using System;
	
public class Config_Suit_Equip_Pro_pool
{
	public List<Cfg_Suit_Equip_Pro> _datapool;
	
	public Config_Suit_Equip_Pro_pool()
	{
		_datapool = new List<Cfg_Suit_Equip_Pro>();	
	}

	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Suit_Equip_Pro vo = new Cfg_Suit_Equip_Pro(array);
			this._datapool.Add(vo);
		}
	}

	/// <summary>
	/// suitNum is compared with parts_num; for example, suitId 5 with suitNum 3 returns the first
	/// row having both suit_id 5 and parts_num 3, otherwise the default value.
	/// </summary>
	public Cfg_Suit_Equip_Pro GetStateDataVoById(int suitId, int suitNum)
	{
		return _datapool.Find(p =>p.suit_id == suitId && p.parts_num == suitNum);
	}
}
