/*
 * Maps an 18-column ship skill row onto fields. Columns 2 and 3 are turned from integers into text
 * by GameTools.GetErrCodeText. Columns 7 to 13 are kept as the raw cell text, and the other
 * columns are parsed as numbers in place.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class CfgShipskillVo
{

	public int  skillId;

	public int skill_level;

	public string skillName;

	public string skillDescription;

	public double jinChang_Cd;

	public double trigger_cd;

	public int moralUse;

	public string side;

	public string filter_type;

	public string isArenaSelect;

	public string  target_type;

	public string  isPoint;

	public string arena_paramters;

	public string  effects;


	 
	public int open_lv;

	public int  no;

	public int lvup_gold;

	public int  lvup_item_num;


	

	/// <summary>
	/// With the default null argument the instance stays at zeros and nulls. Columns 4 and 5 are
	/// parsed with the invariant culture, so "2.5" reads as 2.5 on any device locale.
	/// </summary>
	public  CfgShipskillVo(string[] arr = null)
	{

		if (arr !=null)
		{

			this.skillId = System.Int32.Parse(arr[0]);
			this.skill_level = System.Int32.Parse(arr[1]);
            this.skillName = GameTools.GetErrCodeText(int.Parse(arr[2]));
            this.skillDescription = GameTools.GetErrCodeText(int.Parse(arr[3]));
			this.jinChang_Cd = System.Double.Parse(arr[4], System.Globalization.CultureInfo.InvariantCulture);
			this.trigger_cd = System.Double.Parse(arr[5], System.Globalization.CultureInfo.InvariantCulture);
			this.moralUse = System.Int32.Parse(arr[6]);
			this.side = arr[7];
			this.filter_type = arr[8];
			this.isArenaSelect = arr[9];
			this.target_type = arr[10];
			this.isPoint = arr[11];
			this.arena_paramters = arr[12];
			this.effects = arr[13];

			 
			this.open_lv = System.Int32.Parse(arr[14]);
			this.no = System.Int32.Parse(arr[15]);
			this.lvup_gold = System.Int32.Parse(arr[16]);
			this.lvup_item_num = System.Int32.Parse(arr[17]);
		}

	
	}




}
