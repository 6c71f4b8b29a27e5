/*
 * Parses a three-column integer row into level, num and skill; a null row throws.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_soul_solidernum
{

	public int level;
	public int num  ;
	public int skill;



	public cfg_soul_solidernum(string[] arr)
	{
		this.level = int.Parse (arr[0]);
		this.num = int.Parse (arr[1]);
		this.skill = int.Parse(arr[2]);


	}


}
