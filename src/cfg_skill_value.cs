/*
 * Maps a 21-column skill row to fields and prints every public field through reflection. Columns 2
 * and 3 become text through GameTools.GetErrCodeText, columns 5 to 7 are invariant-culture floats,
 * and columns 14 to 20 are kept as raw cells. The constructor has no null check, so it needs a
 * full row.
 */
using System.Reflection;
using System.Text;
using System.Globalization;
using com.lorlatra.battlemodule;
using UnityEngine;

public class cfg_skill_value
{

	public int id;
	public int level;
	public string skillName;
	public string skillDescription;
	public int isActive;
	public float jinChangCd;
	public float trigger_Rate;
	public float triggerCd;
	public int suipian;
	public int suipian_num;
	public int gold;
	public int soul_level_limit;
	public int item;
	public int item_num;
	public string side;
	public string filter_type;
	public string isArenaSelect;
	public string target_type;
	public string isPoint;
	public string arena_paramters;
	public string effects;



	public cfg_skill_value(string[] arr)
	{
		this.id = int.Parse (arr[0]);
		this.level = int.Parse (arr[1]);
		this.skillName = GameTools.GetErrCodeText (int.Parse (arr[2]));
		this.skillDescription = GameTools.GetErrCodeText (int.Parse (arr[3]));
		this.isActive = int.Parse (arr[4]);
		// The three float cells use the invariant culture, so "0.3" parses as 0.3f on every
		// locale.
		this.jinChangCd = float.Parse (arr[5], CultureInfo.InvariantCulture);
		this.trigger_Rate = float.Parse (arr[6], CultureInfo.InvariantCulture);
		this.triggerCd = float.Parse (arr[7], CultureInfo.InvariantCulture);
		this.suipian = int.Parse (arr[8]);
		this.suipian_num = int.Parse (arr[9]);
		this.gold = int.Parse (arr[10]);
		this.soul_level_limit = int.Parse (arr[11]);
		this.item = int.Parse (arr[12]);
		this.item_num = int.Parse (arr[13]);
		this.side = arr[14];
		this.filter_type  = arr[15];
		this.isArenaSelect = arr[16];
		this.target_type = arr[17];
		this.isPoint = arr[18];
		this.arena_paramters = arr[19];
		this.effects = arr[20];
	}

    /// <summary>
    /// Entries are written back to back with no separator and no null check. For example, id 5 and
    /// level 2 print as "id : 5level : 2", and a null string field prints its name and " : " with
    /// nothing after.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();

        FieldInfo[] fields = this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);

        foreach (FieldInfo field in fields)
        {

            sb.Append(field.Name + " : " + field.GetValue(this));
        }

        return sb.ToString();
    }

}
