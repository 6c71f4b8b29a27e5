/*
 * Holds one four-column row made of an int id and three strings, and a null array leaves all
 * defaults.
 */
using UnityEngine;

public class CfgContrastYJVo {

	public int id;
	public string check_address;
	public string branch_name;
	public string bundle_name;

    public CfgContrastYJVo(string[] arr = null)
	{
		if(arr !=null){
			this.id = int.Parse(arr[0]);
			this.check_address = arr[1];
			this.branch_name = arr[2];
			this.bundle_name = arr[3];
		}
	}
}
