/*
 * Holds one set of ship-wide limits and loads it lazily, on first access to Instacne, from
 * Data/cfg_ship_const through StaticDataPool. Only the second entry of the loaded data is used:
 * every '\r' is removed from it, it is split on tabs, and the seven cells are parsed by position.
 * The result is cached in _instacne, so the data is not read again afterwards.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_ship_const
{

    static cfg_ship_const _instacne;

	public int curMaxShipLevel;
	public int curMotherShipMoraleLimit;
	public int curMotherShipSkillNum;
	public int curMotherShipEquipSlotNum;
	public int min_Ecm;
	public int max_Ecm;
	public float calShipFireMixLimit;
	
	
    static public cfg_ship_const Instacne
    {

	get
	{
                
	    if (_instacne == null)
	    {

			string[] temp = Singleton<StaticDataPool>.Instance.LoadData("Data/cfg_ship_const");
		    temp[1] = temp[1].Replace("\r", string.Empty);
		    string[] item = temp[1].Split('\t');
	
            _instacne = new cfg_ship_const(item);
	    }
	    return _instacne;
	}

    }

    public cfg_ship_const(string[] arr){
	    
	    curMaxShipLevel = int.Parse(arr[0]);
	    curMotherShipMoraleLimit = int.Parse(arr[1]);
	    curMotherShipSkillNum = int.Parse(arr[2]);
	    curMotherShipEquipSlotNum = int.Parse(arr[3]);
	    min_Ecm = int.Parse(arr[4]);
	    max_Ecm = int.Parse(arr[5]);
	    calShipFireMixLimit = float.Parse(arr[6], System.Globalization.CultureInfo.InvariantCulture);
	}


}
