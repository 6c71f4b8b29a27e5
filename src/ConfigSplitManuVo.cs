/*
 * Keeps an id and the text that GameTools.GetErrCodeText returns for the integer in column 1; a
 * null row leaves both fields unset.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class ConfigSplitManuVo
{

	public int id;

	public string name;

	public ConfigSplitManuVo(string[] arr = null)
	{

		if (arr != null)
		{
			this.id = System.Int32.Parse(arr[0]);
            this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
		}

		
	}
}
