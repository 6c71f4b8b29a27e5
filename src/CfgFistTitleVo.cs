/*
 * Turns a three-column row into a title record; column 1 is parsed as an integer and passed to
 * GameTools.GetErrCodeText, whose result is stored as name.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class CfgFistTitleVo
{

	public int id;
	public string name;
	public int fist_floor;


	public CfgFistTitleVo(string[] arr = null){

		if (arr != null)
		{
			this.id = System.Int32.Parse(arr[0]);
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.fist_floor = System.Int32.Parse(arr[2]);

		}
	}
	


}
