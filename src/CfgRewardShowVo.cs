/*
 * Holds one row of three int columns, and a null array leaves zeros.
 */
using UnityEngine;

public class CfgRewardShowVo {

	public int id;
	public int item_type;
	public int container_tpye;

    public CfgRewardShowVo(string[] arr = null)
	{
		if(arr !=null){
			this.id = int.Parse(arr[0]);
			this.item_type = int.Parse(arr[1]);
			this.container_tpye = int.Parse(arr[2]);
		}
	}
}
