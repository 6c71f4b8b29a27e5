/*
 * Builds a buff record from a five-column row with no null check. Columns 1 and 2 are parsed as
 * integers and replaced by the results of GameTools.GetErrCodeText, and the other cells are stored
 * as integers.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_buff
{

	public int buffId; 
    public string buffName; 
    public string buffDescription; 
	public int buffType; 
	public int canAdd; 

public    cfg_buff(string[] arr){
        buffId = int.Parse(arr[0]);
        buffName = GameTools.GetErrCodeText(int.Parse(arr[1]));
        buffDescription = GameTools.GetErrCodeText(int.Parse(arr[2]));
        buffType = int.Parse(arr[3]);
        canAdd = int.Parse(arr[4]);
	}


}
