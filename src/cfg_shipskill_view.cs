/*
 * Reads a three-column row into an integer id and the type and paramters cells as text.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_shipskill_view
{

	public int id;
	public string type;
	public string paramters;


	public    cfg_shipskill_view(string[] arr)
	{
		this.id = int.Parse (arr[0]);
		this.type  = arr[1];
		this.paramters = arr[2];
	}


}
