/*
 * Loads Cfg_Suit_Equip rows and maps an equipment id to the row whose own id, or any one of its
 * six part ids, equals it.
 */
using System.Collections.Generic;
using System;

public class Config_Suit_Equip_pool
{
	public List<Cfg_Suit_Equip> _datapool;
	
	public Config_Suit_Equip_pool()
	{
		_datapool = new List<Cfg_Suit_Equip>();	
	}

	public void AddData(string[] lineArray)
	{
		for(int i=1; i<lineArray.Length; i++)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			if((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_Suit_Equip vo = new Cfg_Suit_Equip(array);
			this._datapool.Add(vo);
		}
	}

	public Cfg_Suit_Equip GetStateDataVoById(int equipId)
	{
		foreach (Cfg_Suit_Equip vo in this._datapool)
		{
			// The first row in load order with any hit is returned, so an id listed in two suits
			// resolves to the earlier row.
			if (vo.id == equipId || vo.part1Id == equipId || vo.part2Id == equipId || vo.part3Id == equipId || vo.part4Id == equipId || vo.part5Id == equipId || vo.part6Id == equipId)
			{
				return vo;
			}
		}
		
		// Reached when no row's id or part ids contain equipId.
		return null;
	}
}
