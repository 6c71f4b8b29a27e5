/*
 * Wraps a four-column row: only the id is parsed and the other three cells are stored as given. A
 * null row throws, since the constructor does not check for it.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_active_skill_view
{

	public int id;
	public string name;
	public string showtype;
	public string showtype_paramters;


	public cfg_active_skill_view(string[] arr)
	{
		this.id = int.Parse (arr[0]);
		this.name = arr[1];
		this.showtype = arr[2];
		this.showtype_paramters  = arr[3];
	}


}
