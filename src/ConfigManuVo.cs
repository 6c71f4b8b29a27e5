/*
 * Stores a six-column integer row: the constructor parses columns 0 to 5 in field order and leaves
 * every field at 0 when it is given no row.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class ConfigManuVo
{

	public int id;
	public int cost;
	public int ten_cost;
	public int day_free_num;
	public int free_tm_interval;
	public int fixed_drop_item_id;

	public ConfigManuVo(string[] arr = null)
	{

		if (arr !=null)
		{

			this.id = System.Int32.Parse(arr[0]);
			this.cost = System.Int32.Parse(arr[1]);
			this.ten_cost = System.Int32.Parse(arr[2]);
			this.day_free_num = System.Int32.Parse(arr[3]);
			this.free_tm_interval = System.Int32.Parse(arr[4]);
			this.fixed_drop_item_id = System.Int32.Parse(arr[5]);
		}
	}
}
