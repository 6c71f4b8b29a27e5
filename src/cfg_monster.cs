/*
 * Stores a nine-column summon row and derives four values from its paramters cell, which is split
 * on '|' again on every property read. cameraShakeInfo is a separate two-column record of an id
 * and a name.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;

public class zhaohuan
{

    public int id;
	public string name;
	public string effect;
	public string rate;
	public string paramters;
	public string paramters2;
	public string prop;
	public string grow;
    public string shipGrow;

	public    zhaohuan(string[] arr  ){
		this.id = int.Parse (arr [0]);
        this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
		this.effect = arr [2];
		this.rate = arr [3];
		this.paramters = arr [4];
		this.paramters2 = arr [5];
		this.prop = arr [6];
		this.grow = arr [7];
		this.shipGrow = arr [8];
	}


	public BingZhongType bingZhongType{
	
		get{
			// Part 0 is looked up by Enum.Parse, which accepts a member name or a numeric string.
			// For paramters "0|1|12.5|4" this yields the BingZhongType with value 0, and
			// fight_Area yields 4.
			string[]  p = this.paramters.Split ('|');
			return (BingZhongType)System.Enum.Parse (typeof(BingZhongType),p[0]);
		}
	
	}

    public AIType aiType
    {

        get
        {
            string[] p = this.paramters.Split('|');
            return (AIType)System.Enum.Parse(typeof(AIType), p[1]);
        }

    }

	public float searching_Area
	{
	
		get{
            string[] p = this.paramters.Split('|');
            // Parts 2 and 3 parse with the invariant culture. searching_Area needs at least three
            // '|'-separated parts and fight_Area needs four, otherwise the index throws.
            return float.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture);
        }

    }

    public float fight_Area
	{
        
		get{
            string[] p = this.paramters.Split('|');
            return float.Parse(p[3], System.Globalization.CultureInfo.InvariantCulture);
		}
	
	}


}



public class cameraShakeInfo
{
    public int id;
    public string name;


    public cameraShakeInfo(string[] arr)
    {

        this.id = int.Parse(arr[0]);
        this.name = arr[1];

    }
}
