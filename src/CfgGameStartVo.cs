/*
 * Holds one row of per-language start messages: an int id, then six text columns in field order.
 */
using UnityEngine;

public class CfgGameStartVo {
	public int id;
	public string msg_cn;
	public string msg_ko;
	public string msg_jp;
	public string msg_uk;
	public string msg_tw;
    public string msg_renlevel;
	/// <summary>
	/// A null array leaves every field at its default, and fewer than seven columns throws.
	/// </summary>
	public CfgGameStartVo(string[] arr = null)
	{
		if(arr !=null){
			this.id = int.Parse(arr[0]);
			this.msg_cn = arr[1];
		    this.msg_ko=arr[2];
			this.msg_jp=arr[3];
			this.msg_uk=arr[4];
			this.msg_tw=arr[5];
            this.msg_renlevel = arr[6];
		}
	}
}
