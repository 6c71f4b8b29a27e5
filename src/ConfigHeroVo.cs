/*
 * Holds one 46-column hero row and offers two derived views of it: ai_Type, computed from the type
 * column, and a reflection-based ToString that dumps every field that is not null. The constructor
 * reads cells by fixed column position. Columns 1, 7 and 43 go through GameTools.GetErrCodeText,
 * while many progression columns, such as skill_ids and the up_lv strings, are stored as raw cell
 * text without splitting. Because ai_Type reads type on every access, changing type after
 * construction also changes the reported AI type.
 */
using com.lorlatra.battlemodule;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using Random = System.Random;

public class ConfigHeroVo
{
	public int id;
	public string name;
	public int avatar_id;
	public int level;
	public int quality;
	public int type;
	public int damage_type;
	public string desc;
	public string skill_ids;
	public string origin;
	public string remould_num;
	public string remould_gold;
	public string hp_up_lv;
	public string atk_up_lv;
	public string def_up_lv;
	public string light_resist_up_lv;
	public string hp_up_streng_lv;
	public string atk_up_streng_lv;
	public string def_up_streng_lv;
	public string light_resist_up_streng_lv;
	public string streng_item;
	public string streng_gold;
	public double hp;
	public double atk;
	public double def;
	public double light_resist;
	public double crit;
	public double dodge;
	public double entity_resist;
	public double dec_damage;
	public double inc_damage;
	public double fire_range;
	public double move_speed;
	public double atk_speed;
	public double crit_multi;
	public string dogface;
	public int frag_id;
	public int frag_num;
	public int compose_gold;
	public int compose_frag_num;
	public int fashion_restrict_lv;
	public int fashion_restrict_streng_lv;
	public int fashion_restrict_deads;
	public string manu_word;
	public string ability_description;
	public string server_name;

	/// <summary>
	/// A null row, which is the default, yields an instance with numbers at 0 and strings at null,
	/// and ToString then skips those strings. A row shorter than 46 cells, or one with a
	/// non-numeric number cell, throws before construction finishes.
	/// </summary>
	public ConfigHeroVo(string[] arr = null)
	{
		if (arr != null)
		{
		this.id = Int32.Parse(arr[0]);
		this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
		this.avatar_id = Int32.Parse(arr[2]);
		this.level = Int32.Parse(arr[3]);
		this.quality = Int32.Parse(arr[4]);
		this.type = Int32.Parse(arr[5]);
		this.damage_type = Int32.Parse(arr[6]);
		this.desc = GameTools.GetErrCodeText(int.Parse(arr[7]));
		// Columns 8 to 21 are stored as the unsplit cell text; any list format inside them is left
		// to the code that reads these fields.
		this.skill_ids = arr[8];
		this.origin = arr[9];
		this.remould_num = arr[10];
		this.remould_gold = arr[11];
		this.hp_up_lv = arr[12];
		this.atk_up_lv = arr[13];
		this.def_up_lv = arr[14];
		this.light_resist_up_lv = arr[15];
		this.hp_up_streng_lv = arr[16];
		this.atk_up_streng_lv = arr[17];
		this.def_up_streng_lv = arr[18];
		this.light_resist_up_streng_lv = arr[19];
		this.streng_item = arr[20];
		this.streng_gold = arr[21];
		// Columns 22 to 34 are stat doubles parsed with the invariant culture, so "0.05" is read
		// as 0.05 even where the locale uses a decimal comma.
		this.hp = Double.Parse(arr[22], System.Globalization.CultureInfo.InvariantCulture);
		this.atk = Double.Parse(arr[23], System.Globalization.CultureInfo.InvariantCulture);
		this.def = Double.Parse(arr[24], System.Globalization.CultureInfo.InvariantCulture);
		this.light_resist = Double.Parse(arr[25], System.Globalization.CultureInfo.InvariantCulture);
		this.crit = Double.Parse(arr[26], System.Globalization.CultureInfo.InvariantCulture);
		this.dodge = Double.Parse(arr[27], System.Globalization.CultureInfo.InvariantCulture);
		this.entity_resist = Double.Parse(arr[28], System.Globalization.CultureInfo.InvariantCulture);
		this.dec_damage = Double.Parse(arr[29], System.Globalization.CultureInfo.InvariantCulture);
		this.inc_damage = Double.Parse(arr[30], System.Globalization.CultureInfo.InvariantCulture);
		this.fire_range = Double.Parse(arr[31], System.Globalization.CultureInfo.InvariantCulture);
		this.move_speed = Double.Parse(arr[32], System.Globalization.CultureInfo.InvariantCulture);
		this.atk_speed = Double.Parse(arr[33], System.Globalization.CultureInfo.InvariantCulture);
		this.crit_multi = Double.Parse(arr[34], System.Globalization.CultureInfo.InvariantCulture);
		this.dogface = arr[35];
		this.frag_id = int.Parse(arr[36]);
		this.frag_num = int.Parse(arr[37]);
		this.compose_gold = int.Parse(arr[38]);
		this.compose_frag_num = int.Parse(arr[39]);
	    this.fashion_restrict_lv = int.Parse(arr[40]);
	    this.fashion_restrict_streng_lv = int.Parse(arr[41]);
	    this.fashion_restrict_deads = int.Parse(arr[42]);
	    // Column 43 passes through GetErrCodeText, but columns 44 and 45 right after it are stored
	    // as the raw cell text.
	    this.manu_word = GameTools.GetErrCodeText(int.Parse(arr[43]));
	    this.ability_description = arr[44];
	    this.server_name = arr[45];
		}
		}


	/// <summary>
	/// Types above 3 map to YuanCheng and everything else, including 0 and negatives, maps to
	/// JinZhang. For example, type 4 gives YuanCheng and type 3 gives JinZhang.
	/// </summary>
	public AIType ai_Type
	{
        
        get
        {
            return this.type > 3 ? AIType.YuanCheng : AIType.JinZhang;
        }

	}

    /// <summary>
    /// Builds " { ... } " from every public instance field that reflection finds at call time, so
    /// fields added later are printed without editing this method.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(" { ");

        FieldInfo[] fields = this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);

        foreach (FieldInfo field in fields)
        {
            object value = field.GetValue(this);

            // Null fields are left out entirely. For an instance built from a null row every
            // string field is skipped, and only the numeric fields, all 0, are printed.
            if (value == null)
            {
                continue;
            }

            // A field whose type implements a generic IEnumerable is printed as "name [ item item
            // ]" by enumerating it. Every other field prints as " name : value", for example "
            // level : 30".
            if (field.FieldType.GetInterface(typeof(IEnumerable<>).FullName) != null)
            {
                System.Collections.IEnumerable es = (System.Collections.IEnumerable)field.GetValue(this);

                sb.Append("  " + field.Name + " [ ");

                foreach (object o in es)
                {
                    sb.Append("  " + o.ToString());
                }

                sb.Append(" ] ");
            }
            else
            {

                sb.Append(" " + field.Name + " : " + value.ToString());
            }
        }

        sb.Append(" } ");

        return sb.ToString();
    }


}
