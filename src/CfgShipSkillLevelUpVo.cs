/*
 * Holds one ship-skill level row. Its name and description columns are numeric text ids that are
 * resolved to strings during construction, and each of the three detail texts is paired with a
 * float value.
 */
using UnityEngine;

public class CfgShipSkillLevelUpVo  {

	public int id;
	public int level;
	public string name;
	public string desc;
	public string desc1;
	public float level_num1;
	public string desc2;
	public float level_num2;
	public string desc3;
	public float level_num3;

      public CfgShipSkillLevelUpVo(string[] arr = null)
	{
		if(arr !=null){
			this.id = int.Parse(arr[0]);
			this.level = int.Parse(arr[1]);
			// The fields store resolved text, not the ids read from the columns.
			this.name = GameTools.GetErrCodeText( int.Parse(arr[2]) );
			this.desc = GameTools.GetErrCodeText( int.Parse(arr[3]) );
			
			this.desc1 = GameTools.GetErrCodeText( int.Parse(arr[4]) );
			// Parsing uses the invariant culture, so "0.5" reads the same in every locale.
			this.level_num1 = float.Parse (arr [5], System.Globalization.CultureInfo.InvariantCulture);

			this.desc2 = GameTools.GetErrCodeText( int.Parse(arr[6]) );
			this.level_num2 = float.Parse (arr [7], System.Globalization.CultureInfo.InvariantCulture);

			this.desc3 = GameTools.GetErrCodeText( int.Parse(arr[8]) );
			this.level_num3 = float.Parse (arr [9], System.Globalization.CultureInfo.InvariantCulture);

		}
	}
}
