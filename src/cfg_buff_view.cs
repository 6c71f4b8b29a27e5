/*
 * Reads a three-column row into two integers and the fx_list cell, which is kept as unsplit text;
 * the row must not be null.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_buff_view
{
    public int buffId;
    public int template;
    public string fx_list;


    public cfg_buff_view(string[] arr)
    {
        this.buffId = int.Parse(arr[0]);
        this.template = int.Parse(arr[1]);
        this.fx_list = arr[2];

    }

}
