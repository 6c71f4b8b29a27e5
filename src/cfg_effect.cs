/*
 * Groups several effect configuration records, each of which copies one row of cells into public
 * fields. Only id is parsed as an integer, plus type in cfg_buff_fx and isGoround in
 * cfg_invoker_single_fx. None of the constructors checks for null or for row length, so a missing
 * or short row throws. Offsets, scales and parameter cells are kept as raw, unparsed text.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_area_fx
{
	public int id;
	public string name;
	public string local_offset;
	public string local_scale;
    public string isGoround;

	public    cfg_area_fx(string[] arr  )
	{
		id = int.Parse(arr[0]);
		name = arr[1];
		local_offset = arr[2];
		local_scale = arr[3];
	    isGoround = arr[4];


	}


}

public class cfg_single_fx
{
	public int id;
	public string name;
	public string local_offset;
	public string local_scale;

    public cfg_single_fx(string[] arr)
    {
        this.id = int.Parse(arr[0]);
        this.name = arr[1];
        this.local_offset = arr[2];
        this.local_scale = arr[3];
    }
}

public class cfg_lizi_fx
{

	public int id;
	public string name;
    public string isGoround;  

	public    cfg_lizi_fx (string[] arr )
	{
		id = int.Parse(arr[0]);
		name = arr[1];
        isGoround = arr[2];
	}
}



public class cfg_buff_fx
{
    public int id;
    public string name;
    public int type;
    public string local_pos;
    public string local_scale;
    public string local_pos_1;
    public string local_scale_1;
    public string paramters;
    public string facingEffect;


    /// <summary>
    /// The row needs at least nine cells. The two position and scale pairs in columns 3 to 6, and
    /// the paramters and facingEffect cells, stay as text.
    /// </summary>
    public    cfg_buff_fx (string[] arr )
	{
        id = int.Parse(arr[0]);
        name = arr[1];
        type = int.Parse(arr[2]);
        local_pos = arr[3];
        local_scale = arr[4];
        local_pos_1 = arr[5];
        local_scale_1 = arr[6];
        paramters = arr[7];
        facingEffect = arr[8];
	}
}


public class cfg_all_single_fx
{
    public int id;
    public string name;
    public string isGround;
    public cfg_all_single_fx(string[] arr)
    {
        this.id = int.Parse(arr[0]);
        this.name = arr[1];
        this.isGround = arr[2];
    }
}

public class cfg_invoker_single_fx
{
    public int id;
    public string name;
    public string local_offset;
    public string local_scale;
    /// <summary>
    /// Unlike the isGoround text fields of cfg_area_fx and cfg_lizi_fx, this one is an integer, so
    /// column 4 must be numeric here.
    /// </summary>
    public int isGoround;
    public cfg_invoker_single_fx(string[] arr)
    {
        this.id = int.Parse(arr[0]);
        this.name = arr[1];
        this.local_offset = arr[2];
        this.local_scale = arr[3];
        this.isGoround = int.Parse(arr[4]);
    }
}
