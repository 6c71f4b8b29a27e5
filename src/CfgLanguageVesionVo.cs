/*
 * Holds one row of per-language text: two int columns, then six strings in field order.
 */
using UnityEngine;

public class CfgLanguageVesionVo {
	public int id;
	public int type;
	public string lan_China;
	public string lan_Korea;
	public string lan_USA;
	public string lan_Taiwan;
	public string lan_Japan;
    public string lan_RENLEVEL;

    /// <summary>
    /// Needs eight columns, and non-numeric id or type text makes int.Parse throw.
    /// </summary>
    public CfgLanguageVesionVo(string[] arr = null)
	{
		if(arr !=null){
			this.id = int.Parse(arr[0]);
			this.type = int.Parse(arr[1]);
			this.lan_China = arr[2];
			this.lan_Korea = arr[3];
			this.lan_USA = arr[4];
			this.lan_Taiwan = arr[5];
			this.lan_Japan = arr[6];
            this.lan_RENLEVEL = arr[7];
        }
	}
}
